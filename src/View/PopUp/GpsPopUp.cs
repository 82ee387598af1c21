/*
 * A popup page that hands all of its presenter work to a GpsPopUpViewModel, which becomes both the
 * binding context and ModeloApresentacao. RunAsync, Finish and FinishWithError pass straight
 * through to that view model. The hardware back button and a background tap both go to the same
 * view-model back handler.
 */
using System;
using System.Threading.Tasks;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.PopUp;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.View.PopUp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class GpsPopUp : PopUpPosicionavel, PresenterBase<GpsPopUpViewModel, Void, Void>
    {

        public GpsPopUp(GpsPopUpViewModel gpsPopUpViewModel)
        {
            // The view model is assigned before InitializeComponent, so the XAML elements get this
            // context as they are created.
            BindingContext = ModeloApresentacao = gpsPopUpViewModel;
            InitializeComponent();
        }

        public Task<Void> RunAsync(Void input, PresentationExecutionContext context, System.Threading.CancellationToken cancellationToken = default)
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

        protected override bool OnBackButtonPressed()
        {
            // The back-navigation task is passed to TaskExtensions.WithSync rather than awaited,
            // because this override must return a bool synchronously.
            TaskExtensions.WithSync(ModeloApresentacao.VoltarComBackButtonPressAsync(Void.Value));
            // Returning true marks the press as handled, so the platform skips its default back
            // action.
            return true;
        }
        protected override bool OnBackgroundClicked()
        {
            TaskExtensions.WithSync(ModeloApresentacao.VoltarComBackButtonPressAsync(Void.Value));
            return true;
        }

        public GpsPopUpViewModel ModeloApresentacao { get; }

        /// <summary>
        /// This explicit interface member exposes the page's own Title as PresenterHandle.Title.
        /// </summary>
        string PresenterHandle.Title => base.Title;

        public void Dispose()
        {
        }
    }

}
