using System.Threading.Tasks;
using PropertyChanged;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.Estados;
using Solribex.Presentation.View;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.PopUp
{
    /// <summary>O menu do nodo "RTK" (correção RTK e rádio) na configuração: seis itens.</summary>
    [AddINotifyPropertyChangedInterface]
    public class RTKPopUpViewModel : ModeloApresentacaoPopUp<Void>
    {
        public RTKPopUpViewModel()
        {
            // TODO(issue 6): os seis itens abrem ConfiguracaoDeInstalacao (como o menu de contexto do nodo RTK).
            BtnItem1 = CriarComando(estado => EstadoInformacao = estado, () => Task.CompletedTask);
            BtnItem2 = CriarComando(estado => EstadoInformacao = estado, () => Task.CompletedTask);
            BtnItem3 = CriarComando(estado => EstadoInformacao = estado, () => Task.CompletedTask);
            BtnItem4 = CriarComando(estado => EstadoInformacao = estado, () => Task.CompletedTask);
            BtnItem5 = CriarComando(estado => EstadoInformacao = estado, () => Task.CompletedTask);
            BtnItem6 = CriarComando(estado => EstadoInformacao = estado, () => Task.CompletedTask);
        }

        /// <summary>O estado dos seis itens (um só para todos).</summary>
        public EstadosDoBotao EstadoInformacao { get; private set; } = EstadosDoBotao.Normal;

        public SynchronizedCommand BtnItem1 { get; }
        public SynchronizedCommand BtnItem2 { get; }
        public SynchronizedCommand BtnItem3 { get; }
        public SynchronizedCommand BtnItem4 { get; }
        public SynchronizedCommand BtnItem5 { get; }
        public SynchronizedCommand BtnItem6 { get; }
    }
}
