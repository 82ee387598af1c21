/*
 * A Xamarin.Forms page that uses one view model as both its binding context and its presenter
 * logic. RunAsync, Finish and FinishWithError pass straight through to that view model. The
 * hardware back button runs the view model's TaskBtnVoltar first. A tap hands a XAML frame to the
 * warning popup's AtualizarPosicao.
 */
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.Configuracao;
using Solribex.Aplicacao.Pulverizacao.Sprayer.View.PopUp;
using Solribex.Presentation.View;
using Solribex.Presentation.View.Layout.XamarinForms.Controls;
using Solribex.Presentation.View.UseCase;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.View.Configuracao
{
    public partial class ConfigurarBotoeiraDeTrabalho : ContentPage, PresenterBase<ConfigurarBotoeiraDeTrabalhoViewModel, Void, Void>
    {
        public ConfigurarBotoeiraDeTrabalho(ConfigurarBotoeiraDeTrabalhoViewModel configurarBotoeiraDeTrabalhoViewModel)
        {
            // One instance serves both the XAML bindings and the delegating members below.
            BindingContext = ModeloApresentacao = configurarBotoeiraDeTrabalhoViewModel;
            InitializeComponent();
        }
        public ConfigurarBotoeiraDeTrabalhoViewModel ModeloApresentacao { get; }
        public void Dispose()
        {
        }

        protected override bool OnBackButtonPressed()
        {
            ModeloApresentacao.TaskBtnVoltar();
            // The view model call has already run by now; the base return value still decides
            // whether the page handles the back press.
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
        /// <summary>
        /// Explicit interface member that reports the page's own Title to PresenterHandle.
        /// </summary>
        string PresenterHandle.Title => base.Title;


        /// <summary>
        /// The cast throws InvalidCastException if AvisoInverterLeituraDoSensorPopUp is not a
        /// PopUpPosicionavel.
        /// </summary>
        private void TapGestureRecognizer_Tapped(object sender, System.EventArgs e)
        {
            ((PopUpPosicionavel)ModeloApresentacao.AvisoInverterLeituraDoSensorPopUp).AtualizarPosicao(FrameAvisoInverterLeituraDoSensorPopUp);
        }
    }
}
