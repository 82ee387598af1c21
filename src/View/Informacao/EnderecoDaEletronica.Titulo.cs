/*
 * Declares the EnderecoDaEletronica page as a presenter and reports the page's own Title as the
 * presenter handle's title.
 */
using System;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.Informacao;
using Solribex.Presentation.View;
using Solribex.Presentation.View.Layout.XamarinForms.Controls;
using Solribex.Presentation.View.UseCase;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.View.Informacao
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EnderecoDaEletronica : ContentPage,
        PresenterBase<EnderecoDaEletronicaViewModel, Void, Void>,
        PresenterHandle
    {
        /// <summary>
        /// This is an explicit implementation, so it is reached only through a PresenterHandle
        /// reference; it reads the Xamarin.Forms Page.Title, so the handle follows any change to
        /// that property.
        /// </summary>
        string PresenterHandle.Title => base.Title;
    }
}
