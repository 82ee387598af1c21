/*
 * A popup page that hands its lifecycle to a view model. The constructor makes that view model
 * both the binding context and ModeloApresentacao. RunAsync, Finish and FinishWithError pass their
 * arguments to it unchanged. The hardware back button and taps on the background both send it the
 * same back request.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Pages;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.PopUp.Avisos;
using Solribex.Libraries.Common.Infrastructure;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.View.PopUp.Avisos
{
    public partial class AvisoNovoValorDePulsosDoFluxometroPopUp : PopupPage,
        PresenterBase<AvisoNovoValorDePulsosDoFluxometroPopUpViewModel, int?, Void>,
        LifecycleStep<int?, Void>,
        IDisposable,
        PresenterHandle
    {
        public AvisoNovoValorDePulsosDoFluxometroPopUp(AvisoNovoValorDePulsosDoFluxometroPopUpViewModel avisoNovoValorDePulsosDoFluxometroPopUpViewModel)
        {
            // The view model is assigned before InitializeComponent so bindings created while the
            // XAML loads resolve against it.
            BindingContext = ModeloApresentacao = avisoNovoValorDePulsosDoFluxometroPopUpViewModel;
            InitializeComponent();
        }

        public AvisoNovoValorDePulsosDoFluxometroPopUpViewModel ModeloApresentacao { get; }

        /// <summary>
        /// Exposes the page's own Title through PresenterHandle.
        /// </summary>
        string PresenterHandle.Title => Title;

        public void Dispose()
        {
        }

        public Task<Void> RunAsync(int? input, PresentationExecutionContext context, CancellationToken cancellationToken = default)
        {
            // The int? input, context and cancellation token reach the view model as received.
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

        protected override bool OnBackButtonPressed()
        {
            // Returning true marks the back press as handled.
            ModeloApresentacao.VoltarComBackButtonPressAsync(Void.Value).WithSync();
            return true;
        }

        protected override bool OnBackgroundClicked()
        {
            // A background tap takes the same back path as the hardware back button.
            ModeloApresentacao.VoltarComBackButtonPressAsync(Void.Value).WithSync();
            return true;
        }
    }
}
