/*
 * Exposes the page's Xamarin.Forms title through the presenter interface, so presenter code reads
 * the value the page shows.
 */
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.Configuracao;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;
using Xamarin.Forms;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.View.Configuracao
{
    public partial class LarguraDasSecoes : ContentPage, PresenterBase<LarguraDasSecoesViewModel, Void, Void>
    {
        string PresenterHandle.Title
        {
            // Read-only here; the title is set on the page itself.
            get => base.Title;
        }
    }
}
