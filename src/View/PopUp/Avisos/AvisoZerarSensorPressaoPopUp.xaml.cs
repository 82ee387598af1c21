/*
 * Popup page whose XAML binds to its view model, and which hands every presenter call to that view
 * model. The constructor stores the view model as both binding context and ModeloApresentacao.
 * RunAsync, Finish and FinishWithError forward straight to it. Hardware back presses and taps
 * outside the popup both go to its back handler.
 */
using Rg.Plugins.Popup.Pages;
using System;
using System.Threading;
using System.Threading.Tasks;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.PopUp.Avisos;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.View.PopUp.Avisos
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AvisoZerarSensorPressaoPopUp : PopupPage, PresenterBase<AvisoZerarSensorPressaoPopUpViewModel, Void, Void>
    {
        public AvisoZerarSensorPressaoPopUp(AvisoZerarSensorPressaoPopUpViewModel avisoZerarSensorPressaoPopUpViewModel)
        {
            // Assigned before InitializeComponent so the XAML bindings find the view model already
            // in place when the page is built.
            BindingContext = ModeloApresentacao = avisoZerarSensorPressaoPopUpViewModel;
            InitializeComponent();
        }

        public AvisoZerarSensorPressaoPopUpViewModel ModeloApresentacao { get; }
        /// <summary>
        /// Explicit implementation, so the presenter contract reads the page's own Title.
        /// </summary>
        string PresenterHandle.Title => Title;

        public void Dispose()
        {
        }

        public Task<Void> RunAsync(
            Void input,
            PresentationExecutionContext context,
            CancellationToken cancellationToken = default)
            => ModeloApresentacao.RunAsync(input, context, cancellationToken);

        public Task<bool> Finish(Void result) => ModeloApresentacao.Finish(result);

        public Task<bool> FinishWithError(Exception exception) => ModeloApresentacao.FinishWithError(exception);


        protected override bool OnBackButtonPressed()
        {
            ModeloApresentacao.VoltarComBackButtonPressAsync(Void.Value).WithSync();
            // Returning true marks the back press as handled by the page, leaving the response to
            // the view model's handler.
            return true;
        }
        protected override bool OnBackgroundClicked()
        {
            // A tap outside the popup takes the same view-model path as the back button.
            ModeloApresentacao.VoltarComBackButtonPressAsync(Void.Value).WithSync();
            return true;
        }
    }
}
