/*
 * Code-behind for a XAML resource dictionary whose markup is compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.EstilosDaAplicacao
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EstilosDeComponentes : ResourceDictionary
    {
        /// <summary>
        /// InitializeComponent loads the XAML-declared resources; without it the dictionary would
        /// stay empty.
        /// </summary>
        public EstilosDeComponentes() => InitializeComponent();
    }
}
