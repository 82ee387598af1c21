/*
 * Second part of the RoverPopUp pop-up, holding a parameterless constructor that only builds the
 * XAML tree, and the PresenterHandle title taken from the page's own Title.
 */
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.PopUp;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.View.PopUp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RoverPopUp : PopUpPosicionavel, PresenterBase<RoverPopUpViewModel, Void, Void>
    {
        string PresenterHandle.Title => base.Title;

        public RoverPopUp()
        {
            InitializeComponent();
        }

    }
}
