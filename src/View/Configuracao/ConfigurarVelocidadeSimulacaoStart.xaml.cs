/*
 * Shows a Xamarin.Forms page that presents its view model and hands all use-case work to it. The
 * constructor gives the page one view model, used both for XAML bindings and for the forwarding
 * members, so run, finish and back-button calls all reach the same instance.
 */
using System.Threading;
using System.Threading.Tasks;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.Configuracao;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.View.Configuracao
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ConfigurarVelocidadeSimulacaoStart : global::Xamarin.Forms.ContentPage, PresenterBase<ConfigurarVelocidadeSimulacaoStartViewModel,Void, Void>
    {
        public ConfigurarVelocidadeSimulacaoStart(ConfigurarVelocidadeSimulacaoStartViewModel configurarVelocidadeSimulacaoStartViewModel)
        {
            // One assignment sets both so bindings and forwarded calls cannot point at different
            // view models.
            BindingContext = ModeloApresentacao = configurarVelocidadeSimulacaoStartViewModel;

            InitializeComponent();
        }

        public ConfigurarVelocidadeSimulacaoStartViewModel ModeloApresentacao { get; }

        /// <summary>
        /// The presenter interface reads the page's own title.
        /// </summary>
        string PresenterHandle.Title => base.Title;

        public void Dispose() { }

        protected override bool OnBackButtonPressed()
        {
            // The view model hears about the back press first; the default back handling still
            // runs and its result is returned unchanged.
            ModeloApresentacao.TaskBtnVoltar();

            return base.OnBackButtonPressed();
        }

        #region UseCase-specific methods, need to be outside of constructor.

        /// <summary>
        /// The page keeps no use-case state; running and finishing go straight to the view model.
        /// </summary>
        public Task<Void> RunAsync(Void input, PresentationExecutionContext context,
            CancellationToken cancellationToken = default) =>
            ModeloApresentacao.RunAsync(input, context, cancellationToken);

        public Task<bool> Finish(Void result) => ModeloApresentacao.Finish(result);
        public Task<bool> FinishWithError(System.Exception exception) => ModeloApresentacao.FinishWithError(exception);

        #endregion
    }
}
