using System;
using System.Globalization;
using Xamarin.Forms;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.Conversor
{
    /// <summary>
    /// <para xml:lang="pt-BR">Conversor de valor para cor da interface do Usuario.</para>
    /// </summary>
    public class BooleanToColorConverter: IValueConverter
    {
        /// <summary>
        /// <para xml:lang="pt-BR">Cor retornada se o valor for verdadeiro.</para>
        /// <para>Color returned if the value is true.</para>
        /// </summary>
        public Color ColorWhenTrue { get; set; }

        /// <summary>
        /// <para xml:lang="pt-BR">Cor retornada se o valor for falso.</para>
        /// <para>Color returned if the value is false.</para>
        /// </summary>
        public Color ColorWhenFalse { get; set; }


        /// <summary>
        /// <para xml:lang="pt-BR">Converte o valor da propriedade para a propriedade de destino.</para>
        /// <para>Converts the source property to the target property.</para>
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Both checks must hold: the target must be exactly Color and the value a boxed bool.
            // A null value or any other target type falls through unchanged.
            if (targetType == typeof(Color) && value is bool)
            {
                // Convertendo o valor booleano para uma cor:
                // Converting the boolean value to a color:
                bool trueOrFalse = (bool)value;

                // Se booleano for verdadeiro retorna o valor definido como verdadeiro é o caso de retorno,
                // caso contrario caso seja falso retorna o valor para ser falso.

                // Yes then return the true value o else return the false value.
                return trueOrFalse ? ColorWhenTrue : ColorWhenFalse;
            }

            // Input that does not match is handed back as it is, so the binding gets the original
            // value rather than a color.
            return value;
        }

        /// <summary>
        /// <para xml:lang="pt-BR">A conversão de volta para a propriedade de origem não é suportada.</para>
        /// <para>Converting back to the source property is not supported.</para>
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // This converter is one-way only. A TwoWay binding that writes back will throw here.
            throw new NotSupportedException();
        }
    }
}
