/*
 * Builds the Transistor Seletor page with the vehicle guide. It is the only one of the six pages
 * given a Relatorio content, so it is the only page whose ExibirRelatorio is non-null. It derives
 * from the controller library's PulverizacaoTransistorVeiculoGuia, so it creates and exposes its
 * own SeletorSprayer.
 */
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.EnumTelas;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.ConteudoCentral.ConteudoTransistor;
using Solribex.Maquina.Controladores;
using Solribex.Maquina.Controladores.ModeloApresentacao;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.ModuloSprayer;
using Solribex.Presentation.View.Components.Seletor;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.AplicativoSprayer
{
    /// <summary>O pulverizador Transistor (válvula de 3 fios) com o guia do veículo: configuração, operação, navegação e relatório.</summary>
    public class SeletorPulverizacaoTransistorVeiculoGuia : PulverizacaoTransistorVeiculoGuia, ISeletorModeloApresentacaoSprayer
    {
        /// <summary>
        /// Seletor is set only after the base constructor returns, so it is null until then.
        /// </summary>
        public SeletorPulverizacaoTransistorVeiculoGuia(ControladorPulverizador controlador, ModeloAplicacaoControladorVeiculoGuia guia,
                                                        ConteudoCentralConfiguracaoTransistorViewModel configuracao, ConteudoCentralOperacaoTransistorViewModel operacao,
                                                        ConteudoCentralNavegacaoTransistorViewModel navegacao, ConteudoCentralRelatorioTransistorViewModel relatorio)
            : base(controlador, guia)
        {
            // Each screen may appear only once among the tuples, because SeletorSprayer builds a
            // dictionary from them with ToDictionary, which throws ArgumentException on a
            // duplicate key.
            Seletor = new SeletorSprayer(this, guia, OnPropertyChanged, (EnumTiposDeTelas.Configuracao, configuracao), (EnumTiposDeTelas.Operacao, operacao),
                                         (EnumTiposDeTelas.Navegacao, navegacao), (EnumTiposDeTelas.Relatorio, relatorio));
        }

        /// <summary>
        /// Both the interface's default members and the page's bindings read their commands and
        /// contents through this Seletor.
        /// </summary>
        public SeletorSprayer Seletor { get; }

        /// <summary>
        /// SeletorSprayer.Exibir raises the change for this name through OnPropertyChanged whenever
        /// the screen changes.
        /// </summary>
        public IModeloApresentacaoConteudoPrincipal ConteudoAtual => Seletor.ConteudoAtual;
    }
}
