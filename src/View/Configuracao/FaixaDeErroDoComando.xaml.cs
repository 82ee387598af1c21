/*
 * Hosts a Xamarin.Forms page that binds to its view model and forwards every presenter call (run,
 * finish, finish with error) to it. The page keeps no state of its own beyond that view model.
 */
using System.Threading.Tasks;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.Configuracao;
using Solribex.Presentation.View;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.View.Configuracao
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FaixaDeErroDoComando : ContentPage,
        Solribex.Presentation.View.UseCase.PresenterBase<FaixaDeErroDoComandoViewModel, Void, Void>
    {
        public FaixaDeErroDoComando(FaixaDeErroDoComandoViewModel faixaDeErroDoComandoViewModel)
        {
            // The binding context is set before InitializeComponent, so the bindings the XAML
            // builds find the view model as their source from the start.
            BindingContext = ModeloApresentacao = faixaDeErroDoComandoViewModel;
            InitializeComponent();
        }

        public FaixaDeErroDoComandoViewModel ModeloApresentacao { get; }
        public void Dispose() { }

        /// <summary>
        /// Gives the presenter title as the page's own Title.
        /// </summary>
        string PresenterHandle.Title => Title;

        protected override bool OnBackButtonPressed()
        {
            // The view model is told first, then the default back handling runs and its result is
            // returned unchanged.
            ModeloApresentacao.TaskBtnVoltar();
            return base.OnBackButtonPressed();
        }

        public Task<Void> RunAsync(Void input, PresentationExecutionContext context, System.Threading.CancellationToken cancellationToken = default)
        {
            return ModeloApresentacao.RunAsync(input, context, cancellationToken);
        }

        public Task<bool> Finish(Void result)
        {
            return ModeloApresentacao.Finish(result);
        }

        public Task<bool> FinishWithError(System.Exception exception)
        {
            return ModeloApresentacao.FinishWithError(exception);
        }
    }
}
