/*
 * Shows a positionable warning popup whose behavior lives in its view model, which is also its
 * binding context. Running, finishing and failing are forwarded to that view model. A caller hands
 * over a reference frame through AtualizarPosicao, and each size allocation repositions the popup
 * against it. Back button presses and background taps both go to the view model's back handler.
 */
using System;
using System.Threading.Tasks;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.PopUp.Avisos;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.View.PopUp.Avisos
{
    [XamlFilePath("View\\PopUp\\Avisos\\AvisoInverterLeituraDoSensorPopUp.xaml")]
    public partial class AvisoInverterLeituraDoSensorPopUp : PopUpPosicionavel, PresenterBase<AvisoInverterLeituraDoSensorPopUpViewModel, Void, Void>
    {
        private Xamarin.Forms.Frame componenteReferencia;

        public AvisoInverterLeituraDoSensorPopUp(AvisoInverterLeituraDoSensorPopUpViewModel avisoInverterLeituraDoSensorViewModel)
        {
            // The binding context is set before InitializeComponent, so the XAML bindings resolve
            // against the view model as the components are built.
            BindingContext = ModeloApresentacao = avisoInverterLeituraDoSensorViewModel;

            InitializeComponent();
        }

        public AvisoInverterLeituraDoSensorPopUpViewModel ModeloApresentacao { get; }

        string PresenterHandle.Title => base.Title;

        /// <summary>
        /// Only stores the frame; the popup moves at the next size allocation.
        /// </summary>
        public void AtualizarPosicao(Xamarin.Forms.Frame componenteReferencia) => this.componenteReferencia = componenteReferencia;

        public void Dispose()
        { 
        }

        public Task<Void> RunAsync(
            Void input,
            PresentationExecutionContext context,
            System.Threading.CancellationToken cancellationToken = default)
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

        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);

            PosicionamentoPopUp.Posicionar(this, componenteReferencia);
        }

        protected override bool OnBackButtonPressed()
        {
            // Returning true marks the press as handled, so the default back behavior does not
            // run.
            ModeloApresentacao.VoltarComBackButtonPressAsync(Void.Value).WithSync();

            return true;
        }

        protected override bool OnBackgroundClicked()
        {
            // A tap outside the popup is treated the same as the back button.
            ModeloApresentacao.VoltarComBackButtonPressAsync(Void.Value).WithSync();

            return true;
        }
    }
}
