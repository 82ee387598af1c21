/*
 * Builds the Ponte H Seletor page with the vehicle guide. Its base is the controller library's
 * PulverizacaoPonteHVeiculoGuia rather than SeletorModeloApresentacaoSprayer, so it creates its
 * own SeletorSprayer and implements Seletor and ConteudoAtual itself, and the interface's default
 * members read through them.
 */
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.EnumTelas;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.ConteudoCentral.ConteudoPonteH;
using Solribex.Maquina.Controladores;
using Solribex.Maquina.Controladores.ModeloApresentacao;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.ModuloSprayer;
using Solribex.Presentation.View.Components.Seletor;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.AplicativoSprayer
{
    /// <summary>O pulverizador Ponte H com o guia do veículo: configuração, operação e navegação.</summary>
    public class SeletorPulverizacaoPonteHVeiculoGuia : PulverizacaoPonteHVeiculoGuia, ISeletorModeloApresentacaoSprayer
    {
        /// <summary>
        /// Seletor is assigned only after the base constructor has run, so it is still null during
        /// that constructor.
        /// </summary>
        public SeletorPulverizacaoPonteHVeiculoGuia(ControladorPulverizador controlador, ModeloAplicacaoControladorVeiculoGuia guia,
                                                    ConteudoCentralConfiguracaoPonteHViewModel configuracao, ConteudoCentralOperacaoPonteHViewModel operacao,
                                                    ConteudoCentralNavegacaoPonteHGuiaViewModel navegacao)
            : base(controlador, guia)
        {
            // Passing this makes Sair finish this page and BotaoPower use this page's
            // ComandoPower. OnPropertyChanged lets the Seletor announce EnumTiposDeTelas and
            // ConteudoAtual changes on this page.
            Seletor = new SeletorSprayer(this, guia, OnPropertyChanged, (EnumTiposDeTelas.Configuracao, configuracao), (EnumTiposDeTelas.Operacao, operacao),
                                         (EnumTiposDeTelas.Navegacao, navegacao));
        }

        public SeletorSprayer Seletor { get; }

        /// <summary>
        /// This property has no setter, but SeletorSprayer.Exibir raises the change under this same
        /// name through OnPropertyChanged, so bindings still refresh.
        /// </summary>
        public IModeloApresentacaoConteudoPrincipal ConteudoAtual => Seletor.ConteudoAtual;
    }
}
