// Stand-in for the sprayer controller's models (Aplicativos.ModuloSprayer): the sprayer application run on a device
// session, and the two with a vehicle guide (Transistor and Ponte H). The app's Seletor models derive from these.
using Solribex.Maquina.Controladores.ModeloApresentacao.Controladores;
using Solribex.Maquina.Mensagens.ModuloOperacao.SessoesDoDispositivo.Dados;
using Solribex.Presentation.View.UseCase;
using Void = Solribex.Libraries.Common.Infrastructure.Void;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.ModuloSprayer
{
    /// <summary>Roda com a sessão aberta no controlador (<see cref="PresentationModelBase{TIn,TOut}.Input"/>).</summary>
    public abstract class ConfiguracaoSprayer : PresentationModelBase<SessaoDoDispositivo, Void>
    {
        protected ConfiguracaoSprayer(ControladorPulverizador controlador)
        {
            ModeloAplicacaoControladorPulverizacao = new ModeloAplicacaoControladorPulverizacao(controlador);
        }

        public ModeloAplicacaoControladorPulverizacao ModeloAplicacaoControladorPulverizacao { get; }
    }

    /// <summary>O pulverizador com o guia do veículo (um guia por controlador: as telas que o mostram recebem o mesmo).</summary>
    public abstract class ConfiguracaoSprayerVeiculoGuia : ConfiguracaoSprayer
    {
        protected ConfiguracaoSprayerVeiculoGuia(ControladorPulverizador controlador, ModeloAplicacaoControladorVeiculoGuia guia)
            : base(controlador)
        {
            ModeloAplicacaoControladorVeiculoGuia = guia;
        }

        public ModeloAplicacaoControladorVeiculoGuia ModeloAplicacaoControladorVeiculoGuia { get; }
    }

    public abstract class PulverizacaoTransistorVeiculoGuia : ConfiguracaoSprayerVeiculoGuia
    {
        protected PulverizacaoTransistorVeiculoGuia(ControladorPulverizador controlador, ModeloAplicacaoControladorVeiculoGuia guia)
            : base(controlador, guia)
        {
        }
    }

    public abstract class PulverizacaoPonteHVeiculoGuia : ConfiguracaoSprayerVeiculoGuia
    {
        protected PulverizacaoPonteHVeiculoGuia(ControladorPulverizador controlador, ModeloAplicacaoControladorVeiculoGuia guia)
            : base(controlador, guia)
        {
        }
    }
}
