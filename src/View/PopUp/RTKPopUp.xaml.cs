/*
 * Acts as a popup whose presenter calls (run, finish, finish with error) are all passed straight
 * to the view model it receives, while back-button presses and taps outside the popup both go to
 * that view model's return handler.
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
    public partial class RTKPopUp : PopUpPosicionavel, PresenterBase<RTKPopUpViewModel, Void, Void>
    {
        public RTKPopUp(RTKPopUpViewModel rtkPopUpViewModel)
        {
            // The view model is set as the binding context before InitializeComponent, so the XAML
            // bindings resolve against it as the components are created.
            BindingContext = ModeloApresentacao = rtkPopUpViewModel;
            InitializeComponent();
        }

        public RTKPopUpViewModel ModeloApresentacao { get; }

        public Task<Void> RunAsync(Void input, PresentationExecutionContext context, CancellationToken cancellationToken = default)
            => ModeloApresentacao.RunAsync(input, context, cancellationToken);

        public Task<bool> Finish(Void result)
            => ModeloApresentacao.Finish(result);

        public Task<bool> FinishWithError(Exception exception)
            => ModeloApresentacao.FinishWithError(exception);

        protected override bool OnBackButtonPressed()
        {
            ModeloApresentacao.VoltarComBackButtonPressAsync(Void.Value).WithSync();
            // Returning true marks the press as handled, so the default back behaviour does not
            // run.
            return true;
        }

        protected override bool OnBackgroundClicked()
        {
            ModeloApresentacao.VoltarComBackButtonPressAsync(Void.Value).WithSync();
            return true;
        }

        public void Dispose()
        {
        }
    }
}
