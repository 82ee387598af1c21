/*
 * Turns a bound integer into a boolean that is true only when the integer equals 3. ConvertBack
 * always throws.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.Conversor
{
    public class VisibilidadeLinhaRootConverter:IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // For any other target type, or a value that is not an int, the value is returned
            // unchanged.
            if (targetType == typeof(bool) && value is int)
            {
                return (int)value == 3;
            }

            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
