using PropertyChanged;
using Solribex.Maquina.Controladores;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.Core.Modelos
{
    /// <summary>
    /// O tanque do pulverizador: um só no aplicativo (singleton). A capacidade e o nível de alarme vêm de
    /// ConfigurarTanque; a quantidade presente vem de EncherTanque e baixa com o que o controlador aplica; os popups do
    /// tanque e as telas de operação mostram estes valores.
    /// </summary>
    [AddINotifyPropertyChangedInterface]
    public class Tanque
    {
        public Tanque(ControladorPulverizador controlador)
        {
            // The controller's running total at construction is the baseline, so only volume
            // applied afterwards drains the tank.
            double aplicado = controlador.VolumeAplicado;
            controlador.AoAvancar += (_, __) =>
            {
                // Drains by the increase since the last step and never goes below zero. With 40 L
                // left and the total going from 120 to 125, 35 L remain.
                Quantidade = System.Math.Max(0, Quantidade - (controlador.VolumeAplicado - aplicado));
                aplicado = controlador.VolumeAplicado;
            };
        }

        private double capacidade = 2000;
        private double quantidade;

        /// <summary>Capacidade do tanque (litros).</summary>
        public double Capacidade
        {
            get => capacidade;
            // Lowering the capacity also lowers the quantity: 1500 L present and a new capacity of
            // 1000 leave 1000 L.
            set { capacidade = value; Quantidade = System.Math.Min(quantidade, value); }
        }

        /// <summary>Nível de alarme.</summary>
        public double NivelAlarme { get; set; } = 15;

        /// <summary>Quantidade presente no tanque (litros): não cabe mais que a capacidade.</summary>
        public double Quantidade
        {
            get => quantidade;
            set => quantidade = System.Math.Min(value, capacidade);
        }

        /// <summary>Quanto do tanque está cheio, de 0 a 100.</summary>
        public double Percentual => Capacidade > 0 ? System.Math.Min(100, 100 * Quantidade / Capacidade) : 0;
    }
}
