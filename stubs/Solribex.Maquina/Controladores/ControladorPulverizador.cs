// Stand-in for the sprayer controller (the device this app drives): there is no hardware here. It keeps what the
// app sets on it (valve mode and opening, flowmeter constant, sensor zero, speed) and computes its readings from
// them as time goes by (Avancar): the flow follows the valve, the flowmeter counts pulses for the litres that
// passed, the pressure follows the flow, the GPS moves at the speed.
using System;
using System.Threading;
using PropertyChanged;

namespace Solribex.Maquina.Controladores
{
    /// <summary>Como o comando (a válvula) está sendo acionado.</summary>
    public enum ModoDoComando
    {
        Automatico,
        Ligado,
        Desligado
    }

    [AddINotifyPropertyChangedInterface]
    public partial class ControladorPulverizador
    {
        private const double MetrosPorGrauDeLatitude = 111_320;
        private Timer _relogio;

        /// <summary>Modo do comando: desligado, a válvula não deixa passar nada.</summary>
        public ModoDoComando Modo { get; set; } = ModoDoComando.Desligado;

        /// <summary>Abertura da válvula do comando, de 0 a 100 %.</summary>
        public double AberturaValvula { get; set; } = 50;

        /// <summary>Vazão com a válvula toda aberta (L/min): característica do circuito.</summary>
        public double VazaoMaxima { get; set; } = 120;

        /// <summary>Pulsos que o fluxômetro dá por litro que passa (constante física do fluxômetro).</summary>
        public double PulsosPorLitroDoFluxometro { get; set; } = 325;

        /// <summary>Pressão na vazão máxima (bar): a pressão cresce com o quadrado da vazão.</summary>
        public double PressaoNaVazaoMaxima { get; set; } = 6;

        /// <summary>Vazão que a válvula deixa passar (L/min); a que o controlador mede é Vazao.</summary>
        public double VazaoFisica => Modo == ModoDoComando.Desligado ? 0 : VazaoMaxima * Math.Clamp(AberturaValvula, 0, 100) / 100;

        /// <summary>Litros que passaram pelo fluxômetro desde o início.</summary>
        public double LitrosPassados { get; private set; }

        /// <summary>Pulsos que o fluxômetro contou desde o início.</summary>
        public long PulsosContados => (long)Math.Floor(LitrosPassados * PulsosPorLitroDoFluxometro);

        /// <summary>Leitura bruta do sensor de pressão (bar).</summary>
        public double PressaoBruta => PressaoNaVazaoMaxima * Math.Pow(VazaoFisica / VazaoMaxima, 2);

        /// <summary>Leitura bruta que o sensor toma como zero.</summary>
        public double ZeroDoSensorDePressao { get; private set; }

        /// <summary>Pressão lida (bar), já descontado o zero do sensor.</summary>
        public double Pressao => PressaoBruta - ZeroDoSensorDePressao;

        /// <summary>Velocidade do veículo (km/h).</summary>
        public double Velocidade { get; set; }

        /// <summary>Rumo do veículo (graus, 0 = norte, sentido horário).</summary>
        public double Rumo { get; set; }

        public double Latitude { get; set; } = -25.4284;
        public double Longitude { get; set; } = -49.2733;

        /// <summary>Metros percorridos desde o início.</summary>
        public double DistanciaPercorrida { get; private set; }

        /// <summary>Tempo de funcionamento desde o início.</summary>
        public TimeSpan TempoDeFuncionamento { get; private set; }

        /// <summary>O sensor passa a tomar a leitura atual como zero.</summary>
        public void ZerarSensorDePressao() => ZeroDoSensorDePressao = PressaoBruta;

        /// <summary>O tempo passa: o fluxômetro conta o que passou, o GPS anda.</summary>
        public void Avancar(TimeSpan intervalo)
        {
            double segundos = intervalo.TotalSeconds;
            double litros = VazaoFisica / 60 * segundos;
            LitrosPassados += litros;
            double metros = Velocidade / 3.6 * segundos;
            Aplicar(metros, litros);
            DistanciaPercorrida += metros;
            double rumo = Rumo * Math.PI / 180;
            Latitude += metros * Math.Cos(rumo) / MetrosPorGrauDeLatitude;
            Longitude += metros * Math.Sin(rumo) / (MetrosPorGrauDeLatitude * Math.Cos(Latitude * Math.PI / 180));
            TempoDeFuncionamento += intervalo;
            AoAvancar?.Invoke(this, intervalo);
        }

        partial void Aplicar(double metros, double litros);

        /// <summary>Depois de cada passo do tempo.</summary>
        public event EventHandler<TimeSpan> AoAvancar;

        /// <summary>Passa a andar sozinho, um passo por segundo, no contexto de quem o iniciou.</summary>
        public void Iniciar()
        {
            if (_relogio != null) return;
            var contexto = SynchronizationContext.Current;
            _relogio = new Timer(_ =>
            {
                if (contexto == null) Avancar(TimeSpan.FromSeconds(1));
                else contexto.Post(__ => Avancar(TimeSpan.FromSeconds(1)), null);
            }, null, TimeSpan.FromSeconds(1), TimeSpan.FromSeconds(1));
        }
    }
}
