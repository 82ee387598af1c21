/*
 * Popup page that delegates its presenter work to the view model passed to its constructor.
 * RunAsync, Finish and FinishWithError forward directly to that view model. The hardware back
 * button and a tap outside the popup both go through the same view-model call, and both report the
 * event as handled.
 */
using Rg.Plugins.Popup.Pages;
using System;
using System.Threading.Tasks;
using Solribex.Presentation.View.UseCase;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.PopUp.Avisos;
using Solribex.Presentation.View;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.View.PopUp.Avisos
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AvisoTesteDeCalibracaoComandoPopUp : PopupPage, PresenterBase<AvisoTesteDeCalibracaoComandoPopUpViewModel, Void, bool?>
    {
        public AvisoTesteDeCalibracaoComandoPopUp(AvisoTesteDeCalibracaoComandoPopUpViewModel avisoTesteDeCalibracaoComandoPopUpViewModel)
        {
            InitializeComponent();
            // One instance serves as both BindingContext and ModeloApresentacao, so XAML bindings
            // and the forwarded presenter calls share state.
            BindingContext = ModeloApresentacao = avisoTesteDeCalibracaoComandoPopUpViewModel;
        }

        string PresenterHandle.Title => Title;
        public AvisoTesteDeCalibracaoComandoPopUpViewModel ModeloApresentacao { get;}
        public void Dispose()
        {

        }
        public Task<bool?> RunAsync(Void input, PresentationExecutionContext context, System.Threading.CancellationToken cancellationToken = default)
            => ModeloApresentacao.RunAsync(input, context, cancellationToken);
        public Task<bool> Finish(bool? result)
            => ModeloApresentacao.Finish(result);
        public Task<bool> FinishWithError(Exception exception)
            => ModeloApresentacao.FinishWithError(exception);

        /// <summary>
        /// Returning true marks the press as handled, so the base popup handling does not run. The
        /// view model's task goes through WithSync because this override cannot await.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            ModeloApresentacao.VoltarComBackButtonPressAsync(true).WithSync();
            return true;
        }
        /// <summary>
        /// A tap outside the popup takes the same path as the back button.
        /// </summary>
        protected override bool OnBackgroundClicked()
        {
            ModeloApresentacao.VoltarComBackButtonPressAsync(true).WithSync();
            return true;
        }
    }
}
