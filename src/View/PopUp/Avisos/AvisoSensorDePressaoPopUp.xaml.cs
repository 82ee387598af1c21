/*
 * A popup page that hands every presenter call (run, finish, finish with error) to its view model.
 * Back-button presses and background taps go to the same view-model handler. The page suppresses
 * the plugin's default dismissal, so closing is left to the view model.
 */
using Rg.Plugins.Popup.Pages;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;
using Solribex.Aplicacao.Login.Aplicacao;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.PopUp.Avisos;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.View.PopUp.Avisos
{
	public partial class AvisoSensorDePressaoPopUp : PopupPage, PresenterBase<AvisoSensorDePressaoPopUpViewModel, Void, Void>
	{
		public AvisoSensorDePressaoPopUp (AvisoSensorDePressaoPopUpViewModel avisoSensorDePressaoPopUpViewModel)
		{	
			// The view model is set as BindingContext before InitializeComponent, so bindings
			// built while the XAML loads resolve against it.
			BindingContext = ModeloApresentacao = avisoSensorDePressaoPopUpViewModel;
			InitializeComponent ();
		}
		
		public AvisoSensorDePressaoPopUpViewModel ModeloApresentacao { get; }
		
		public void Dispose()
		{
			
		}
		
		public System.Threading.Tasks.Task<Void> RunAsync(Void input, PresentationExecutionContext context, System.Threading.CancellationToken cancellationToken = default)
		{
			return ModeloApresentacao.RunAsync(input, context, cancellationToken);
		}
		
		public System.Threading.Tasks.Task<bool> Finish (Void result)
		{
			return  ModeloApresentacao.Finish(result);
		}
		
		public System.Threading.Tasks.Task<bool> FinishWithError (System.Exception exception)
		{
			return ModeloApresentacao.FinishWithError(exception);
		}

		protected override bool OnBackButtonPressed()
		{
			ModeloApresentacao.VoltarComBackButtonPressAsync(Void.Value).WithSync();
			// Returning true marks the press as handled, so the popup plugin does not dismiss the
			// page itself.
			return true;
		}
		
		protected override bool OnBackgroundClicked()
		{
			// A tap outside the popup goes through the same back path.
			ModeloApresentacao.VoltarComBackButtonPressAsync(Void.Value).WithSync();
			return true;
		}
		
		string PresenterHandle.Title => base.Title;
	}
}
