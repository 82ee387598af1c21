using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.ConteudoCentral.ConteudoTransistor;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.View.ConteudosCentral
{
    /// <summary>O relatório: o que a operação registrou no aparelho (área, volume aplicado, tempo).</summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ConteudoCentralRelatorio : ContentView
    {
        /// <summary>
        /// The view model becomes the BindingContext only after InitializeComponent, so the XAML
        /// bindings resolve at that assignment.
        /// </summary>
        public ConteudoCentralRelatorio(ConteudoCentralRelatorioTransistorViewModel modeloApresentacao)
        {
            InitializeComponent();
            BindingContext = modeloApresentacao;
        }
    }
}
