using Solribex.Aplicacao.Login.Aplicacao.Login;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel;
using Solribex.Core.Presentation;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;
using Xamarin.Forms;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.View
{
    public partial class Root : ContentPage,
        PresenterBase<RootViewModel, (SessaoUsuario, bool), Void>,
        LifecycleStep<(SessaoUsuario, bool), Void>,
        System.IDisposable,
        PresenterHandle
    {
    }
}
