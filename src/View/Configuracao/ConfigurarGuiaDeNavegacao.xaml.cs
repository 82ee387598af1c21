/*
 * A Xamarin.Forms page that binds itself to its view model and hands every presenter call (run,
 * finish, finish with error) and the hardware back button to that model, so the page keeps no
 * logic of its own.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Solribex.Aplicacao.Login.Aplicacao;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.Configuracao;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.View.Configuracao
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ConfigurarGuiaDeNavegacao : ContentPage, PresenterBase<
        ConfigurarGuiaDeNavegacaoViewModel
        , Void, Void>, PresenterHandle
    {
        public ConfigurarGuiaDeNavegacaoViewModel ModeloApresentacao { get; }

        public ConfigurarGuiaDeNavegacao(ConfigurarGuiaDeNavegacaoViewModel configurarGuiaDeNavegacaoViewModel)
        {
            // The same instance serves as binding context and as the model every method below
            // delegates to; assigning it before InitializeComponent lets the XAML bindings find it
            // when they are built.
            BindingContext = ModeloApresentacao = configurarGuiaDeNavegacaoViewModel;
            InitializeComponent();
        }

        #region Métodos de Ciclo de Vida da View

        public void Dispose()
        {
        }

        protected override bool OnBackButtonPressed()
        {
            // The view model's back action runs first, then the base result is returned, so the
            // platform's default back handling still applies.
            ModeloApresentacao.TaskBtnVoltar();
            return base.OnBackButtonPressed();
        }
        #endregion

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
    }
}
