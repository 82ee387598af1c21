// Stand-in for the maker's presentation components (Seletor): what a Seletor page offers to the Seletor control (its
// bars and the current central content) and the mark of a central content's model.
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace Solribex.Presentation.View.Components.Seletor
{
    /// <summary>O modelo de um conteúdo central que o Seletor mostra.</summary>
    public interface IModeloApresentacaoConteudoPrincipal
    {
    }

    /// <summary>Um item da tela de log do Seletor.</summary>
    public interface IItemLog
    {
    }

    public interface IModeloApresentacaoSeletor : INotifyPropertyChanged
    {
        ModeloApresentacaoBarraStatus BarraStatus { get; }

        /// <summary>A barra da esquerda (grupos de telas).</summary>
        ModeloApresentacaoBarraBotoesInterativos BarraGrupoTelas { get; }

        /// <summary>A barra da direita (botões da tela atual).</summary>
        ModeloApresentacaoBarraBotoesInterativos BarraTelas { get; }

        ObservableCollection<IModeloApresentacaoConteudoPrincipal> ConteudosPrincipais { get; }

        IModeloApresentacaoConteudoPrincipal ConteudoAtual { get; }

        bool BarrasLateraisVisiveis { get; }
    }
}
