/*
 * Xamarin.Forms page that displays a pressure-sensor address configuration view model and acts as
 * its presenter. The constructor sets the view model as both binding context and the exposed
 * property before loading the XAML. RunAsync, Finish and FinishWithError hand their arguments
 * straight to the view model and return its tasks.
 */
using System.Threading;
using System.Threading.Tasks;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.Configuracao;
using Solribex.Presentation.View.UseCase;
using SolribexExecutionContext = Solribex.Presentation.View.PresentationExecutionContext;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.View.Configuracao
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ConfiguracaoEnderecoSensorDePressao : ContentPage, PresenterBase<ConfiguracaoEnderecoSensorDePressaoViewModel, Void, Void>
    {
        public ConfiguracaoEnderecoSensorDePressao(ConfiguracaoEnderecoSensorDePressaoViewModel viewModel)
        {
            // Assigned before InitializeComponent so XAML bindings already have the view model as
            // context when the page's elements are created.
            BindingContext = ModeloApresentacao = viewModel;
            InitializeComponent();
        }

        public ConfiguracaoEnderecoSensorDePressaoViewModel ModeloApresentacao { get; }

        public void Dispose()
        {

        }

        protected override bool OnBackButtonPressed()
        {
            // The view model's back handler runs first, then the default back-button result is
            // returned unchanged.
            ModeloApresentacao.TaskBtnVoltar();
            return base.OnBackButtonPressed();
        }

        public Task<Void> RunAsync(Void input, SolribexExecutionContext context, CancellationToken cancellationToken = default)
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
