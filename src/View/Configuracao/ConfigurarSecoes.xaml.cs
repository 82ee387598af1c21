/*
 * Hosts a sections-configuration view model in a Xamarin.Forms page and exposes it as a presenter.
 * One view model instance serves as both the XAML binding source and the target that the run and
 * finish calls are forwarded to. The page adds no logic of its own apart from notifying the view
 * model when the hardware back button is pressed.
 */
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.Configuracao;
using Solribex.Presentation.View.UseCase;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System;
using System.Threading;
using System.Threading.Tasks;
using Solribex.Presentation.View;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.View.Configuracao
{
    [XamlCompilation(XamlCompilationOptions.Compile)]

    public partial class ConfigurarSecoes : ContentPage, PresenterBase<ConfigurarSecoesViewModel, Void, Void>
    {
        public ConfigurarSecoes(ConfigurarSecoesViewModel configurarSecoesViewModel)
        {
            // Assigned before InitializeComponent so bindings created while the XAML loads already
            // use the view model as their source.
            BindingContext = ModeloApresentacao = configurarSecoesViewModel;
            InitializeComponent();
        }

        public ConfigurarSecoesViewModel ModeloApresentacao { get; }

        public void Dispose() { }

        protected override bool OnBackButtonPressed()
        {
            // The view model is notified first, then the base result is returned, so default back
            // navigation still applies.
            this.ModeloApresentacao.TaskBtnVoltar();
            return base.OnBackButtonPressed();
        }

        public Task<Void> RunAsync(Void input, PresentationExecutionContext context, CancellationToken cancellationToken = default)
            => ModeloApresentacao.RunAsync(input, context, cancellationToken);

        /// <summary>
        /// The bool from the view model is passed back unchanged.
        /// </summary>
        public Task<bool> Finish(Void result)
            => ModeloApresentacao.Finish(result);

        public Task<bool> FinishWithError(Exception exception)
            => ModeloApresentacao.FinishWithError(exception);
    }
}
