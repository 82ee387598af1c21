/*
 * A Xamarin.Forms popup that passes each presenter operation (run, finish, finish with error) to
 * the view model it is given, which is also its binding context. The hardware back button and taps
 * on the background both go to the view model's back handler. It holds no state of its own beyond
 * that view model.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Threading;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Converters.TypeConverters;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.PopUp;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.View.PopUp
{
	[SuppressMessage("ReSharper", "RedundantExtendsListEntry")]
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class OperacaoTanquePopUp : PopUpPosicionavel, PresenterBase<OperacaoTanquePopUpViewModel, Void, Void>
	{
		public OperacaoTanquePopUp(OperacaoTanquePopUpViewModel operacaoTanquePopUpViewModel)
		{
			// Both are set before InitializeComponent so that XAML bindings find the view model
			// while the controls are built.
			BindingContext = ModeloApresentacao = operacaoTanquePopUpViewModel;
			InitializeComponent();
		}

		string PresenterHandle.Title => base.Title;
		
		public OperacaoTanquePopUpViewModel ModeloApresentacao { get; }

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
			// The handler is asynchronous but this override must return a bool right away, so its
			// task goes through WithSync.
			ModeloApresentacao.VoltarComBackButtonPressAsync(Void.Value).WithSync();

			return true;
		}

		protected override bool OnBackgroundClicked()
		{
			// A tap outside the popup is handled exactly like the back button.
			ModeloApresentacao.VoltarComBackButtonPressAsync(Void.Value).WithSync();

			return true;
		}

		public void Dispose()
		{
			// Nada a fazer
		}
	}
}
