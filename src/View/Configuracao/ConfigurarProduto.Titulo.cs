/*
 * Exposes the page's current title through the PresenterHandle interface by forwarding the page's
 * own Title property.
 */
using System;
using Solribex;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.Configuracao;
using Solribex.Presentation.View.UseCase;
using Solribex.Presentation.View.Components.XamarinForms;
using Solribex.Presentation.View.Layout.XamarinForms;
using Solribex.Presentation.View;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Rg.Plugins.Popup.Pages;
namespace Solribex.Aplicacao.Pulverizacao.Sprayer.View.Configuracao
{
    public partial class ConfigurarProduto : ContentPage, PresenterBase<ConfigurarProdutoViewModel, Void, Void>, LifecycleStep<Void, Void>, IDisposable, PresenterHandle
    {
        /// <summary>
        /// Explicit implementation, so it is reachable only through a PresenterHandle reference; it
        /// reads Title on each access, so later title changes show through.
        /// </summary>
        string PresenterHandle.Title => this.Title;
    }
}
