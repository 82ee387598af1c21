/*
 * Popup view that takes its view model at construction and hands it every presenter call: run,
 * finish and finish with error. The back button and a tap on the background both go to the view
 * model's back handler, so the popup has one way out that the view model controls.
 */
using System.Threading;
using System.Threading.Tasks;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.PopUp;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.View.PopUp
{
    public partial class ControleDeSecaoPopUp : PopUpPosicionavel,
        PresenterBase<ControleDeSecaoPopUpViewModel, Void, Void>
    {
        public ControleDeSecaoPopUp(ControleDeSecaoPopUpViewModel controleDeSecaoPopUpViewModel)
        {
            // The same instance serves as binding context and as the target of every forwarded
            // call below.
            BindingContext = ModeloApresentacao = controleDeSecaoPopUpViewModel;
            InitializeComponent();
        }

        public ControleDeSecaoPopUpViewModel ModeloApresentacao { get; }

        public Task<Void> RunAsync(Void input, PresentationExecutionContext context, CancellationToken cancellationToken = default)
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

        protected override bool OnBackButtonPressed()
        {
            ModeloApresentacao.VoltarComBackButtonPressAsync(Void.Value).WithSync();
            // Returning true marks the press as handled, so the view model alone decides what
            // going back does.
            return true;
        }

        protected override bool OnBackgroundClicked()
        {
            // A tap outside the popup takes the same path as the back button.
            ModeloApresentacao.VoltarComBackButtonPressAsync(Void.Value).WithSync();
            return true;
        }

        public void Dispose()
        {
        }
    }
}
