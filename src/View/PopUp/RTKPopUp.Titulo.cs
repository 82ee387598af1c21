/*
 * Completes the partial popup class by exposing its inherited title through the presenter handle
 * interface.
 */
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.PopUp;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.View.PopUp
{
    public partial class RTKPopUp : PopUpPosicionavel, PresenterBase<RTKPopUpViewModel, Void, Void>, PresenterHandle
    {
        /// <summary>
        /// Explicit implementation, so callers holding a PresenterHandle read the base popup's
        /// Title without adding a public member.
        /// </summary>
        string PresenterHandle.Title => base.Title;
    }
}
