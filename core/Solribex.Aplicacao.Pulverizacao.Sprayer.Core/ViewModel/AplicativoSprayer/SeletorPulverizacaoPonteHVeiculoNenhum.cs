/*
 * Builds the Ponte H Seletor page without a vehicle. It passes a null guide, which leaves the
 * line-type and guide buttons null, and because there is no Relatorio content, ExibirRelatorio is
 * null too.
 */
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.EnumTelas;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.ConteudoCentral.ConteudoPonteH;
using Solribex.Maquina.Controladores;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.AplicativoSprayer
{
    /// <summary>O pulverizador Ponte H sem veículo: configuração, operação e navegação.</summary>
    public class SeletorPulverizacaoPonteHVeiculoNenhum : SeletorModeloApresentacaoSprayer
    {
        /// <summary>
        /// The navigation content is the guided Ponte H one, the same type the guided page takes.
        /// </summary>
        public SeletorPulverizacaoPonteHVeiculoNenhum(ControladorPulverizador controlador, ConteudoCentralConfiguracaoPonteHViewModel configuracao,
                                                      ConteudoCentralOperacaoPonteHViewModel operacao, ConteudoCentralNavegacaoPonteHGuiaViewModel navegacao)
            : base(controlador, null, (EnumTiposDeTelas.Configuracao, configuracao), (EnumTiposDeTelas.Operacao, operacao),
                   (EnumTiposDeTelas.Navegacao, navegacao))
        {
        }
    }
}
