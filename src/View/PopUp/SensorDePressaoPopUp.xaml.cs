/*
 * Presents a pressure-sensor view model as a popup page and forwards its presenter lifecycle (run,
 * finish, finish with error) to that view model. The hardware back button and background taps both
 * go to the view model's back handler.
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
    public partial class SensorDePressaoPopUp : PopUpPosicionavel, PresenterBase<SensorDePressaoPopUpViewModel, Void, Void>, LifecycleStep<Void, Void>, IDisposable, PresenterHandle
    {
        public SensorDePressaoPopUp(SensorDePressaoPopUpViewModel sensorDePressaoPopUpViewModel)
        {
            // The view model becomes the binding context before InitializeComponent, so the XAML
            // bindings resolve against it as the page is built.
            this.BindingContext = ModeloApresentacao = sensorDePressaoPopUpViewModel;

            InitializeComponent();
        }

        public SensorDePressaoPopUpViewModel ModeloApresentacao { get; }

        /// <summary>
        /// Explicit interface member that exposes the page's own Title through PresenterHandle.
        /// </summary>
        string PresenterHandle.Title => Title;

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

        protected override bool OnBackButtonPressed()
        {
            ModeloApresentacao.VoltarComBackButtonPressAsync(Void.Value).WithSync();

            // Returning true marks the back press as handled by this page.
            return true;
        }

        protected override bool OnBackgroundClicked()
        {
            // A background tap takes the same back path as the hardware back button.
            ModeloApresentacao.VoltarComBackButtonPressAsync(Void.Value).WithSync();

            return true;
        }

        public void Dispose()
        {
        }
    }
}
