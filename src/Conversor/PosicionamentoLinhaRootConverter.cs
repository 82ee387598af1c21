/*
 * Picks between two integers by testing whether the bound int equals Condicao. ConvertBack always
 * throws.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.Conversor
{
    public class PosicionamentoLinhaRootConverter : IValueConverter
    {
        public int Condicao { get; set; }
        public int RetornoSeVerdadeiro { get; set; }
        public int RetornoSeFalso { get; set; }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A non-int value, or a target type other than int, passes through unchanged.
            if (targetType == typeof(int) && value is int)
            {
                // Example: with Condicao 3, RetornoSeVerdadeiro 1 and RetornoSeFalso 0, a value of
                // 3 gives 1 and any other int gives 0.
                return (int)value == Condicao ? RetornoSeVerdadeiro : RetornoSeFalso;
            }

            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

}
