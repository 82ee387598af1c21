/*
 * Maps a section state to one of two colours: the selected colour for Selecionada and the
 * unselected colour for every other state. ConvertBack always throws.
 */
using System;
using System.Globalization;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.Estados;
using Xamarin.Forms;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.Conversor
{
    public class EstadosDasSecoesToColorConverter : IValueConverter
    {
        public Color CorSelecionado { get; set; }
        public Color CorNaoSelecionado { get; set; }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Only a Color target with an EstadosDasSecoes value is converted; anything else is
            // returned unchanged.
            if(targetType == typeof (Color) && value is EstadosDasSecoes)
            {
                EstadosDasSecoes estadoSecao = (EstadosDasSecoes)value;

                switch (estadoSecao) 
                {
                    case EstadosDasSecoes.Selecionada:
                        return CorSelecionado;
                    case EstadosDasSecoes.NaoSelecionada:
                        return CorNaoSelecionado;
                    // Any state besides the two named ones also gets CorNaoSelecionado.
                    default:
                        return CorNaoSelecionado;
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
