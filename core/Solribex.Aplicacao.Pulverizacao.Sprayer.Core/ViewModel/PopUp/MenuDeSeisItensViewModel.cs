/*
 * Base for the six-item node menus. Every item runs the same action: it pushes a fresh
 * ConfiguracaoDeInstalacao screen and closes this popup. Every item also writes the single
 * EstadoInformacao property. The Rover, RTK and Piloto subclasses only forward their factory to
 * the protected constructor, so their items behave identically.
 */
using PropertyChanged;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.Estados;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.Configuracao;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.PopUp
{
    /// <summary>Os menus de nodo de seis itens (Rover, RTK, Piloto): um estado para todos os itens; cada item abre ConfiguracaoDeInstalacao (como o menu de contexto do nodo).</summary>
    [AddINotifyPropertyChangedInterface]
    public abstract class MenuDeSeisItensViewModel : ModeloApresentacaoPopUp<Void>
    {
        /// <summary>
        /// Six separate commands are still created, one per button. Because each goes through the
        /// shared UILivre flag, only the first press among all six runs until its pushed task ends.
        /// </summary>
        protected MenuDeSeisItensViewModel(Factory<PresenterBase<ConfiguracaoDeInstalacaoViewModel, Void, Void>> fabricaConfiguracaoDeInstalacao)
        {
            BtnItem1 = CriarComando(estado => EstadoInformacao = estado, () => AbrirAsync(fabricaConfiguracaoDeInstalacao));
            BtnItem2 = CriarComando(estado => EstadoInformacao = estado, () => AbrirAsync(fabricaConfiguracaoDeInstalacao));
            BtnItem3 = CriarComando(estado => EstadoInformacao = estado, () => AbrirAsync(fabricaConfiguracaoDeInstalacao));
            BtnItem4 = CriarComando(estado => EstadoInformacao = estado, () => AbrirAsync(fabricaConfiguracaoDeInstalacao));
            BtnItem5 = CriarComando(estado => EstadoInformacao = estado, () => AbrirAsync(fabricaConfiguracaoDeInstalacao));
            BtnItem6 = CriarComando(estado => EstadoInformacao = estado, () => AbrirAsync(fabricaConfiguracaoDeInstalacao));
        }

        /// <summary>O estado dos seis itens (um só para todos).</summary>
        public EstadosDoBotao EstadoInformacao { get; private set; } = EstadosDoBotao.Normal;

        /// <summary>
        /// Pressing BtnItem3, for example, sets EstadoInformacao to Pressionado, the same single
        /// value every item's state reads.
        /// </summary>
        public SynchronizedCommand BtnItem1 { get; }
        public SynchronizedCommand BtnItem2 { get; }
        public SynchronizedCommand BtnItem3 { get; }
        public SynchronizedCommand BtnItem4 { get; }
        public SynchronizedCommand BtnItem5 { get; }
        public SynchronizedCommand BtnItem6 { get; }
    }
}
