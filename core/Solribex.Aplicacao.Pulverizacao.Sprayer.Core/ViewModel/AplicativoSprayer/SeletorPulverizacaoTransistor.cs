/*
 * Builds the Transistor Seletor page without the guide. With a null guide, the line-type and guide
 * buttons are null, and with no Relatorio content, ExibirRelatorio is null.
 */
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.EnumTelas;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.ConteudoCentral.ConteudoTransistor;
using Solribex.Maquina.Controladores;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.AplicativoSprayer
{
    /// <summary>O pulverizador Transistor: configuração, operação e navegação.</summary>
    public class SeletorPulverizacaoTransistor : SeletorModeloApresentacaoSprayer
    {
        /// <summary>
        /// The page opens on Configuracao, which SeletorSprayer's constructor shows first.
        /// </summary>
        public SeletorPulverizacaoTransistor(ControladorPulverizador controlador, ConteudoCentralConfiguracaoTransistorViewModel configuracao,
                                             ConteudoCentralOperacaoTransistorViewModel operacao, ConteudoCentralNavegacaoTransistorViewModel navegacao)
            : base(controlador, null, (EnumTiposDeTelas.Configuracao, configuracao), (EnumTiposDeTelas.Operacao, operacao),
                   (EnumTiposDeTelas.Navegacao, navegacao))
        {
        }
    }
}
