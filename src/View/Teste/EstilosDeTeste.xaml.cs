/*
 * Code-behind for a XAML view whose constructor only loads its markup.
 */
namespace Solribex.Aplicacao.Pulverizacao.Sprayer.View.Teste
{
    public partial class EstilosDeTeste
    {
        public EstilosDeTeste()
        {
            InitializeComponent();
        }
    }
}
