/*
 * Xamarin.Forms page for the pressure sensor settings that also acts as the presenter for its view
 * model, passing the run, finish and error calls straight to it.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.Configuracao;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel;
using Xamarin.Forms.Xaml;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Conversor;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.View.Configuracao
{
    [XamlFilePath("View\\Configuracao\\ConfiguracaoSensorPressao.xaml")]
    public partial class ConfiguracaoSensorPressao : Xamarin.Forms.ContentPage, PresenterBase<ConfiguracaoSensorPressaoViewModel, Void, Void>
    {
        public ConfiguracaoSensorPressao(ConfiguracaoSensorPressaoViewModel configuracaoSensorPressaoViewModel)
        {
                // The view model is set as BindingContext before InitializeComponent, so XAML
                // bindings resolve against it as the markup loads.
                BindingContext = ModeloApresentacao = configuracaoSensorPressaoViewModel;
              InitializeComponent ();
        }
        
        public ConfiguracaoSensorPressaoViewModel ModeloApresentacao { get; }

        public void Dispose()
        {
            
        }

        protected override bool OnBackButtonPressed()
        {
            // The view model's back handler runs first; the base result still decides whether
            // navigation proceeds.
            ModeloApresentacao.TaskBtnVoltar();
            return base.OnBackButtonPressed();
        }

        public Task<Void> RunAsync(Void input, PresentationExecutionContext context, CancellationToken cancellationToken = default)
        {
            // Input, context and token are passed unchanged, so this task completes when the view
            // model's does.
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

        /// <summary>
        /// Supplies the page's own Title as the presenter handle's title.
        /// </summary>
        string PresenterHandle.Title => Title;
    }
}
