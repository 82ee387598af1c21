/*
 * A Xamarin.Forms page that uses ConfiguracaoDeEnderecoDoComandoViewModel as its binding context
 * and forwards its presenter calls to it. RunAsync, Finish and FinishWithError each return the
 * view model's task unchanged, so the view model controls the page's run and its result.
 */
using System;
using System.Threading.Tasks;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.Configuracao;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Traducao;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.View.Configuracao
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ConfiguracaoDeEnderecoDoComando : ContentPage, PresenterBase<ConfiguracaoDeEnderecoDoComandoViewModel, Void, Void>
    {
        public ConfiguracaoDeEnderecoDoComando(ConfiguracaoDeEnderecoDoComandoViewModel configuracaoDeEnderecoDoComandoViewModel)
        {
            // This is set before InitializeComponent so the bindings built from the XAML resolve
            // against this view model.
            this.BindingContext = this.ModeloApresentacao = configuracaoDeEnderecoDoComandoViewModel;
            InitializeComponent();
        }
        public ConfiguracaoDeEnderecoDoComandoViewModel ModeloApresentacao { get; }

        public void Dispose()
        {
        }
        protected override bool OnBackButtonPressed()
        {
            // The view model is told first; the base class's return value still decides whether
            // the press is treated as handled.
            ModeloApresentacao.TaskBtnVoltar();
            return base.OnBackButtonPressed();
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
    }
}
