using System;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Configuracao.Ambiente;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Configuracao.Paleta;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Configuracao.Text.Dicionario.Pt;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Configuracao.Text.Dicionario.Selection;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.Informacao;
using Solribex.Aplicacao.Pulverizacao.Sprayer.View.Lateral;
using Solribex.Presentation.View;
using Solribex.Presentation.View.Layout.XamarinForms.Controls;
using Solribex.Presentation.View.Pagina;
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
        public EnderecoDaEletronica()
        {
            InitializeComponent();
        }

        string PresenterHandle.Title => base.Title;
    }
}
