using Xamarin.Forms;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.EstilosDaAplicacao
{
    /// <summary>
    /// EstilosImplicitos
    /// </summary>
    public partial class EstilosImplicitos:ResourceDictionary
    {
        /// <summary>
        /// Construtor vazio da classe. 
        /// </summary>
        public EstilosImplicitos()
        {
            // Required by the XAML compiler
            InitializeComponent();
        }
    }
}
