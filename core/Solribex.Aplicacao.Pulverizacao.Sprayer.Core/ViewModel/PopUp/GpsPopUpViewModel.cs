/*
 * Shows the GPS node menu with one button. It pushes a new GPS information screen through
 * AbrirAsync and closes this popup, while EstadoInformacao reads Pressionado until the pushed task
 * completes.
 */
using PropertyChanged;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.Estados;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.Informacao;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.PopUp
{
    /// <summary>O menu do nodo "GPS" na configuração: informação do GPS.</summary>
    [AddINotifyPropertyChangedInterface]
    public class GpsPopUpViewModel : ModeloApresentacaoPopUp<Void>
    {
        public GpsPopUpViewModel(Factory<PresenterBase<InformacaoDoGpsViewModel, Void, Void>> fabricaInformacaoDoGps)
        {
            BtnInformacaoDoGps = CriarComando(estado => EstadoInformacao = estado, () => AbrirAsync(fabricaInformacaoDoGps));
        }

        /// <summary>
        /// Set back to Normal in a finally block, even when the push fails.
        /// </summary>
        public EstadosDoBotao EstadoInformacao { get; private set; } = EstadosDoBotao.Normal;

        public SynchronizedCommand BtnInformacaoDoGps { get; }
    }
}
