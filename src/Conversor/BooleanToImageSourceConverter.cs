using System;
using System.Globalization;
using Solribex.Presentation.View.Layout.XamarinForms.Converters;
using Xamarin.Forms;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.Conversor
{
    /// <summary>
    /// Maps a bool to one of two image sources. The sources are built when the image names are set,
    /// not when a value is converted.
    /// </summary>
    public class BooleanToImageSourceConverter : IValueConverter
    {
        StringToImageSourceConverter converter;
        string imageNameWhenTrue;
        string imageNameWhenFalse;
        ImageSource imageSourceWhenTrue;
        ImageSource imageSourceWhenFalse;

        public BooleanToImageSourceConverter()
        {
            converter = new StringToImageSourceConverter();
        }

        public string ImageNameWhenTrue
        {
            set
            {
                imageNameWhenTrue = value;
                // The source is rebuilt on every assignment, so the name and its cached source
                // stay in step. Until this setter runs, the matching source is null.
                imageSourceWhenTrue = (ImageSource)converter.Convert(value, typeof(ImageSource), null, null);
            }

            get => imageNameWhenTrue;
        }

        public string ImageNameWhenFalse
        {
            set
            {
                imageNameWhenFalse = value;
                imageSourceWhenFalse = (ImageSource)converter.Convert(value, typeof(ImageSource), null, null);
            }

            get => imageNameWhenFalse;
        }

        /// <summary>
        /// <para xml:lang="pt-BR">Converte o valor da propriedade para a propriedade de destino.</para>
        /// <para>Converts the source property to the target property.</para>
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Anything other than a bool bound to an ImageSource target is returned unchanged.
            if (targetType == typeof(ImageSource) && value is bool)
            {
                bool trueOrFalse = (bool)value;
                return trueOrFalse ? imageSourceWhenTrue : imageSourceWhenFalse;
            }

            return value;
        }

        /// <summary>
        /// <para xml:lang="pt-BR">A conversão de volta para a propriedade de origem não é suportada.</para>
        /// <para>Converting back to the source property is not supported.</para>
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Converting back is not supported. Use this converter only in one-way bindings.
            throw new NotSupportedException();
        }
    }
}
