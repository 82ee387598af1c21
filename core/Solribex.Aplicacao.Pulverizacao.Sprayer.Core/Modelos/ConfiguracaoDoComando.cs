using System.Linq;
using PropertyChanged;
using Solribex.Maquina.Controladores;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.Core.Modelos
{
    /// <summary>
    /// As configurações do comando de válvulas (e dos dispositivos ligados a ele) que as telas do comando editam: um só no
    /// aplicativo (singleton). Os valores iniciais são os que as telas mostravam.
    /// </summary>
    [AddINotifyPropertyChangedInterface]
    public class ConfiguracaoDoComando
    {
        private readonly ControladorPulverizador controlador;

        public ConfiguracaoDoComando(ControladorPulverizador controlador)
        {
            this.controlador = controlador;
            ComponenteEletronico Primeiro(string tipo) => controlador.Eletronica.First(c => c.Tipo == tipo);
            (EnderecoDoComando, EnderecoDoSensorDePressao, EnderecoDoAtuador) =
                (Primeiro(ControladorPulverizador.TipoComando), Primeiro(ControladorPulverizador.TipoSensor), Primeiro(ControladorPulverizador.TipoAtuador));
        }

        /// <summary>Pulsos que o fluxômetro dá por litro: a constante configurada no controlador, com que ele mede a vazão.</summary>
        public double PulsosPorLitroDoFluxometro
        {
            get => controlador.ConstanteDoFluxometro;
            set => controlador.ConstanteDoFluxometro = value;
        }

        /// <summary>Faixa de erro da dose (%) abaixo da qual o erro não é mostrado na tela.</summary>
        public double FaixaDeErroParaNaoMostrarNaTela { get; set; } = 2;

        /// <summary>Faixa de erro da dose (%) abaixo da qual o erro não é registrado na telemetria.</summary>
        public double FaixaDeErroParaNaoRegistrarNaTelemetria { get; set; } = 5;

        public double ConstanteProporcional { get; set; }

        public double ConstanteIntegrativoInvertido { get; set; }

        public double ConstanteDerivativo { get; set; }

        public double MaximoIncremento { get; set; }

        /// <summary>Erro abaixo do qual o controle não atua.</summary>
        public double ParaNaoAtuarNoControle { get; set; }

        public double RpmMinimo { get; set; }

        /// <summary>Abertura da válvula na partida (%).</summary>
        public double AberturaDaValvulaNaPartida { get; set; } = 10;

        /// <summary>Abertura máxima da válvula (%).</summary>
        public double AberturaMaximaDaValvula { get; set; } = 100;

        /// <summary>Abertura mínima da válvula (%).</summary>
        public double AberturaMinimaDaValvula { get; set; }

        /// <summary>Faixa de leitura do sensor de pressão (bar).</summary>
        public double FaixaLeituraDoSensorDePressao { get; set; } = 20;

        /// <summary>
        /// Onde o comando (a sua válvula), o sensor de pressão e o atuador (o da primeira seção) estão ligados na eletrônica:
        /// o módulo e a saída que o controlador tem para eles, os que o EnderecoDaEletronica mostra.
        /// </summary>
        public ComponenteEletronico EnderecoDoComando { get; }

        public ComponenteEletronico EnderecoDoSensorDePressao { get; }

        public ComponenteEletronico EnderecoDoAtuador { get; }
    }
}
