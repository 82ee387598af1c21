/*
 * Shows a warning popup whose behaviour all lives in its view model: the constructor binds the
 * view model, the run and finish calls forward to it, and the back button and background taps go
 * to its back action. Pressing back and tapping outside the popup therefore behave the same.
 */
using Rg.Plugins.Popup.Animations;
using Rg.Plugins.Popup.Enums;
using System.Threading;
using System.Threading.Tasks;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.PopUp.Avisos;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Traducao;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.View.PopUp.Avisos
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AvisoVolumeColetadoNaoInformadoPopUp : PresenterBase<AvisoVolumeColetadoNaoInformadoPopUpViewModel, Void, Void>
    {
        public AvisoVolumeColetadoNaoInformadoPopUp(AvisoVolumeColetadoNaoInformadoPopUpViewModel avisoVolumeColetadoNaoInformadoPopUpViewModel)
        {
            // The one instance serves as both binding source and delegation target, and it is set
            // before InitializeComponent so the XAML bindings resolve against it.
            BindingContext = ModeloApresentacao = avisoVolumeColetadoNaoInformadoPopUpViewModel;
            InitializeComponent();
        }

        public AvisoVolumeColetadoNaoInformadoPopUpViewModel ModeloApresentacao { get; }

        public void Dispose()
        {
        }

        /// <summary>
        /// The returned task completes only when the view model's run completes.
        /// </summary>
        public Task<Void> RunAsync(Void input, PresentationExecutionContext context, CancellationToken cancellationToken = default)
        => ModeloApresentacao.RunAsync(input, context, cancellationToken);

        public Task<bool> Finish(Void result) => ModeloApresentacao.Finish(result);

        public Task<bool> FinishWithError(System.Exception exception) => ModeloApresentacao.FinishWithError(exception);

        protected override bool OnBackButtonPressed()
        {
            ModeloApresentacao.VoltarComBackButtonPressAsync(Void.Value).WithSync();
            // Returning true stops the popup's default back handling, so closing is left to the
            // view model.
            return true;
        }

        protected override bool OnBackgroundClicked()
        {
            // Uses the back action, so tapping outside acts exactly like the back button.
            ModeloApresentacao.VoltarComBackButtonPressAsync(Void.Value).WithSync();
            return true;
        }
    }
}
