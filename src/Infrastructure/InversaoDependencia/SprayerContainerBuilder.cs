/*
 * Assembles the application's dependency container from three builders: a Xamarin.Forms view
 * builder, a nested builder that registers this app's screens, pop-ups, configuration pages and
 * selector presentations as singletons, and a core builder. Both the outer and the nested class
 * hand their contents straight to the ImmutableContainerBuilder base constructor. Builders and
 * registrations come from iterator methods, so each object creation and CreateSingleton call runs
 * only when the base enumerates the sequence, and runs again on any further enumeration.
 */
using System.Collections.Generic;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.Infrastructure;
using Solribex.Infraestrutura.Dependency;
using Solribex.Presentation.View.XamarinForms.DependencyInversion;
using Solribex.Aplicacao.Pulverizacao.Sprayer.View;
using Solribex.Aplicacao.Pulverizacao.Sprayer.View.PopUp;
using Solribex.Aplicacao.Pulverizacao.Sprayer.View.ConteudosCentral;
using Solribex.Aplicacao.Pulverizacao.Sprayer.View.ConteudosCentral.ConteudoIsoBus;
using Solribex.Aplicacao.Pulverizacao.Sprayer.View.ConteudosCentral.ConteudoPonteH;
using Solribex.Aplicacao.Pulverizacao.Sprayer.View.ConteudosCentral.ConteudoTransistor;
using Solribex.Aplicacao.Pulverizacao.Sprayer.View.Configuracao;
using Solribex.Aplicacao.Pulverizacao.Sprayer.View.Acionamento;
using Solribex.Aplicacao.Pulverizacao.Sprayer.View.Informacao;
using Solribex.Aplicacao.Pulverizacao.Sprayer.View.Teste;
using Solribex.Aplicacao.Pulverizacao.Sprayer.View.Componentes;
using Solribex.Aplicacao.Pulverizacao.Sprayer.View.AplicativoSprayer;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.Infrastructure.InversaoDependencia
{
    /// <summary>
    /// Callers supply nothing: the parameterless constructor is the only way in, and the builder
    /// list is chosen inside GetBuilders.
    /// </summary>
    public class SprayerContainerBuilder : ImmutableContainerBuilder
    {

        public SprayerContainerBuilder() : base(GetBuilders())
        {
        }

        /// <summary>
        /// Static, so it can be called in the base constructor initializer before the instance
        /// exists; adding or reordering builders here changes the sequence the base receives.
        /// </summary>
        private static IEnumerable<ContainerBuilder> GetBuilders()
        {
            // The false argument is passed through unchanged; its meaning lives in
            // XamarinFormsViewContainerBuilder.
            yield return new XamarinFormsViewContainerBuilder(false);
            // A new nested builder instance is created on each enumeration of this sequence.
            yield return new ApresentacaoContainerBuilder();
            yield return new SprayerCoreContainerBuilder();
        }

        /// <summary>
        /// Private and sealed, so only SprayerContainerBuilder can create it; it gathers every
        /// registration for the views of this app.
        /// </summary>
        private sealed class ApresentacaoContainerBuilder : ImmutableContainerBuilder
        {
            /// <summary>
            /// The whole registration sequence goes through WithAbstractions before the base
            /// constructor receives it, while some items below also call WithAbstractions on their
            /// own registration.
            /// </summary>
            public ApresentacaoContainerBuilder() : base(GetContainerRegistrations().WithAbstractions()) {}

            /// <summary>
            /// Each yield adds one singleton registration in the order written; a type yielded
            /// twice would appear twice in the sequence the base receives.
            /// </summary>
            private static IEnumerable<ContainerRegistration> GetContainerRegistrations()
            {
                // Root and the pop-ups after it are registered as bare types, with no per-item
                // WithAbstractions call.
                yield return CreateSingleton<Root>();
                yield return CreateSingleton<PilotoPopUp>();
                yield return CreateSingleton<SistemaPopUp>();
                yield return CreateSingleton<GpsPopUp>();
                yield return CreateSingleton<ComandoPopUp>();
                yield return CreateSingleton<ComandoAvancadoPopUp>();
                yield return CreateSingleton<SensorDePressaoPopUp>();
                yield return CreateSingleton<ControleDeSecaoPopUp>();
                yield return CreateSingleton<ConfiguracaoTanquePopUp>();
                yield return CreateSingleton<OperacaoTanquePopUp>();
                yield return CreateSingleton<RoverPopUp>();
                yield return CreateSingleton<RTKPopUp>();
                yield return CreateSingleton<EnderecoDaEletronicaComandoPopUp>();
                yield return CreateSingleton<EnderecoDaEletronicaSensorDePressaoPopUp>();
                yield return CreateSingleton<EnderecoDaEletronicaCorteDasSecoesPopUp>();
                yield return CreateSingleton<EnderecoDaEletronicaAtuadorDaSecaoPopUp>();
                // PaginaSeletorConteudoCentralConverter creates its own
                // ConteudoCentralConfiguracao, ConteudoCentralOperacao and
                // ConteudoCentralNavegacao2 with new, so the views it shows are not taken from
                // these registrations.
                yield return CreateSingleton<ConteudoCentralConfiguracao> ();
                yield return CreateSingleton<ConteudoCentralOperacao> ();
                yield return CreateSingleton<ConteudoCentralNavegacao> ();
                yield return CreateSingleton<ConteudoCentralNavegacao2> ();
                yield return CreateSingleton<ConteudoCentralConfiguracaoIsoBus>();
                yield return CreateSingleton<ConteudoCentralOperacaoIsoBus>();
                yield return CreateSingleton<ConteudoCentralNavegacaoIsoBus>();
                yield return CreateSingleton<ConteudoCentralRelatorio> ();
                yield return CreateSingleton<ConteudoCentralConfiguracaoPonteH> ();
                yield return CreateSingleton<ConteudoCentralOperacaoPonteH> ();
                yield return CreateSingleton<ConteudoCentralNavegacaoPonteH> ();
                yield return CreateSingleton<ConteudoCentralConfiguracaoTransistor> ();
                yield return CreateSingleton<ConteudoCentralOperacaoTransistor> ();
                yield return CreateSingleton<ConteudoCentralNavegacaoTransistor> ();
                // The configuration pages from here on each add WithAbstractions to their own
                // registration, unlike the views and pop-ups above.
                yield return CreateSingleton<CalcularPulsosFluxometroComando>().WithAbstractions();
                yield return CreateSingleton<ConfiguracaoAvancadaDeControle>().WithAbstractions();
                yield return CreateSingleton<ConfiguracaoAvancadaDeValvula>().WithAbstractions();
                yield return CreateSingleton<ConfiguracaoDeEnderecoAtuador>().WithAbstractions();
                yield return CreateSingleton<ConfiguracaoDeEnderecoDoComando>().WithAbstractions();
                yield return CreateSingleton<ConfiguracaoDeInstalacao>().WithAbstractions();
                yield return CreateSingleton<ConfiguracaoEnderecoSensorDePressao>().WithAbstractions();
                yield return CreateSingleton<ConfiguracaoSensorPressao>().WithAbstractions();
                yield return CreateSingleton<ConfigurarBotoeiraDeTrabalho>().WithAbstractions();
                yield return CreateSingleton<ConfigurarGuiaDeNavegacao>().WithAbstractions();
                yield return CreateSingleton<ConfigurarProduto>().WithAbstractions();
                yield return CreateSingleton<ConfigurarSecoes>().WithAbstractions();
                yield return CreateSingleton<ConfigurarTanque>().WithAbstractions();
                // The type is named through its View.Configuracao namespace rather than by a using
                // directive.
                yield return CreateSingleton<View.Configuracao.ConfiguracaoGpsSprayer>().WithAbstractions();
                yield return CreateSingleton<ConfigurarVelocidadeSimulacaoStart>().WithAbstractions();
                yield return CreateSingleton<View.PopUp.Avisos.AvisoVelocidade>().WithAbstractions();
                // Among the Avisos pop-ups, this one alone is registered without WithAbstractions.
                yield return CreateSingleton<View.PopUp.Avisos.AvisoTesteDeCalibracaoComandoPopUp>();
                yield return CreateSingleton<View.PopUp.Avisos.AvisoSensorDePressaoPopUp>().WithAbstractions();
                yield return CreateSingleton<View.PopUp.Avisos.AvisoZerarSensorPressaoPopUp>().WithAbstractions();
                yield return CreateSingleton<View.PopUp.Avisos.AvisoVolumeColetadoNaoInformadoPopUp>().WithAbstractions();
                yield return CreateSingleton<View.PopUp.Avisos.AvisoNovoValorDePulsosDoFluxometroPopUp>().WithAbstractions();
                yield return CreateSingleton<View.PopUp.Avisos.AvisoInverterLeituraDoSensorPopUp>().WithAbstractions();
                yield return CreateSingleton<DistanciaEntreGpsEaAplicacao>().WithAbstractions();
                yield return CreateSingleton<DistanciaEntreGpsEaSecaoCentral>().WithAbstractions();
                yield return CreateSingleton<DoseTeorica>().WithAbstractions();
                yield return CreateSingleton<EncherTanque>().WithAbstractions();
                yield return CreateSingleton<FaixaDeErroDoComando>().WithAbstractions();
                yield return CreateSingleton<InerciaDoCorteDasSecoes>().WithAbstractions();
                yield return CreateSingleton<InerciaDoCorteDeSecaoAtuador>().WithAbstractions();
                yield return CreateSingleton<LarguraDasSecoes>().WithAbstractions();
                yield return CreateSingleton<PulsosFluxometroDoComando>().WithAbstractions();
                // AcionamentoManualDoComando through NodoTanquePulverizacao are registered without
                // WithAbstractions.
                yield return CreateSingleton<AcionamentoManualDoComando>();
                yield return CreateSingleton<EnderecoDaEletronica>();
                yield return CreateSingleton<InformacaoDoGps>();
                yield return CreateSingleton<InformacaoDoSistema>();
                yield return CreateSingleton<TesteDeCalibracaoDoComandoInformacao>();
                yield return CreateSingleton<TesteDeCalibracaoDoComando>();
                yield return CreateSingleton<NodoPulverizacao>();
                yield return CreateSingleton<NodoTanquePulverizacao>();
                // TelaControladores and every selector presentation after it carry
                // WithAbstractions again.
                yield return CreateSingleton<TelaControladores>().WithAbstractions();
                // Six selector presentations follow: Transistor, IsoBus and PonteH, each with a
                // second entry named ComGuia or VeiculoGuia.
                yield return CreateSingleton<SeletorPulverizacaoTransistorApresentacao>().WithAbstractions();
                yield return CreateSingleton<SeletorPulverizacaoIsoBusApresentacao> ().WithAbstractions ();
                yield return CreateSingleton<SeletorPulverizacaoPonteHVeiculoNenhumApresentacao> ().WithAbstractions ();
                yield return CreateSingleton<SeletorPulverizacaoPonteHVeiculoGuiaApresentacao> ().WithAbstractions ();
                yield return CreateSingleton<SeletorPulverizacaoTransistorComGuiaApresentacao> ().WithAbstractions ();
                yield return CreateSingleton<SeletorPulverizacaoIsoBusComGuiaApresentacao> ().WithAbstractions ();
            }
        }
    }
}
