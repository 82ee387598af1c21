/*
 * Shows the speed-warning view model as a popup page. Lifecycle calls to the presenter (run,
 * finish, finish with error) are forwarded to the view model, and both back presses and background
 * taps go to its back action.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.PopUp.Avisos;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;
using Xamarin.Forms;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.View.PopUp.Avisos
{

    public partial class AvisoVelocidade : Rg.Plugins.Popup.Pages.PopupPage, PresenterBase<AvisoVelocidadeViewModel, Void, Void>
    {
        public AvisoVelocidade(AvisoVelocidadeViewModel avisoVelocidadeViewModel)
        {
            // The binding context is set before InitializeComponent so the XAML bindings resolve
            // against the view model as the markup loads.
            BindingContext = ModeloApresentacao = avisoVelocidadeViewModel;

            InitializeComponent();
        }

        public AvisoVelocidadeViewModel ModeloApresentacao { get; }

        /// <summary>
        /// Satisfies the presenter handle's Title with the page's own Title.
        /// </summary>
        string PresenterHandle.Title => Title;

        #region PresenterBase
        public void Dispose()
        {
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
        #endregion

        protected override bool OnBackButtonPressed()
        {
            // Returning true marks the back press as handled, so Xamarin.Forms doesn't also run
            // its default back navigation.
            ModeloApresentacao.VoltarComBackButtonPressAsync(Void.Value).WithSync();
            return true;
        }

        protected override bool OnBackgroundClicked()
        {
            // Background taps follow the same path as the hardware back button.
            ModeloApresentacao.VoltarComBackButtonPressAsync(Void.Value).WithSync();
            return true;
        }
    }
}
