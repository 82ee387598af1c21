/*
 * Builds the IsoBus Seletor page without the vehicle guide. Because it passes a null guide, its
 * line-type and guide buttons are null. Because it gives no Relatorio content, ExibirRelatorio is
 * null and only configuration, operation and navigation can be shown.
 */
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.EnumTelas;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.ConteudoCentral.ConteudoIsoBus;
using Solribex.Maquina.Controladores;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.AplicativoSprayer
{
    /// <summary>O pulverizador IsoBus: configuração, operação e navegação.</summary>
    public class SeletorPulverizacaoIsoBus : SeletorModeloApresentacaoSprayer
    {
        /// <summary>
        /// The tuple order only sets the order of ConteudosPrincipais. The page opens on
        /// Configuracao because SeletorSprayer's constructor calls Exibir for it.
        /// </summary>
        public SeletorPulverizacaoIsoBus(ControladorPulverizador controlador, ConteudoCentralConfiguracaoIsoBusViewModel configuracao,
                                         ConteudoCentralOperacaoIsoBusViewModel operacao,
                                         ConteudoCentralNavegacaoIsoBusViewModel navegacao)
            : base(controlador, null, (EnumTiposDeTelas.Configuracao, configuracao), (EnumTiposDeTelas.Operacao, operacao),
                   (EnumTiposDeTelas.Navegacao, navegacao))
        {
        }
    }
}
