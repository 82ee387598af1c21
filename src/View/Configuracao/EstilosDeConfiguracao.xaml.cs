/*
 * Code-behind for a XAML-declared resource dictionary, whose constructor loads its entries.
 */
using Xamarin.Forms;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.View.Configuracao
{
    public partial class EstilosDeConfiguracao : ResourceDictionary
    {
        public EstilosDeConfiguracao()
        {
            // Without this call the dictionary stays empty of its XAML-declared resources.
            this.InitializeComponent();
        }
    }
}
