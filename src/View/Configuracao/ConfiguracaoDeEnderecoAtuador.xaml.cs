/*
 * Xamarin.Forms page that acts as the presenter for ConfiguracaoDeEnderecoAtuadorViewModel, with
 * Void as both input and result. The injected view model becomes both the binding context and
 * ModeloApresentacao. Every presenter call (RunAsync, Finish, FinishWithError) is forwarded to the
 * view model unchanged. The hardware back button notifies the view model first, then falls through
 * to the default handling.
 */
using System.Threading;
using System.Threading.Tasks;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.Configuracao;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.View.Configuracao
{
    /// <summary>
    /// Tela de configuração de endereço de atuador.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ConfiguracaoDeEnderecoAtuador : ContentPage,
        PresenterBase<ConfiguracaoDeEnderecoAtuadorViewModel, Void, Void>
    {
        /// <inheridoc />
        string PresenterHandle.Title => base.Title;

        public ConfiguracaoDeEnderecoAtuador(ConfiguracaoDeEnderecoAtuadorViewModel configuracaoDeEnderecoAtuadorViewModel)
        {
            // The view model is assigned before InitializeComponent, so the bindings built while
            // the XAML loads already find it as their source.
            BindingContext = ModeloApresentacao = configuracaoDeEnderecoAtuadorViewModel;
            InitializeComponent();
        }

        /// <inheridoc />
        public ConfiguracaoDeEnderecoAtuadorViewModel ModeloApresentacao { get; }
        
        /// <inheridoc />
        public void Dispose() { }

        /// <inheridoc />
        protected override bool OnBackButtonPressed()
        {
            // Any value TaskBtnVoltar returns is ignored, and the base result is returned, so the
            // default back behaviour still applies.
            ModeloApresentacao.TaskBtnVoltar();
            return base.OnBackButtonPressed();
        }

        /// <inheridoc />
        public Task<Void> RunAsync(Void input, PresentationExecutionContext context, CancellationToken cancellationToken = default)
        {
            // The page has no run logic of its own, and cancellation is passed straight through to
            // the view model.
            return ModeloApresentacao.RunAsync(input, context, cancellationToken);
        }

        /// <inheridoc />
        public Task<bool> Finish(Void result)
        {
            return ModeloApresentacao.Finish(result);
        }

        /// <inheridoc />
        public Task<bool> FinishWithError(System.Exception exception)
        {
            return ModeloApresentacao.FinishWithError(exception);
        }
    }
}
