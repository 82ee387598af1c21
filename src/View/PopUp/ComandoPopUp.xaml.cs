/*
 * A popup page that uses one view model as both its binding context and the handler of all its
 * presenter lifecycle calls, forwarding run, finish and error results to it unchanged. The back
 * button and taps on the background both go to the view model's back action.
 */
namespace Solribex.Aplicacao.Pulverizacao.Sprayer.View.PopUp
{
    using Solribex.Aplicacao.Login.Aplicacao.Login;
    using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel;
    using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.PopUp;
    using Solribex.Presentation.View.UseCase;
    using Solribex;

    public partial class ComandoPopUp : PopUpPosicionavel, Solribex.Presentation.View.UseCase.PresenterBase<Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.PopUp.ComandoPopUpViewModel, Solribex.Aplicacao.Login.Aplicacao.Login.SessaoUsuario, Void>, Solribex.Presentation.View.UseCase.LifecycleStep<Solribex.Aplicacao.Login.Aplicacao.Login.SessaoUsuario, Void>, System.IDisposable, Solribex.Presentation.View.PresenterHandle
    {
        public ComandoPopUp (Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.PopUp.ComandoPopUpViewModel comandoPopUpViewModel)
        {
            // Assigned before InitializeComponent, so the XAML's bindings see this view model as
            // soon as they are built.
            BindingContext = ModeloApresentacao = comandoPopUpViewModel;
            InitializeComponent ();
        }

        /// <summary>
        /// Explicit implementation that exposes the page's own Title through the presenter handle.
        /// </summary>
        string Solribex.Presentation.View.PresenterHandle.Title => base.Title;

        public Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.PopUp.ComandoPopUpViewModel ModeloApresentacao {
            get;
        }

        /// <summary>
        /// The session passed in, the context and the cancellation token go to the view model
        /// untouched, and its task is returned as is.
        /// </summary>
        public System.Threading.Tasks.Task<Void> RunAsync (Solribex.Aplicacao.Login.Aplicacao.Login.SessaoUsuario input, Solribex.Presentation.View.PresentationExecutionContext context, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken)) => ModeloApresentacao.RunAsync (input, context, cancellationToken);

        public System.Threading.Tasks.Task<bool> Finish (Void result) => ModeloApresentacao.Finish (result);

        public System.Threading.Tasks.Task<bool> FinishWithError (global::System.Exception exception) => ModeloApresentacao.FinishWithError (exception);

        protected override bool OnBackButtonPressed ()
        {
            // Void.Value stands in for "no argument" to the view model's back action.
            ModeloApresentacao.VoltarComBackButtonPressAsync (Void.Value).WithSync ();
            return true;
        }

        protected override bool OnBackgroundClicked ()
        {
            // Tapping outside the popup takes the same path as the back button.
            ModeloApresentacao.VoltarComBackButtonPressAsync (Void.Value).WithSync ();
            return true;
        }

        /// <summary>
        /// Nothing is released here, and the view model is not disposed with the page.
        /// </summary>
        public void Dispose ()
        {
        }
    }
}
