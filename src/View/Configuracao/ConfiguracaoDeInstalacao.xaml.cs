/*
 * Xamarin.Forms page whose view model does the presenter work as well as the data binding.
 * Lifecycle calls (RunAsync, Finish, FinishWithError) go straight to that view model, so the page
 * holds no flow state of its own. A hardware back press first notifies the view model and then
 * falls through to the default page handling.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.Configuracao;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.View.Configuracao
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ConfiguracaoDeInstalacao : ContentPage, PresenterBase<ConfiguracaoDeInstalacaoViewModel, Void, Void>, LifecycleStep<Void, Void>, IDisposable, PresenterHandle
    {
        public ConfiguracaoDeInstalacao(ConfiguracaoDeInstalacaoViewModel configuracaoDeInstalacaoViewModel)
        {
            // The context is set before InitializeComponent, so bindings built while the XAML
            // loads resolve against the view model at once.
            BindingContext = ModeloApresentacao = configuracaoDeInstalacaoViewModel;
            InitializeComponent();
        }

        public ConfiguracaoDeInstalacaoViewModel ModeloApresentacao { get; }

        public void Dispose() { }

        protected override bool OnBackButtonPressed()
        {
            // The view model is told first; the base result still decides whether the back press
            // is consumed.
            ModeloApresentacao.TaskBtnVoltar();
            return base.OnBackButtonPressed();
        }

        public System.Threading.Tasks.Task<Void> RunAsync(Void input, PresentationExecutionContext context, System.Threading.CancellationToken cancellationToken = default)
            => ModeloApresentacao.RunAsync(input, context, cancellationToken);

        public System.Threading.Tasks.Task<bool> Finish(Void result) => ModeloApresentacao.Finish(result);

        public System.Threading.Tasks.Task<bool> FinishWithError(Exception exception) => ModeloApresentacao.FinishWithError(exception);

        /// <summary>
        /// Implemented explicitly so presenter callers read the page's own Title.
        /// </summary>
        string PresenterHandle.Title
        {
            get => base.Title;
        }

    }

}
