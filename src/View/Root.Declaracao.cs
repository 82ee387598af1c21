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
    public partial class Root : ContentPage, PresenterBase<RootViewModel, (SessaoUsuario SessaoUsuario, bool Simulacao), Void>, LifecycleStep<(SessaoUsuario SessaoUsuario, bool Simulacao), Void>, IDisposable, PresenterHandle
    {
    }
}
