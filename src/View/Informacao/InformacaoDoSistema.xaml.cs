/*
 * Shows system information in a Xamarin.Forms page that acts as the presenter for the view model
 * it is given. The view model becomes both the binding context and the presentation model, and the
 * presenter calls RunAsync, Finish and FinishWithError are passed straight to it. A hardware back
 * press notifies the view model before the default navigation runs.
 */
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.Informacao;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.View.Informacao
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class InformacaoDoSistema : ContentPage, PresenterBase<InformacaoDoSistemaViewModel, Void, Void>, PresenterHandle
    {
        public InformacaoDoSistema(InformacaoDoSistemaViewModel viewModel)
        {
            // Set before InitializeComponent so bindings created while the XAML loads already
            // resolve against the view model.
            BindingContext = ModeloApresentacao = viewModel;
            InitializeComponent();
        }

        public InformacaoDoSistemaViewModel ModeloApresentacao { get; }

        /// <summary>
        /// The explicit interface member exposes the page's own Title through the handle.
        /// </summary>
        string PresenterHandle.Title => base.Title;

        public void Dispose()
        {
            
        }
        protected override bool OnBackButtonPressed()
        {
            // The view model hears of the back press first; the base result is then returned
            // unchanged, so default navigation still decides whether the page closes.
            ModeloApresentacao.TaskBtnVoltar();
            return base.OnBackButtonPressed();
        }

        public System.Threading.Tasks.Task<Void> RunAsync(Void input, PresentationExecutionContext context, System.Threading.CancellationToken cancellationToken = default)
        {
            return ModeloApresentacao.RunAsync(input, context, cancellationToken);
        }

        public System.Threading.Tasks.Task<bool> Finish(Void result)
        {
            return ModeloApresentacao.Finish(result);
        }

        public System.Threading.Tasks.Task<bool> FinishWithError(System.Exception exception)
        {
            return ModeloApresentacao.FinishWithError(exception);
        }
    }
}
