/*
 * Gives a binding the numeric Value of a KilometrePerHour; any other input, null included, yields
 * the text "Erro", and converting back hands the value through untouched.
 */
using Solribex.Mathematics.Model.Dimensions.Speed;
using System;
using System.Globalization;
using Xamarin.Forms;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.Conversor
{
    public class ConverterVelocidadeParaFloat : IValueConverter
    {
        

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if(value is KilometrePerHour)
            {
                return ((KilometrePerHour) value).Value;
            }
            return "Erro";
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }
    }
}
