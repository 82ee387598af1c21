/*
 * Gives a colour for each calibration-test state through five colour properties, with the
 * stopped-state colour doubling as the fallback. ConvertBack always throws.
 */
using System;
using System.Globalization;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.Estados;
using Xamarin.Forms;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.Conversor
{
    public class EstadosDoTesteDeCalibracaoToColor : IValueConverter
    {
        /// <summary>
        /// Some property names differ from the states they serve. EstadoColetaLiberada is used for
        /// ColetandoPulsos, EstadoCalcularPulsos for CalculandoPulsos and EstadoErro for Falha.
        /// </summary>
        public Color EstadoParado { get; set; }
        public Color EstadoEstabilizando { get; set; }
        public Color EstadoColetaLiberada { get; set; }
        public Color EstadoCalcularPulsos { get; set; }
        public Color EstadoErro { get; set; }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Only a Color target with an EstadosDoTesteDeCalibracao value is mapped; any other
            // input is returned unchanged.
            if (targetType == typeof(Color) && value is EstadosDoTesteDeCalibracao)
            {
               EstadosDoTesteDeCalibracao estadoDoTesteDeCalibracao = (EstadosDoTesteDeCalibracao)value;

                switch (estadoDoTesteDeCalibracao)
                {
                    case EstadosDoTesteDeCalibracao.ParadoTempoDoTeste:
                        return EstadoParado;

                    case EstadosDoTesteDeCalibracao.EstabilizandoFluxometro:
                        return EstadoEstabilizando;

                    case EstadosDoTesteDeCalibracao.ColetandoPulsos:
                        return EstadoColetaLiberada;

                    case EstadosDoTesteDeCalibracao.CalculandoPulsos:
                        return EstadoCalcularPulsos;

                    case EstadosDoTesteDeCalibracao.Falha:
                        return EstadoErro;

                    // Any other state value returns the EstadoParado colour, the same as
                    // ParadoTempoDoTeste.
                    default:
                        return EstadoParado;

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
