using System.Threading.Tasks;
using PropertyChanged;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.Estados;
using Solribex.Presentation.View;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.PopUp
{
    /// <summary>Os menus de nodo de seis itens (Rover, RTK, Piloto): um estado para todos os itens.</summary>
    [AddINotifyPropertyChangedInterface]
    public abstract class MenuDeSeisItensViewModel : ModeloApresentacaoPopUp<Void>
    {
        protected MenuDeSeisItensViewModel()
        {
            // TODO(issue 6): os seis itens abrem ConfiguracaoDeInstalacao (como o menu de contexto do nodo).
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
