/*
 * A pop-up that hands its presenter work to its view model: the constructor makes the model both
 * binding context and ModeloApresentacao, RunAsync, Finish and FinishWithError forward straight to
 * it, and back-button presses and background taps both go through its back-navigation call.
 */
using System.Threading.Tasks;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.PopUp;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.View.PopUp
{
    public partial class EnderecoDaEletronicaComandoPopUp :
        PopUpPosicionavel,
        PresenterBase <EnderecoDaEletronicaComandoPopUpViewModel,
                        Void,
                        Void>
    {
        public EnderecoDaEletronicaComandoPopUp (EnderecoDaEletronicaComandoPopUpViewModel enderecoDaEletronicaComandoPopUpViewModel)
        {
            // Set before InitializeComponent so the XAML bindings resolve against the model as
            // they are created.
            BindingContext = ModeloApresentacao = enderecoDaEletronicaComandoPopUpViewModel;

            InitializeComponent ();
        }

        public EnderecoDaEletronicaComandoPopUpViewModel ModeloApresentacao { get; }

        /// <summary>
        /// Explicit interface member that reports the page's own title as the presenter title.
        /// </summary>
        string PresenterHandle.Title => base.Title;

        public Task <Void> RunAsync (Void                   input,
                                     PresentationExecutionContext context,
                                     System.Threading.CancellationToken cancellationToken = default)
        {
            return ModeloApresentacao.RunAsync (input, context, cancellationToken);
        }

        public Task <bool> Finish (Void result) => ModeloApresentacao.Finish (result);

        public Task <bool> FinishWithError (System.Exception exception) => ModeloApresentacao.FinishWithError (exception);

        protected override bool OnBackButtonPressed ()
        {
            ModeloApresentacao.VoltarComBackButtonPressAsync (Void.Value).WithSync ();

            // Returning true marks the press as handled, so the platform's default back handling
            // does not run.
            return true;
        }

        protected override bool OnBackgroundClicked ()
        {
            // Background taps take the same back-navigation path as the back button.
            ModeloApresentacao.VoltarComBackButtonPressAsync (Void.Value).WithSync ();

            return true;
        }

        public void Dispose ()
        {
        }
    }
}
