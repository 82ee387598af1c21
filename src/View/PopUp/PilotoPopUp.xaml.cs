/*
 * Shows a pop-up whose binding context is the given view model, and forwards each presenter call
 * (run, finish, finish with error) to that view model. Back-button presses and clicks outside the
 * pop-up both go to the view model's back handler, so the closing logic lives in one place.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.PopUp;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.View.PopUp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PilotoPopUp : PopUpPosicionavel, PresenterBase<PilotoPopUpViewModel, Void, Void>
    {
        public PilotoPopUp(PilotoPopUpViewModel pilotoPopUpViewModel)
        {
            // The view model becomes both the binding context and the exposed property before
            // InitializeComponent, so bindings created from the XAML find their source at once.
            this.BindingContext = ModeloApresentacao = pilotoPopUpViewModel;

            InitializeComponent();
        }

        public PilotoPopUpViewModel ModeloApresentacao { get; }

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

        #region Método para fechar Popup

        protected override bool OnBackButtonPressed()
        {
            ModeloApresentacao.VoltarComBackButtonPressAsync(Void.Value).WithSync();
            // Returning true marks the press as handled, so Xamarin.Forms does not also run its
            // default back navigation.
            return true;
        }

        protected override bool OnBackgroundClicked()
        {
            ModeloApresentacao.VoltarComBackButtonPressAsync(Void.Value).WithSync();
            return true;
        }

        #endregion

        public void Dispose()
        {
        }
    }
}
