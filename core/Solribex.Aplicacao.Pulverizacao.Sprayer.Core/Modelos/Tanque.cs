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
            double aplicado = controlador.VolumeAplicado;
            controlador.AoAvancar += (_, __) =>
            {
                Quantidade = System.Math.Max(0, Quantidade - (controlador.VolumeAplicado - aplicado));
                aplicado = controlador.VolumeAplicado;
            };
        }

        /// <summary>Capacidade do tanque (litros).</summary>
        public double Capacidade { get; set; } = 2000;

        /// <summary>Nível de alarme.</summary>
        public double NivelAlarme { get; set; } = 15;

        /// <summary>Quantidade presente no tanque (litros).</summary>
        public double Quantidade { get; set; }

        /// <summary>Quanto do tanque está cheio, de 0 a 100.</summary>
        public double Percentual => Capacidade > 0 ? System.Math.Min(100, 100 * Quantidade / Capacidade) : 0;
    }
}
