using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Solribex;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel;
using Solribex.Aplicacao.Login.Aplicacao;
using Solribex.Aplicacao.Login.Aplicacao.Login;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.View
{
    public partial class Root : ContentPage, PresenterBase<RootViewModel, (SessaoUsuario usuarioLogado, bool isCadastrado), Void>, LifecycleStep<(SessaoUsuario usuarioLogado, bool isCadastrado), Void>, IDisposable, PresenterHandle
    {
    }
}
