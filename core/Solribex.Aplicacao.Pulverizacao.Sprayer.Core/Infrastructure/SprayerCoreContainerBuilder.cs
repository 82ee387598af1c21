/*
 * Lists every type the Sprayer core container builder knows, each one registered as a singleton.
 * The list covers the root and principal models, the tank, spraying configuration and controller
 * models, the central contents of each actuation kind, the configuration, warning and address
 * pop-ups, the calibration screens and, last, the six Seletor pages. The list is a lazy iterator
 * handed to the base builder's constructor, so it only runs when the base enumerates it. The
 * Seletor pages and ConfiguracaoDoComando take other types from this same list as constructor
 * parameters.
 */
using System.Collections.Generic;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.Modelos;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.Acionamento;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.AplicativoSprayer;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.Configuracao;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.Informacao;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.PopUp.Avisos;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.PopUp;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.Teste;
using Solribex.Drawing.Application.Screens.SinglePrecision;
using Solribex.Infraestrutura.Dependency;
using Solribex.Maquina.Controladores;
using Solribex.Maquina.Controladores.ModeloApresentacao;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.ConteudoCentral;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.ConteudoCentral.ConteudoIsoBus;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.ConteudoCentral.ConteudoPonteH;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.ConteudoCentral.ConteudoTransistor;
using Solribex.Aplicacao.Pulverizacao.Sprayer.View.ConteudosCentral.ConteudoPonteHVeiculoNenhum;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.Core.Infrastructure
{
    /// <summary>Os modelos de apresentação do Sprayer.</summary>
    public class SprayerCoreContainerBuilder : ImmutableContainerBuilder
    {
        /// <summary>
        /// GetContainerRegistrations must be static because it is called in the base-constructor
        /// argument, before this instance exists.
        /// </summary>
        public SprayerCoreContainerBuilder() : base(GetContainerRegistrations())
        {
        }

        /// <summary>
        /// Each yield return produces one registration, in the order written. The iterator has no
        /// branches, so every enumeration yields the same list.
        /// </summary>
        private static IEnumerable<ContainerRegistration> GetContainerRegistrations()
        {
            yield return CreateSingleton<RootViewModel>();
            yield return CreateSingleton<Tanque>();
            yield return CreateSingleton<ConfiguracaoPulverizador>();
            // ConfiguracaoDoComando, AcionamentoManualDoComandoViewModel and all six Seletor pages
            // take a ControladorPulverizador in their constructors, and that controller is
            // registered here as a singleton.
            yield return CreateSingleton<ControladorPulverizador>();
            // This is the guide that the three guided Seletor pages receive. The IsoBus, Ponte H
            // and Transistor pages without a guide pass null in its place, which leaves their
            // line-type and guide buttons null.
            yield return CreateSingleton<ModeloAplicacaoControladorVeiculoGuia>();
            // Both IsoBus pages, with and without the guide, take these three IsoBus contents as
            // constructor parameters.
            yield return CreateSingleton<ConteudoCentralConfiguracaoIsoBusViewModel>();
            yield return CreateSingleton<ConteudoCentralOperacaoIsoBusViewModel>();
            yield return CreateSingleton<ConteudoCentralNavegacaoIsoBusViewModel>();
            // Both Ponte H pages take these Ponte H contents, and the guided navigation content is
            // used by the page without a vehicle as well.
            yield return CreateSingleton<ConteudoCentralConfiguracaoPonteHViewModel>();
            yield return CreateSingleton<ConteudoCentralOperacaoPonteHViewModel>();
            yield return CreateSingleton<ConteudoCentralNavegacaoPonteHGuiaViewModel>();
            // Both Transistor pages take these contents. Only the guided one also takes the
            // Relatorio content registered below.
            yield return CreateSingleton<ConteudoCentralConfiguracaoTransistorViewModel>();
            yield return CreateSingleton<ConteudoCentralOperacaoTransistorViewModel>();
            yield return CreateSingleton<ConteudoCentralNavegacaoTransistorViewModel>();
            yield return CreateSingleton<ConteudoCentralRelatorioTransistorViewModel>();
            yield return CreateSingleton<ConteudoCentralNavegacao2ViewModel>();
            yield return CreateSingleton<ConfigurarTanqueViewModel>();
            yield return CreateSingleton<EncherTanqueViewModel>();
            yield return CreateSingleton<ConfigurarVelocidadeSimulacaoStartViewModel>();
            yield return CreateSingleton<AvisoVelocidadeViewModel>();
            yield return CreateSingleton<DistanciaEntreGpsEaAplicacaoViewModel>();
            yield return CreateSingleton<DistanciaEntreGpsEaSecaoCentralViewModel>();
            yield return CreateSingleton<InerciaDoCorteDasSecoesViewModel>();
            yield return CreateSingleton<InerciaDoCorteDeSecaoAtuadorViewModel>();
            yield return CreateSingleton<ConfigurarGuiaDeNavegacaoViewModel>();
            yield return CreateSingleton<ConfiguracaoGpsSprayerViewModel>();
            yield return CreateSingleton<ConfigurarProdutoViewModel>();
            yield return CreateSingleton<LarguraDasSecoesViewModel>();
            yield return CreateSingleton<ConfigurarSecoesViewModel>();
            yield return CreateSingleton<DoseTeoricaViewModel>();
            yield return CreateSingleton<PilotoPopUpViewModel>();
            yield return CreateSingleton<SistemaPopUpViewModel>();
            yield return CreateSingleton<GpsPopUpViewModel>();
            yield return CreateSingleton<ComandoPopUpViewModel>();
            yield return CreateSingleton<ComandoAvancadoPopUpViewModel>();
            yield return CreateSingleton<SensorDePressaoPopUpViewModel>();
            yield return CreateSingleton<ControleDeSecaoPopUpViewModel>();
            yield return CreateSingleton<ConfiguracaoTanquePopUpViewModel>();
            yield return CreateSingleton<OperacaoTanquePopUpViewModel>();
            yield return CreateSingleton<RoverPopUpViewModel>();
            yield return CreateSingleton<RTKPopUpViewModel>();
            yield return CreateSingleton<InformacaoDoSistemaViewModel>();
            yield return CreateSingleton<InformacaoDoGpsViewModel>();
            // Its constructor subscribes to the controller's AoAvancar event. As a result, its
            // button states, valve opening and flow refresh on every controller step, even while
            // the screen is not shown.
            yield return CreateSingleton<AcionamentoManualDoComandoViewModel>();
            yield return CreateSingleton<TesteDeCalibracaoDoComandoInformacaoViewModel>();
            yield return CreateSingleton<TesteDeCalibracaoDoComandoViewModel>();
            yield return CreateSingleton<AvisoTesteDeCalibracaoComandoPopUpViewModel>();
            yield return CreateSingleton<EnderecoDaEletronicaViewModel>();
            yield return CreateSingleton<EnderecoDaEletronicaComandoPopUpViewModel>();
            yield return CreateSingleton<EnderecoDaEletronicaSensorDePressaoPopUpViewModel>();
            yield return CreateSingleton<EnderecoDaEletronicaCorteDasSecoesPopUpViewModel>();
            yield return CreateSingleton<EnderecoDaEletronicaAtuadorDaSecaoPopUpViewModel>();
            // ConfiguracaoDoComando's constructor picks the first electronic component of the
            // comando, sensor and atuador types with First. Creating it therefore throws
            // InvalidOperationException if the controller's Eletronica lacks any one of those
            // types.
            yield return CreateSingleton<ConfiguracaoDoComando>();
            yield return CreateSingleton<PulsosFluxometroDoComandoViewModel>();
            yield return CreateSingleton<FaixaDeErroDoComandoViewModel>();
            yield return CreateSingleton<ConfiguracaoAvancadaDeControleViewModel>();
            yield return CreateSingleton<ConfiguracaoAvancadaDeValvulaViewModel>();
            yield return CreateSingleton<ConfiguracaoDeEnderecoDoComandoViewModel>();
            yield return CreateSingleton<ConfiguracaoEnderecoSensorDePressaoViewModel>();
            yield return CreateSingleton<ConfiguracaoDeEnderecoAtuadorViewModel>();
            yield return CreateSingleton<ConfiguracaoSensorPressaoViewModel>();
            yield return CreateSingleton<AvisoSensorDePressaoPopUpViewModel>();
            yield return CreateSingleton<AvisoZerarSensorPressaoPopUpViewModel>();
            yield return CreateSingleton<CalcularPulsosFluxometroComandoViewModel>();
            yield return CreateSingleton<AvisoVolumeColetadoNaoInformadoPopUpViewModel>();
            yield return CreateSingleton<AvisoNovoValorDePulsosDoFluxometroPopUpViewModel>();
            yield return CreateSingleton<Instalacao>();
            yield return CreateSingleton<BotoeiraDeTrabalho>();
            yield return CreateSingleton<ConfiguracaoDeInstalacaoViewModel>();
            yield return CreateSingleton<ConfigurarBotoeiraDeTrabalhoViewModel>();
            yield return CreateSingleton<AvisoInverterLeituraDoSensorPopUpViewModel>();
            yield return CreateSingleton<SinglePrecisionScreenFactory>();
            // The Bus and the ConfiguracaoSprayer below are written with full names because their
            // namespaces are not among this file's usings.
            yield return CreateSingleton<Solribex.Framework.Aplicacao.Messaging.Bus>();
            yield return CreateSingleton<Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Sprayer.ConfiguracaoSprayer>();
            yield return CreateSingleton<ConteudoCentralConfiguracaoPonteHVeiculoNenhum>();
            yield return CreateSingleton<ModeloApresentacaoPrincipal>();
            // The six Seletor pages come last. Each one builds a SeletorSprayer, whose constructor
            // shows the Configuracao content first.
            yield return CreateSingleton<SeletorPulverizacaoIsoBus>();
            yield return CreateSingleton<SeletorPulverizacaoIsoBusVeiculoGuia>();
            yield return CreateSingleton<SeletorPulverizacaoPonteHVeiculoGuia>();
            yield return CreateSingleton<SeletorPulverizacaoPonteHVeiculoNenhum>();
            yield return CreateSingleton<SeletorPulverizacaoTransistor>();
            yield return CreateSingleton<SeletorPulverizacaoTransistorVeiculoGuia>();
        }
    }
}
