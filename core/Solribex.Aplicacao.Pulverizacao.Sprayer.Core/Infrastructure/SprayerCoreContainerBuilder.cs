using System.Collections.Generic;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.Modelos;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.Configuracao;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.PopUp.Avisos;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.PopUp;
using Solribex.Infraestrutura.Dependency;
using Solribex.Maquina.Controladores;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.Core.Infrastructure
{
    /// <summary>Os modelos de apresentação do Sprayer.</summary>
    public class SprayerCoreContainerBuilder : ImmutableContainerBuilder
    {
        public SprayerCoreContainerBuilder() : base(GetContainerRegistrations())
        {
        }

        private static IEnumerable<ContainerRegistration> GetContainerRegistrations()
        {
            yield return CreateSingleton<RootViewModel>();
            yield return CreateSingleton<Tanque>();
            yield return CreateSingleton<ConfiguracaoPulverizador>();
            yield return CreateSingleton<ControladorPulverizador>();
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
        }
    }
}
