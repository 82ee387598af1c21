/*
 * Places a popup page beside a reference element. AtualizarPosicao stores the element and places
 * the popup at once only when the page already has a width; otherwise OnSizeAllocated places it
 * once layout runs, and again after each later resize. PilotoPopUp inherits this behaviour and
 * exposes the page title through PresenterHandle.
 */
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.PopUp;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.View.PopUp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PilotoPopUp : PopUpPosicionavel, PresenterBase<PilotoPopUpViewModel, Void, Void>, LifecycleStep<Void, Void>, System.IDisposable, PresenterHandle
    {
        string PresenterHandle.Title => base.Title;
    }

    public class PopUpPosicionavel : PopupPage
    {
        private VisualElement elementoReferencia;

        public void AtualizarPosicao(VisualElement elementoReferencia)
        {
            this.elementoReferencia = elementoReferencia;
            // Before the first layout Width is not positive, so the position cannot be computed
            // yet and is left to OnSizeAllocated.
            if (Width > 0) PosicionamentoPopUp.Posicionar(this, elementoReferencia); // já aberto (o comando do toque o abriu antes)
        }

        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);

            PosicionamentoPopUp.Posicionar(this, elementoReferencia);
        }
    }
}
