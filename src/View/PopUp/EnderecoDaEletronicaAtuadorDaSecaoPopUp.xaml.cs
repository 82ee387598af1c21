/*
 * A popup whose view model does all the work: it is the binding context, and run, finish and
 * finish-with-error all pass straight to it. The hardware back button and taps outside the popup
 * both go to the same view-model back handler.
 */
using System.Threading;
using System.Threading.Tasks;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.PopUp;
using Xamarin.Forms;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.View.PopUp
{
    public partial class EnderecoDaEletronicaAtuadorDaSecaoPopUp : PopUpPosicionavel,
        PresenterBase<EnderecoDaEletronicaAtuadorDaSecaoPopUpViewModel, Void, Void>, LifecycleStep<Void, Void>,
        System.IDisposable, PresenterHandle
    {
        public EnderecoDaEletronicaAtuadorDaSecaoPopUp(EnderecoDaEletronicaAtuadorDaSecaoPopUpViewModel viewModel)
        {
            // The view model is set as BindingContext before InitializeComponent, so the XAML
            // bindings created there resolve against it at once.
            BindingContext = ModeloApresentacao = viewModel;
            InitializeComponent();
        }

        public EnderecoDaEletronicaAtuadorDaSecaoPopUpViewModel ModeloApresentacao { get; }

        public Task<Void> RunAsync(Void input, PresentationExecutionContext context,
            CancellationToken cancellationToken = default) =>
            ModeloApresentacao.RunAsync(input, context, cancellationToken);

        public Task<bool> Finish(Void result) => ModeloApresentacao.Finish(result);

        public Task<bool> FinishWithError(System.Exception exception) => ModeloApresentacao.FinishWithError(exception);

        protected override bool OnBackButtonPressed()
        {
            ModeloApresentacao.VoltarComBackButtonPressAsync(Void.Value).WithSync();
            // Returning true marks the back press as handled, so the popup's default closing does
            // not run.
            return true;
        }

        protected override bool OnBackgroundClicked()
        {
            // A tap outside the popup takes the same path as the back button instead of dismissing
            // it.
            ModeloApresentacao.VoltarComBackButtonPressAsync(Void.Value).WithSync();
            return true;
        }

        public void Dispose()
        {
        }

        /// <summary>
        /// The page's own Title is exposed only through the PresenterHandle interface.
        /// </summary>
        string PresenterHandle.Title => base.Title;
    }
}
