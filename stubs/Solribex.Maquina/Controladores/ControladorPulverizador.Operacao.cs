// Stand-in for the sprayer controller (see ControladorPulverizador.cs): the rate the operation screens choose and the
// dose it gives. At a fixed rate the valve stays at the chosen dose's opening; at a variable rate the controller, in
// automatic mode, moves the valve after each step so that the flow gives the target dose at the current speed and width.
using System;

namespace Solribex.Maquina.Controladores
{
    /// <summary>Como a dose é controlada: taxa fixa (a abertura da dose escolhida) ou taxa variada (a dose alvo).</summary>
    public enum ModoDeTaxa
    {
        Fixa,
        Variada
    }

    public partial class ControladorPulverizador
    {
        public ModoDeTaxa ModoDeTaxa { get; private set; } = ModoDeTaxa.Fixa;

        /// <summary>A dose (L/ha) que a taxa variada busca.</summary>
        public double DoseAlvo { get; private set; }

        /// <summary>Dose que está aplicando (L/ha): a vazão sobre a área que a largura aplicando cobre por minuto.</summary>
        public double DoseReal => Velocidade > 0 && LarguraAplicando > 0 ? Vazao * 600 / (Velocidade * LarguraAplicando) : 0;

        /// <summary>Taxa fixa: a válvula volta à abertura da dose escolhida e fica nela.</summary>
        public void SelecionarTaxaFixa()
        {
            ModoDeTaxa = ModoDeTaxa.Fixa;
            AoAvancar -= Regular;
            SelecionarDose(DoseSelecionada);
        }

        /// <summary>Taxa variada: a válvula passa a ser regulada para aplicar <paramref name="doseAlvo"/> (L/ha).</summary>
        public void SelecionarTaxaVariada(double doseAlvo)
        {
            ModoDeTaxa = ModoDeTaxa.Variada;
            DoseAlvo = doseAlvo;
            AoAvancar -= Regular;
            AoAvancar += Regular;
            Regular(this, TimeSpan.Zero);
        }

        private void Regular(object sender, TimeSpan intervalo)
        {
            if (Modo != ModoDoComando.Automatico || Velocidade <= 0 || LarguraAplicando <= 0) return;
            AberturaValvula = Math.Clamp(100 * DoseAlvo * Velocidade * LarguraAplicando / 600 / VazaoMaxima, 0, 100);
        }
    }
}
