/*
 * Page that shows its view model and hands its presenter calls to it. The constructor sets the
 * view model as binding context before building the XAML, and RunAsync, Finish and FinishWithError
 * pass straight through to it.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Conversor;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.Configuracao;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;
using Xamarin.Forms.Xaml;
using Xamarin.Forms;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.View.Configuracao {
	[XamlFilePath("View\\Configuracao\\LarguraDasSecoes.xaml")]
	public partial class LarguraDasSecoes : ContentPage, PresenterBase<LarguraDasSecoesViewModel, Void, Void> {
		public LarguraDasSecoesViewModel ModeloApresentacao { get; }

		public LarguraDasSecoes(LarguraDasSecoesViewModel viewModel) {
			// Setting BindingContext before InitializeComponent lets the XAML bindings resolve
			// against the view model as soon as they are created.
			BindingContext = ModeloApresentacao = viewModel;
			this.InitializeComponent();			
		}

		/// <summary>
		/// The page holds nothing that needs releasing.
		/// </summary>
		public void Dispose() { }

		public Task<Void> RunAsync(Void input, PresentationExecutionContext context, CancellationToken cancellationToken = default(CancellationToken)) {
			return ModeloApresentacao.RunAsync(input, context, cancellationToken);
		}

		protected override bool OnBackButtonPressed() {
			// The view model's back handler runs first, and the base call's result then decides
			// whether the back press is consumed.
			ModeloApresentacao.TaskBtnVoltar();
			return base.OnBackButtonPressed();
		}


		public Task<bool> Finish(Void result) => ModeloApresentacao.Finish(result);
		public Task<bool> FinishWithError(Exception exception) => ModeloApresentacao.FinishWithError(exception);
	}
}
