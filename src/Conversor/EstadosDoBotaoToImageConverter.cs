/*
 * Turns a button state into an image by picking one of five path properties and passing it to a
 * StringToImageSourceConverter on every call. The image is built anew each time the binding
 * converts, so a changed path takes effect at the next conversion. ConvertBack always throws.
 */
using System;
using System.Globalization;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.Estados;
using Solribex.Presentation.View.Layout.XamarinForms.Converters;
using Xamarin.Forms;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.Conversor
{
    public class EstadosDoBotaoToImageConverter : IValueConverter
    {

        /// <summary>
        /// Created once in the constructor and reused by every Convert call, which passes a null
        /// parameter and a null culture.
        /// </summary>
        StringToImageSourceConverter converter;

        public EstadosDoBotaoToImageConverter()
        {
            converter = new StringToImageSourceConverter();
        }

        public string PathImageEstadoNormal { get; set; }
        public string PathImageAtencao { get; set; }
        public string PathImageDesabilitado { get; set; }
        public string PathImageErro { get; set; }
        public string PathImagePressionado { get; set; }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {

            // Only an ImageSource target with an EstadosDoBotao value is converted.
            if(targetType == typeof(ImageSource) && value is EstadosDoBotao)
            {
                EstadosDoBotao estadoDoBotao = (EstadosDoBotao)value;

                switch (estadoDoBotao)
                {
                    case EstadosDoBotao.Atencao:
                        return (ImageSource)converter.Convert(PathImageAtencao, typeof(ImageSource), null, null);
                        
                    case EstadosDoBotao.Desabilitado:
                        return (ImageSource)converter.Convert(PathImageDesabilitado, typeof(ImageSource), null, null);

                    case EstadosDoBotao.Erro:
                        return (ImageSource)converter.Convert(PathImageErro, typeof(ImageSource), null, null);

                    case EstadosDoBotao.EstadoNormal:
                        return (ImageSource)converter.Convert(PathImageEstadoNormal, typeof(ImageSource), null, null);

                    case EstadosDoBotao.Pressionado:
                        return (ImageSource)converter.Convert(PathImagePressionado, typeof(ImageSource), null, null);

                    // Any state outside the five cases uses PathImageEstadoNormal.
                    default:
                        return (ImageSource)converter.Convert(PathImageEstadoNormal, typeof(ImageSource), null, null);

                }
            }

            // Any other input gives null rather than the original value.
            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
