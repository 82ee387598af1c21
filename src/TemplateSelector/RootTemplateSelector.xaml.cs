/*
 * Picks which of three screen templates fills the root view from an EnumTelaRoot value. Used as a
 * binding converter, it creates that template's content directly. Items that are not the enum fall
 * back to Operacao, and enum values outside the three cases throw.
 */
using System;
using System.Globalization;
using Xamarin.Forms;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.Estados;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.TemplateSelector
{
    public class RootTemplateSelector : DataTemplateSelector, IValueConverter
    {

        #region Atributos
        /// <summary>
        /// These are set from XAML. If one is left unset, Convert yields null content through the
        /// null-conditional call.
        /// </summary>
        public DataTemplate Operacao { get; set; }
        public DataTemplate Configuracao { get; set; }
        public DataTemplate Navegacao { get; set; }
        #endregion

        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            if (item is EnumTelaRoot root)
            {
                switch (root)
                {
                    case EnumTelaRoot.Configuracao:
                        return Configuracao;

                    case EnumTelaRoot.Operacao:
                        return Operacao;

                    case EnumTelaRoot.Navegacao:
                        return Navegacao;
                    // Reached only by enum values with no case here, such as an integer cast to
                    // EnumTelaRoot.
                    default:
                        throw new InvalidOperationException("Template não encontrado");
                }
            }
            return Operacao;
        }

        // O Root usa o seletor como conversor: a tela escolhida vira o conteúdo central.
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) => SelectTemplate(value, null)?.CreateContent();

        /// <summary>
        /// The binding is one-way: created content cannot be mapped back to a screen value.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotSupportedException();
    }
}
