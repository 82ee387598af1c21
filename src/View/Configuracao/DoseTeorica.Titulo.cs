using System;
using Solribex.Aplicacao.Login.Aplicacao.Login;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.Configuracao;
using Solribex.Mathematics.Infrastructure;
using Solribex.Mathematics.Model;
using Solribex.Presentation.View.Components.XamarinForms;
using Solribex.Presentation.View.UseCase;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.View.Configuracao
{
    public partial class DoseTeorica : PresenterBase<DoseTeoricaViewModel, SessaoUsuario, Void>, LifecycleStep<SessaoUsuario, Void>
    {
        /// <summary>
        /// Explicit implementation of the presenter handle's Title: it forwards the page's own
        /// Title, so callers holding the handle read whatever the page currently shows and cannot
        /// set it through this interface.
        /// </summary>
        string Presentation.View.PresenterHandle.Title { get => this.Title; }
    }
}
