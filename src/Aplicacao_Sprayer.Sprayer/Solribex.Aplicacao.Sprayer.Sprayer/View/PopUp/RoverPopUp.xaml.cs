using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.PopUp;
using Solribex.Presentation.View.UseCase;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.View.PopUp
{
	
	public partial class RoverPopUp : PopUpPosicionavel, PresenterBase<RoverPopUpViewModel, Void, Void>
    {

    }
}
