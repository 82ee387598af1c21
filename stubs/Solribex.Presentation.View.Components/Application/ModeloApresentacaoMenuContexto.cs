// Stand-in for the maker's presentation components (Application): the models of a context menu (a title and items;
// an item runs its command or opens its sub-menu) and of a module button that opens one (its data lines and menu).
using System.Collections.ObjectModel;
using System.Windows.Input;
using PropertyChanged;

namespace Solribex.Presentation.View.Components.Application
{
    public interface IModeloApresentacaoItemMenu
    {
        string Texto { get; }

        string Imagem { get; }

        /// <summary>O comando do item; nulo quando o item abre um sub-menu.</summary>
        ICommand Comando { get; }

        IModeloApresentacaoMenuContexto SubMenu { get; }
    }

    public interface IModeloApresentacaoMenuContexto
    {
        string Titulo { get; }

        string Imagem { get; }

        ObservableCollection<IModeloApresentacaoItemMenu> Itens { get; }
    }

    public interface IModeloApresentacaoDadoBotaoInterativoMenu
    {
        string UnidadeMedida { get; }

        string Imagem { get; }

        string Valor { get; set; }
    }

    public class ModeloApresentacaoItemMenu : IModeloApresentacaoItemMenu
    {
        public ModeloApresentacaoItemMenu(ICommand comando, string texto, string imagem = null)
        {
            Comando = comando;
            Texto = texto;
            Imagem = imagem;
        }

        public ModeloApresentacaoItemMenu(IModeloApresentacaoMenuContexto subMenu, string texto)
        {
            SubMenu = subMenu;
            Texto = texto;
        }

        public string Texto { get; }

        public string Imagem { get; }

        public ICommand Comando { get; }

        public IModeloApresentacaoMenuContexto SubMenu { get; }
    }

    public class ModeloApresentacaoMenuContexto : IModeloApresentacaoMenuContexto
    {
        public ModeloApresentacaoMenuContexto(ObservableCollection<IModeloApresentacaoItemMenu> itens, string titulo, string imagem = null)
        {
            Itens = itens;
            Titulo = titulo;
            Imagem = imagem;
        }

        public string Titulo { get; }

        public string Imagem { get; }

        public ObservableCollection<IModeloApresentacaoItemMenu> Itens { get; }
    }

    /// <summary>Uma linha de dado de um botão de módulo: imagem, valor e unidade (o valor muda com o que se lê).</summary>
    [AddINotifyPropertyChangedInterface]
    public class ModeloApresentacaoDadoBotaoInterativoMenu : IModeloApresentacaoDadoBotaoInterativoMenu
    {
        public ModeloApresentacaoDadoBotaoInterativoMenu(string unidadeMedida, string imagem, string valor)
        {
            UnidadeMedida = unidadeMedida;
            Imagem = imagem;
            Valor = valor;
        }

        public string UnidadeMedida { get; }

        public string Imagem { get; }

        public string Valor { get; set; }
    }

    /// <summary>Um botão de módulo: título, imagem, as linhas de dado e o menu que ele abre.</summary>
    [AddINotifyPropertyChangedInterface]
    public class ModeloApresentacaoBotaoInterativoMenu
    {
        public ModeloApresentacaoBotaoInterativoMenu(ObservableCollection<IModeloApresentacaoDadoBotaoInterativoMenu> dados)
        {
            Dados = dados;
        }

        public ObservableCollection<IModeloApresentacaoDadoBotaoInterativoMenu> Dados { get; }

        public string Titulo { get; set; }

        public string Imagem { get; set; }

        public IModeloApresentacaoMenuContexto MenuContexto { get; set; }
    }
}
