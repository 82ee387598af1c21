using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.Informacao;
using Solribex.Presentation.View.UseCase;
using Xamarin.Forms;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.View.Informacao
{
    public partial class EnderecoDaEletronica : ContentPage, PresenterBase<EnderecoDaEletronicaViewModel, Void, Void> {
  }
}
