/*
 * Code-behind for a resource dictionary declared in XAML; constructing it loads those declared
 * resources into the dictionary.
 */
using Xamarin.Forms;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.EstilosDaAplicacao
{
    public partial class EstilosDeLayouts : ResourceDictionary
    {
        public EstilosDeLayouts()
        {
            // Populates this dictionary from its XAML; without this call it stays empty.
            InitializeComponent();
        }
    }
}
