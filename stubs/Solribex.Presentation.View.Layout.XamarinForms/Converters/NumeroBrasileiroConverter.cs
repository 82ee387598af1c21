// Stand-in for the maker's layout library: writes a number the way its controls show it on the tablet, in Brazilian
// Portuguese (decimal comma, 1.234,56) whatever the culture of the process; the parameter is the number format ("N2").
using System;
using System.Globalization;
using Xamarin.Forms;

namespace Solribex.Presentation.View.Layout.XamarinForms.Converters
{
    public class NumeroBrasileiroConverter : IValueConverter
    {
        private static readonly NumberFormatInfo Numeros = new NumberFormatInfo { NumberDecimalSeparator = ",", NumberGroupSeparator = "." };

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is IFormattable numero ? numero.ToString((string)parameter, Numeros) : value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
