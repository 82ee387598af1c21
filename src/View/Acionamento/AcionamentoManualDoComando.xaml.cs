/*
 * Xamarin.Forms page for manually activating a command that passes its presenter work to the view
 * model it receives. The constructor makes that view model the binding source, and running,
 * finishing and back-button handling are forwarded to it.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.Acionamento;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel;
using Xamarin.Forms;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.View.Acionamento
{
    public partial class AcionamentoManualDoComando : ContentPage, PresenterBase<AcionamentoManualDoComandoViewModel, Void, Void>
    {
        public AcionamentoManualDoComando(AcionamentoManualDoComandoViewModel acionamentoManualDoComandoViewModel)
        {
            // The binding context is assigned before the XAML loads, so bindings resolve against
            // the view model from the start.
            BindingContext = ModeloApresentacao = acionamentoManualDoComandoViewModel;

            InitializeComponent();
        }

        public AcionamentoManualDoComandoViewModel ModeloApresentacao { get; }
        public void Dispose() { }

        /// <summary>
        /// The page's task completes exactly when the view model's run does.
        /// </summary>
        public Task<Void> RunAsync(Void input, PresentationExecutionContext context, CancellationToken cancellationToken = default) =>
            ModeloApresentacao.RunAsync(input, context, cancellationToken);

        protected override bool OnBackButtonPressed()
        {
            // The view model reacts first, but the return value comes from the base class, so the
            // view model cannot cancel back navigation here.
            ModeloApresentacao.TaskBtnVoltar();
            return base.OnBackButtonPressed();
        }
        public Task<bool> Finish(Void result) => ModeloApresentacao.Finish(result);
        public Task<bool> FinishWithError(Exception exception) => ModeloApresentacao.FinishWithError(exception);
    }
}
