/*
 * Creates the page around its view model and passes the lifecycle calls RunAsync, Finish and
 * FinishWithError straight to that view model. The hardware back button also goes through the view
 * model before the default handling runs.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.Teste;
using Solribex.Aplicacao.Login.Aplicacao.Login;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.View.Teste
{
    public partial class TesteDeCalibracaoDoComandoInformacao : ContentPage,
        PresenterBase<TesteDeCalibracaoDoComandoInformacaoViewModel, SessaoUsuario, Void>, LifecycleStep<SessaoUsuario, Void>
    {
        /// <summary>
        /// The view model is assigned before InitializeComponent because the layout bindings read
        /// ModeloApresentacao when they are created.
        /// </summary>
        public TesteDeCalibracaoDoComandoInformacao(TesteDeCalibracaoDoComandoInformacaoViewModel viewModel)
        {
            BindingContext = ModeloApresentacao = viewModel;

            InitializeComponent();
        }

        public TesteDeCalibracaoDoComandoInformacaoViewModel ModeloApresentacao { get; }


        public void Dispose()
        {
        }

        /// <summary>
        /// Lets the view model react through TaskBtnVoltar, then still returns the base result, so
        /// the platform's default back handling is kept.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            ModeloApresentacao.TaskBtnVoltar();
            return base.OnBackButtonPressed();
        }

        /// <summary>
        /// The page does no work of its own here, and the view model decides what the step does and
        /// when it ends.
        /// </summary>
        public Task<Void> RunAsync(SessaoUsuario input, PresentationExecutionContext context, CancellationToken cancellationToken = default)
        {
            return ModeloApresentacao.RunAsync(input, context, cancellationToken);
        }

        public Task<bool> Finish(Void result)
        {
            return ModeloApresentacao.Finish(result);
        }

        public Task<bool> FinishWithError(Exception exception)
        {
            return ModeloApresentacao.FinishWithError(exception);
        }
    }
}
