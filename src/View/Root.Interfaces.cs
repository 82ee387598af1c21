using Solribex.Aplicacao.Login.Aplicacao.Login;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;
using Xamarin.Forms;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.View
{
    public partial class Root : ContentPage,
        PresenterBase<RootViewModel, (SessaoUsuario SessaoUsuario, bool Simulacao), Void>,
        LifecycleStep<(SessaoUsuario SessaoUsuario, bool Simulacao), Void>,
        System.IDisposable,
        PresenterHandle
    {
    }
}
