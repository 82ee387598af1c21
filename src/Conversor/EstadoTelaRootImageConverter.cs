/*
 * Returns one of six images for a root screen. The converter parameter names the screen, and
 * comparing it with the bound value tells whether that screen is the current one. Each Imagem
 * property setter stores the name and at once turns it into an ImageSource through a shared
 * StringToImageSourceConverter. Convert therefore only picks among these prepared sources and
 * loads nothing itself. ConvertBack always throws.
 */
using System;
using System.Globalization;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.Estados;
using Solribex.Presentation.View.Layout.XamarinForms.Converters;
using Xamarin.Forms;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.Conversor
{
    public class EstadoTelaRootImageConverter : IValueConverter
    {

        /// <summary>
        /// Created in the constructor, so it exists before any Imagem property is set; every setter
        /// depends on it.
        /// </summary>
        StringToImageSourceConverter converter;

        /// <summary>
        /// Each prepared source is filled only by its matching setter. An unset one stays null, and
        /// Convert then returns null for that case.
        /// </summary>
        ImageSource imagemSourceOperacaoTrue;
        ImageSource imagemSourceConfiguracaoTrue;
        ImageSource imagemSourceNavegacaoTrue;
        ImageSource imagemSourceOperacaoFalse;
        ImageSource imagemSourceConfiguracaoFalse;
        ImageSource imagemSourceNavegacaoFalse;


        /// <summary>
        /// The names start as empty strings, but no source is built from them until a setter runs.
        /// </summary>
        string imagemOperacaoTrue=string.Empty;
        string imagemConfiguracaoTrue= string.Empty;
        string imagemNavegacaoTrue= string.Empty;

        string imagemOperacaoFalse= string.Empty;
        string imagemConfiguracaoFalse= string.Empty;
        string imagemNavegacaoFalse=string.Empty;

        public EstadoTelaRootImageConverter()
        {
            converter = new StringToImageSourceConverter();
        }


        public string ImagemOperacaoTrue
        {
            get => imagemOperacaoTrue;
            set
            {
                imagemOperacaoTrue = value;
                // The converter is called with a null culture and its result is cast to
                // ImageSource. The other five setters work the same way, and setting a new name
                // replaces the prepared source.
                imagemSourceOperacaoTrue = (ImageSource)converter.Convert(value, typeof(ImageSource), null, null);
            }
        }

        public string ImagemConfiguracaoTrue
        {
            get => imagemConfiguracaoTrue;
            set
            {
                imagemConfiguracaoTrue = value;
                imagemSourceConfiguracaoTrue = (ImageSource)converter.Convert(value, typeof(ImageSource), null, null);
            }
        }

        public string ImagemNavegacaoTrue
        {
            get => imagemNavegacaoTrue;
            set
            {
                imagemNavegacaoTrue = value;
                imagemSourceNavegacaoTrue = (ImageSource)converter.Convert(value, typeof(ImageSource), null, null);
            }
        }

        public string ImagemOperacaoFalse
        {
            get => imagemOperacaoFalse;
            set
            {
                imagemOperacaoFalse = value;
                imagemSourceOperacaoFalse = (ImageSource)converter.Convert(value, typeof(ImageSource), null, null);
            }
        }

        public string ImagemConfiguracaoFalse
        {
            get => imagemConfiguracaoFalse;
            set
            {
                imagemConfiguracaoFalse = value;
                imagemSourceConfiguracaoFalse = (ImageSource)converter.Convert(value, typeof(ImageSource), null, null);
            }
        }

        public string ImagemNavegacaoFalse
        {
            get => imagemNavegacaoFalse;
            set
            {
                imagemNavegacaoFalse = value;
                imagemSourceNavegacaoFalse = (ImageSource)converter.Convert(value, typeof(ImageSource), null, null);
            }
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Needs ImageSource as the target type and EnumTelaRoot for both value and parameter.
            // Any other input returns new object().
            if (targetType == typeof(ImageSource) && value is EnumTelaRoot && parameter is EnumTelaRoot)
            {
                EnumTelaRoot estadoTela = (EnumTelaRoot)value;
                EnumTelaRoot verificarEstado = (EnumTelaRoot)parameter;

                // Switching on the parameter lets each image element name its own screen. For
                // example, with value Operacao, the element whose parameter is Navegacao gets
                // imagemSourceNavegacaoFalse.
                switch (verificarEstado)
                {
                    case EnumTelaRoot.Operacao:
                        return estadoTela == verificarEstado ? imagemSourceOperacaoTrue : imagemSourceOperacaoFalse;

                    case EnumTelaRoot.Configuracao:
                        return estadoTela == verificarEstado ? imagemSourceConfiguracaoTrue : imagemSourceConfiguracaoFalse;

                    case EnumTelaRoot.Navegacao:
                        return estadoTela == verificarEstado ? imagemSourceNavegacaoTrue : imagemSourceNavegacaoFalse;
                }
                // Reached only for an EnumTelaRoot parameter outside the three cases.
                return imagemSourceOperacaoTrue;
            }
            return new object();
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
