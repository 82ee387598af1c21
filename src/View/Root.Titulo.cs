using System;
using Solribex.Aplicacao.Login.Aplicacao.Login;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel;
using Solribex.Presentation.View.UseCase;
using Solribex.Presentation.View.Layout.XamarinForms.Controls;
using Xamarin.Forms;
using Solribex.Presentation.View.Layout.XamarinForms;
using Solribex.Aplicacao.Pulverizacao.Sprayer.TemplateSelector;
using Xamarin.Forms.PlatformConfiguration;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.View
{
  public partial class Root : ContentPage,
    PresenterBase<RootViewModel,(SessaoUsuario SessaoUsuario, bool Simulacao),Void>,
    LifecycleStep<(SessaoUsuario SessaoUsuario, bool Simulacao), Void>
  {
    // Variavel que Implementa a Nova Interface de Obter o Titulo da Page Atual.
    string Solribex.Presentation.View.PresenterHandle.Title => Title;
  }
}
