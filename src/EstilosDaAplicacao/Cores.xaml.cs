/*
 * Loads the color resources declared in the matching XAML when created.
 */
namespace Solribex.Aplicacao.Pulverizacao.Sprayer.EstilosDaAplicacao
{
    public partial class Cores : Xamarin.Forms.ResourceDictionary
    {
        public Cores()
        {
            InitializeComponent();
        }
    }
}
