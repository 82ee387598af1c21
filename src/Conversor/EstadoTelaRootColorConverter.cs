/*
 * Chooses a colour string for one of three root screens. It compares the current screen, bound as
 * the value, with the screen named in the converter parameter. Six string properties hold each
 * screen's colour for when it is and is not the current one. Convert returns the stored string
 * itself, and ConvertBack always throws.
 */
using System;
using System.Globalization;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.Estados;
using Xamarin.Forms;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.Conversor
{
    public class EstadoTelaRootColorConverter : IValueConverter
    {
        /// <summary>
        /// All six colours start as empty strings, so any one left unset makes Convert return an
        /// empty string for that case.
        /// </summary>
        string corOperacaoTrue = string.Empty;
        string corConfiguracaoTrue = string.Empty;
        string corNavegacaoTrue = string.Empty;

        string corOperacaoFalse = string.Empty;
        string corConfiguracaoFalse = string.Empty;
        string corNavegacaoFalse = string.Empty;

        public string CorOperacaoTrue
        {
            get => corOperacaoTrue;
            set
            {
                corOperacaoTrue = value;
            }
        }

        public string CorConfiguracaoTrue
        {
            get => corConfiguracaoTrue;
            set
            {
                corConfiguracaoTrue = value;
            }
        }

        public string CorNavegacaoTrue
        {
            get => corNavegacaoTrue;
            set
            {
                corNavegacaoTrue = value;
            }
        }

        public string CorOperacaoFalse
        {
            get => corOperacaoFalse;
            set
            {
                corOperacaoFalse = value;
            }
        }

        public string CorConfiguracaoFalse
        {
            get => corConfiguracaoFalse;
            set
            {
                corConfiguracaoFalse = value;
            }
        }

        public string CorNavegacaoFalse
        {
            get => corNavegacaoFalse;
            set
            {
                corNavegacaoFalse = value;
            }
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The target type must be Color, and both the value and the parameter must be
            // EnumTelaRoot. Any other input falls through to new object().
            if (targetType == typeof(Color) && value is EnumTelaRoot && parameter is EnumTelaRoot)
            {
                EnumTelaRoot estadoTela = (EnumTelaRoot)value;
                EnumTelaRoot verificarEstado = (EnumTelaRoot)parameter;

                // The switch is on the parameter, not the value. Value Configuracao with parameter
                // Operacao returns CorOperacaoFalse, while value and parameter both Navegacao
                // return CorNavegacaoTrue.
                switch (verificarEstado)
                {
                    case EnumTelaRoot.Operacao:
                        return estadoTela == verificarEstado ? corOperacaoTrue : corOperacaoFalse;

                    case EnumTelaRoot.Configuracao:
                        return estadoTela == verificarEstado ? corConfiguracaoTrue : corConfiguracaoFalse;

                    case EnumTelaRoot.Navegacao:
                        return estadoTela == verificarEstado ? corNavegacaoTrue : corNavegacaoFalse;

                }
                // Reached only when the parameter is an EnumTelaRoot value outside the three
                // handled cases.
                return corOperacaoTrue;
            }
            return new object();
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
