using System.Threading.Tasks;
using PropertyChanged;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.Estados;
using Solribex.Presentation.View;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.PopUp
{
    /// <summary>O menu do tanque na tela de operação: encher o tanque.</summary>
    [AddINotifyPropertyChangedInterface]
    public class OperacaoTanquePopUpViewModel : ModeloApresentacaoPopUp<Void>
    {
        public OperacaoTanquePopUpViewModel()
        {
            // TODO(issue 5): abrir EncherTanque.
            BtnEncherTanque = CriarComando(estado => EstadoEncher = estado, () => Task.CompletedTask);
        }

        public EstadosDoBotao EstadoEncher { get; private set; } = EstadosDoBotao.Normal;

        public SynchronizedCommand BtnEncherTanque { get; }
    }
}
