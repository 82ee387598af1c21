// Stand-in for the maker's presentation components (Application): the models of the operation summary (lines of
// image, value and unit) and of an index against its goal (worked area, yield).
using System.Collections.ObjectModel;
using PropertyChanged;

namespace Solribex.Presentation.View.Components.Application
{
    public interface IModeloApresentacaoDadoResumoOperacao
    {
        string Imagem { get; }

        string Valor { get; set; }

        string UnidadeMedida { get; }
    }

    public interface IModeloApresentacaoResumoOperacao
    {
        ObservableCollection<IModeloApresentacaoDadoResumoOperacao> Dados { get; }
    }

    [AddINotifyPropertyChangedInterface]
    public class ModeloApresentacaoDadoResumoOperacao : IModeloApresentacaoDadoResumoOperacao
    {
        public ModeloApresentacaoDadoResumoOperacao(string imagem, string valor, string unidadeMedida)
        {
            Imagem = imagem;
            Valor = valor;
            UnidadeMedida = unidadeMedida;
        }

        public string Imagem { get; }

        public string Valor { get; set; }

        public string UnidadeMedida { get; }
    }

    public class ModeloApresentacaoResumoOperacao : IModeloApresentacaoResumoOperacao
    {
        public ModeloApresentacaoResumoOperacao(ObservableCollection<IModeloApresentacaoDadoResumoOperacao> dados)
        {
            Dados = dados;
        }

        public ObservableCollection<IModeloApresentacaoDadoResumoOperacao> Dados { get; }
    }

    /// <summary>Um índice e sua meta: o ícone da meta segue onde o valor está (ok, alerta ou inaceitável).</summary>
    [AddINotifyPropertyChangedInterface]
    public class ModeloApresentacaoDadoIndiceMetaOperacao
    {
        public ModeloApresentacaoDadoIndiceMetaOperacao(string icone, double valorIndice, string unidadeMedidaIndice, double valorMeta,
                                                         double valorMetaOk, double valorMetaAlerta, string iconeMetaOk,
                                                         string iconeMetaAlerta, string iconeMetaInaceitavel)
        {
            Icone = icone;
            ValorIndice = valorIndice;
            UnidadeMedidaIndice = unidadeMedidaIndice;
            ValorMeta = valorMeta;
            ValorMetaOk = valorMetaOk;
            ValorMetaAlerta = valorMetaAlerta;
            IconeMetaOk = iconeMetaOk;
            IconeMetaAlerta = iconeMetaAlerta;
            IconeMetaInaceitavel = iconeMetaInaceitavel;
        }

        public string Icone { get; }

        public double ValorIndice { get; set; }

        public string UnidadeMedidaIndice { get; }

        public double ValorMeta { get; set; }

        /// <summary>A partir deste valor o índice está ok.</summary>
        public double ValorMetaOk { get; set; }

        /// <summary>A partir deste valor (e abaixo do ok) o índice está em alerta.</summary>
        public double ValorMetaAlerta { get; set; }

        public string IconeMetaOk { get; }

        public string IconeMetaAlerta { get; }

        public string IconeMetaInaceitavel { get; }

        public string IconeMeta => ValorIndice >= ValorMetaOk ? IconeMetaOk : ValorIndice >= ValorMetaAlerta ? IconeMetaAlerta : IconeMetaInaceitavel;
    }

    [AddINotifyPropertyChangedInterface]
    public class ModeloApresentacaoIndiceMetaOperacao
    {
        public ModeloApresentacaoIndiceMetaOperacao(string titulo, ModeloApresentacaoDadoIndiceMetaOperacao dado)
        {
            Titulo = titulo;
            Dado = dado;
        }

        public string Titulo { get; }

        public ModeloApresentacaoDadoIndiceMetaOperacao Dado { get; }
    }
}
