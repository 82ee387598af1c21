using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.EnumTelas;
using Solribex.Maquina.Controladores;
using Solribex.Maquina.Controladores.ModeloApresentacao;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.ModuloSprayer;
using Solribex.Presentation.View.Components.Seletor;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.AplicativoSprayer
{
    /// <summary>
    /// A base dos modelos das páginas Seletor que não são do ModuloSprayer com guia (Transistor e Ponte H com guia derivam
    /// dos modelos do controlador): roda com a sessão aberta no controlador e mostra os conteúdos dados.
    /// </summary>
    public abstract class SeletorModeloApresentacaoSprayer : ConfiguracaoSprayer, ISeletorModeloApresentacaoSprayer
    {
        protected SeletorModeloApresentacaoSprayer(ControladorPulverizador controlador, ModeloAplicacaoControladorVeiculoGuia guia,
                                                   params (EnumTiposDeTelas, IModeloApresentacaoConteudoPrincipal)[] conteudos)
            : base(controlador)
        {
            Seletor = new SeletorSprayer(this, guia, OnPropertyChanged, conteudos);
        }

        public SeletorSprayer Seletor { get; }

        public IModeloApresentacaoConteudoPrincipal ConteudoAtual => Seletor.ConteudoAtual;
    }
}
