/*
 * Builds the IsoBus Seletor page with the vehicle guide. The guide is non-null, so the four
 * line-type buttons exist, and each runs the guide's ComandoSelecionarTipoDeLinha with its own
 * TipoLinhaGuia.
 */
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.EnumTelas;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.ConteudoCentral.ConteudoIsoBus;
using Solribex.Maquina.Controladores;
using Solribex.Maquina.Controladores.ModeloApresentacao;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.AplicativoSprayer
{
    /// <summary>O pulverizador IsoBus com o guia do veículo: configuração, operação e navegação.</summary>
    public class SeletorPulverizacaoIsoBusVeiculoGuia : SeletorModeloApresentacaoSprayer
    {
        /// <summary>
        /// This takes the same three IsoBus content types as the page without the guide, so both
        /// pages are given the singletons registered in the container builder.
        /// </summary>
        public SeletorPulverizacaoIsoBusVeiculoGuia(ControladorPulverizador controlador, ModeloAplicacaoControladorVeiculoGuia guia,
                                                    ConteudoCentralConfiguracaoIsoBusViewModel configuracao, ConteudoCentralOperacaoIsoBusViewModel operacao,
                                                    ConteudoCentralNavegacaoIsoBusViewModel navegacao)
            : base(controlador, guia, (EnumTiposDeTelas.Configuracao, configuracao), (EnumTiposDeTelas.Operacao, operacao),
                   (EnumTiposDeTelas.Navegacao, navegacao))
        {
        }
    }
}
