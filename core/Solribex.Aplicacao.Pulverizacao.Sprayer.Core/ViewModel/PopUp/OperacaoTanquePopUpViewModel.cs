/*
 * Shows the operation screen's tank menu with one button. It pushes a new EncherTanque screen,
 * finishes this popup and keeps EstadoEncher at Pressionado while the pushed task runs.
 */
using System.Threading.Tasks;
using PropertyChanged;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.Estados;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.Configuracao;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.PopUp
{
    /// <summary>O menu do tanque na tela de operação: encher o tanque.</summary>
    [AddINotifyPropertyChangedInterface]
    public class OperacaoTanquePopUpViewModel : ModeloApresentacaoPopUp<Void>
    {
        public OperacaoTanquePopUpViewModel(Factory<PresenterBase<EncherTanqueViewModel, Void, Void>> fabricaEncherTanque)
        {
            // A second press while this runs is dropped by the base UILivre check.
            BtnEncherTanque = CriarComando(estado => EstadoEncher = estado, () => AbrirAsync(fabricaEncherTanque));
        }

        public EstadosDoBotao EstadoEncher { get; private set; } = EstadosDoBotao.Normal;

        public SynchronizedCommand BtnEncherTanque { get; }
    }
}
