using System;
using System.Globalization;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.Estados;
using Xamarin.Forms;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.Conversor
{
    public class EstadosDoBotaoToBoolean : IValueConverter
    {
        /// <summary>
        /// <para xml:lang="pt-BR">Converte o valor da propriedade para a propriedade de destino.</para>
        /// <para>Converts the source property to the target property.</para>
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // targetType is not checked here, so any binding target receives a bool for a button
            // state.
            if (value is EstadosDoBotao)
            {
                EstadosDoBotao estadoDoBotao = (EstadosDoBotao)value;

                // Only Pressionado maps to true. Every other state, including Desabilitado and
                // Erro, maps to false.
                if (estadoDoBotao == EstadosDoBotao.Pressionado)
                    return true;
                else
                    return false;
            }
            // Values that are not button states pass through unchanged.
            return value;
        }

        /// <summary>
        /// <para xml:lang="pt-BR">A conversão de volta para a propriedade de origem não é suportada.</para>
        /// <para>Converting back to the source property is not supported.</para>
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
