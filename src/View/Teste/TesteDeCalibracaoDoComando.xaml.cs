/*
 * Hosts the calibration-test screen as a Xamarin.Forms page that binds its XAML to a view model
 * and passes the presenter contract's run, finish and error calls straight through to it.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.Teste;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.View.Teste
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TesteDeCalibracaoDoComando : ContentPage, Presentation.View.UseCase.PresenterBase<TesteDeCalibracaoDoComandoViewModel, Void, Void>
    {
        public TesteDeCalibracaoDoComando(TesteDeCalibracaoDoComandoViewModel viewModel)
        {
            // The view model is stored before BindingContext is set and InitializeComponent runs,
            // so bindings resolve against it as soon as the XAML loads.
            ModeloApresentacao = viewModel;
            BindingContext = ModeloApresentacao;
            InitializeComponent();
        }

        public TesteDeCalibracaoDoComandoViewModel ModeloApresentacao { get; }

        public void Dispose()
        {
            
        }

        protected override bool OnBackButtonPressed()
        {
            // The view model is told about the back press first, and the base handler's result is
            // then returned, so default back handling still applies.
            ModeloApresentacao.TaskBtnVoltar();
            return base.OnBackButtonPressed();
        }
        /// <summary>
        /// The presenter's title is the page's own Title.
        /// </summary>
        string Presentation.View.PresenterHandle.Title => base.Title;
        public Task<Void> RunAsync(Void input, Presentation.View.PresentationExecutionContext context, CancellationToken cancellationToken = default)
            => ModeloApresentacao.RunAsync(input, context, cancellationToken);
        public Task<bool> Finish(Void result) => ModeloApresentacao.Finish(result);
        public Task<bool> FinishWithError(Exception exception) => ModeloApresentacao.FinishWithError(exception);
    }
}
