using System;
using System.Globalization;
using Xamarin.Forms;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.Conversor
{
    public class ConversorMultiploQuantidadeAtualTanque : IMultiValueConverter
    {
        private object[] originalValues = new object[3];

        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            if (values != null && values.Length == 3)
            {
                originalValues[0] = values[0] == null ? 1.0 : values[0];
                originalValues[1] = values[1] == null ? 0.0 : values[1];
                originalValues[2] = values[2];

                double? volAtual = System.Convert.ToDouble(originalValues[0], culture);
                double? cont = System.Convert.ToDouble(originalValues[1], culture);
                double? minutosPorHora = System.Convert.ToDouble(originalValues[2], culture);


                // Example: 200, 50 and 60 give (50 / 200) * 60 = 15. A first value of 0 gives
                // Infinity or NaN under double division.
                return ((cont / volAtual) * minutosPorHora);
            }

            // A null array or a wrong count returns an int 0, not a double.
            return 0;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            return originalValues;
        }
    }
}
