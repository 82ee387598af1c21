// Stand-in for the sprayer controller (the device this app drives): what the valve-command screens read from it and set
// on it. It measures the flow as a real controller does: the flowmeter's pulses over the pulses per litre the app has
// configured on it (until then, the flowmeter's own); the physical flow is still what makes the pulses.
using System;

namespace Solribex.Maquina.Controladores
{
    public partial class ControladorPulverizador
    {
        private double? constanteDoFluxometro;

        /// <summary>Pulsos por litro com que o controlador mede a vazão: a constante que o aplicativo configura.</summary>
        public double ConstanteDoFluxometro
        {
            get => constanteDoFluxometro ?? PulsosPorLitroDoFluxometro;
            set => constanteDoFluxometro = value;
        }

        /// <summary>Vazão medida (L/min): os pulsos que o fluxômetro dá por minuto sobre a constante configurada.</summary>
        public double Vazao => ConstanteDoFluxometro > 0 ? VazaoFisica * PulsosPorLitroDoFluxometro / ConstanteDoFluxometro : 0;

        /// <summary>Pulsos que o fluxômetro conta num período à vazão atual (a coleta de calibração dura esse período).</summary>
        public long PulsosNoPeriodo(TimeSpan periodo) =>
            (long)Math.Floor(VazaoFisica / 60 * periodo.TotalSeconds * PulsosPorLitroDoFluxometro);
    }
}
