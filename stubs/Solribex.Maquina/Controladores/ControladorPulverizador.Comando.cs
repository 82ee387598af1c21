// Stand-in for the sprayer controller (the device this app drives): what the valve-command screens read from it.
using System;

namespace Solribex.Maquina.Controladores
{
    public partial class ControladorPulverizador
    {
        /// <summary>Pulsos que o fluxômetro conta num período à vazão atual (a coleta de calibração dura esse período).</summary>
        public long PulsosNoPeriodo(TimeSpan periodo) =>
            (long)Math.Floor(Vazao / 60 * periodo.TotalSeconds * PulsosPorLitroDoFluxometro);
    }
}
