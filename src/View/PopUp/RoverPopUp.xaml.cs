/*
 * Pop-up presenter that hands its work to a RoverPopUpViewModel. The constructor binds the view to
 * that model, and RunAsync, Finish and FinishWithError pass through to it unchanged. Both the back
 * button and a tap outside the pop-up go to the same view model return method.
 */
using System;
using System.Threading;
using Solribex.Presentation.View;
using Solribex.Presentation.View.Layout.XamarinForms;
using Solribex.Presentation.View.UseCase;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Forms.Internals;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.PopUp;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Pages;


namespace Solribex.Aplicacao.Pulverizacao.Sprayer.View.PopUp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class RoverPopUp : PopUpPosicionavel, PresenterBase<RoverPopUpViewModel, Void, Void>
	{
		public RoverPopUp (RoverPopUpViewModel roverPopUpViewModel)
		{
            ModeloApresentacao = roverPopUpViewModel;
			InitializeComponent();

            // After InitializeComponent the view model also becomes the BindingContext, so the
            // XAML bindings resolve against it.
            this.BindingContext = this.ModeloApresentacao = roverPopUpViewModel;
        }

        public RoverPopUpViewModel ModeloApresentacao { get; }

        public Task<Void> RunAsync(Void input, PresentationExecutionContext context, CancellationToken cancellationToken = default)
            => ModeloApresentacao.RunAsync(input, context, cancellationToken);

        public Task<bool> Finish(Void result)
            => ModeloApresentacao.Finish(result);

        public Task<bool> FinishWithError(Exception exception)
            => ModeloApresentacao.FinishWithError(exception);

        protected override bool OnBackButtonPressed()
        {
            // Returning true marks the back press as handled, so leaving the pop-up is left to the
            // view model.
            ModeloApresentacao.VoltarComBackButtonPressAsync(Void.Value).WithSync();
            return true;
        }

        protected override bool OnBackgroundClicked()
        {
            // Same return path as the hardware back button.
            ModeloApresentacao.VoltarComBackButtonPressAsync(Void.Value).WithSync();

            return true;
        }

        public void Dispose()
        { }
    }
}
