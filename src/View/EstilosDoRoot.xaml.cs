/*
 * Resource dictionary whose entries are declared in its paired XAML markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.View
{
    public partial class EstilosDoRoot : ResourceDictionary
    {
        public EstilosDoRoot()
        {
            // Without this call, the markup's resources are never loaded into the dictionary.
            InitializeComponent();
        }
    }
}
