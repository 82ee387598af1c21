using System;
using System.Globalization;
using Xamarin.Forms;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.Conversor
{
    /// <summary>
    /// <para xml:lang="pt-BR">Conversor de valor para String.</para>
    /// </summary>
    public class BooleanToStringConverter : IValueConverter
    {
        public string TextWhenTrue { get; set; }
        public string TextWhenFalse { get; set; }


        /// <summary>
        /// <para xml:lang="pt-BR">Converte o valor da propriedade para a propriedade de destino.</para>
        /// <para>Converts the source property to the target property.</para>
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Only a bool value with a string target is mapped. Null, other value types and other
            // targets fall through.
            if (targetType == typeof(string) && value is bool)
            {
                bool trueOrFalse = (bool)value;
                // If a text property was never set, its state yields null.
                return trueOrFalse ? TextWhenTrue : TextWhenFalse;               
            }

            return value;
        }

        /// <summary>
        /// <para xml:lang="pt-BR">A conversão de volta para a propriedade de origem não é suportada.</para>
        /// <para>Converting back to the source property is not supported.</para>
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Converting back throws, so this converter is for one-way bindings only.
            throw new NotSupportedException();
        }
    }
}
