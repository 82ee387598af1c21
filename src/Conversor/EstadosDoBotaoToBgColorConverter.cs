/*
 * Maps each of five button states to its own background colour, held in five properties.
 * EstadoNormal's colour is the fallback for any unlisted state, and ConvertBack always throws.
 */
using System;
using System.Globalization;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.Estados;
using Xamarin.Forms;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.Conversor
{
    public class EstadosDoBotaoToBgColorConverter : IValueConverter
    {
        /// <summary>
        /// These colours have no defaults in this class, so an unset one yields the default Color
        /// struct value.
        /// </summary>
        public Color CorEstadoNormal { get; set; }
        public Color CorEstadoAtencao { get; set; }
        public Color CorEstadoDesabilitado { get; set; }
        public Color CorEstadoErro { get; set; }
        public Color CorEstadoPressionado { get; set; }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {

            // Conversion happens only for a Color target and an EstadosDoBotao value. Other inputs
            // come back unchanged, so a mismatched binding receives the raw value rather than
            // failing here.
            if (targetType == typeof(Color) && value is EstadosDoBotao)
            {

                EstadosDoBotao estadoDoBotao = (EstadosDoBotao)value;

                switch (estadoDoBotao)
                {
                    case EstadosDoBotao.EstadoNormal:
                        return CorEstadoNormal;

                    case EstadosDoBotao.Atencao:
                        return CorEstadoAtencao;

                    case EstadosDoBotao.Desabilitado:
                        return CorEstadoDesabilitado;

                    case EstadosDoBotao.Erro:
                        return CorEstadoErro;

                    case EstadosDoBotao.Pressionado:
                        return CorEstadoPressionado;

                    // A state outside the five cases, such as an out-of-range cast integer, falls
                    // back to CorEstadoNormal.
                    default:
                        return CorEstadoNormal;

                }
            }
            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
