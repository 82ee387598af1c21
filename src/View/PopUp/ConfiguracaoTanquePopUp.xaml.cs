/*
 * A popup view that passes its presenter role to its view model: the constructor sets the view
 * model as both binding context and presentation model, back-button presses and background taps
 * start the same asynchronous return, and the run, finish and error calls forward to it unchanged.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.PopUp;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.View.PopUp
{
    public partial class ConfiguracaoTanquePopUp : PopUpPosicionavel, PresenterBase<ConfiguracaoTanquePopUpViewModel, Void, Void>
    {
        public ConfiguracaoTanquePopUp(ConfiguracaoTanquePopUpViewModel configuracaoTanquePopUpViewModel)
        {
            // Assigned before InitializeComponent so the XAML bindings find the view model as soon
            // as they are created.
            BindingContext = ModeloApresentacao = configuracaoTanquePopUpViewModel;

            InitializeComponent();
        }

        public ConfiguracaoTanquePopUpViewModel ModeloApresentacao { get; }
        protected override bool OnBackButtonPressed()
        {
            // The returned task is discarded rather than awaited, so the handler returns at once
            // while the view model handles the return.
            _ = ModeloApresentacao.VoltarComBackButtonPressAsync(Void.Value).WithSync();
            return true;
        }

        protected override bool OnBackgroundClicked()
        {
            // Background taps go through the same path as the back button.
            _ = ModeloApresentacao.VoltarComBackButtonPressAsync(Void.Value).WithSync();
            return true;
        }

        public Task<Void> RunAsync(Void input, PresentationExecutionContext context, CancellationToken cancellationToken = default)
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

        /// <summary>
        /// Empty because the view holds nothing of its own to release.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
