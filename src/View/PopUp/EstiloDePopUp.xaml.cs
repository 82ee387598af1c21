/*
 * Code-behind for a XAML resource dictionary, compiled at build time, which loads its resources on
 * construction.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.View.PopUp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EstiloDePopUp : ResourceDictionary
    {
        public EstiloDePopUp()
        {
            // Loads the XAML-declared resources into this dictionary; without it the dictionary
            // stays empty.
            InitializeComponent();
        }
    }
}
