/*
 * Turns a bound value into display text: an EarthArc becomes the string of its arc measurement,
 * null becomes the integer 0, and any other value passes through unchanged, as does every value
 * converted back.
 */
using Solribex.Mathematics.Model.Geographic;
using System;
using System.Globalization;
using Xamarin.Forms;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.Conversor
{
    public class ConverterPosicao2DparaString : IValueConverter
    {
        public enum Posicao : byte
        {
            Longitude,
            Latitude
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
           
            if(value is null){
                // Null yields the boxed number 0, not a string, so the target gets a number in
                // that case.
                return 0;
            }
            else    if(value is EarthArc)
            {
                return ((EarthArc) value).ToArcMeasurement().ToString();
            }
            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }
    }
}
