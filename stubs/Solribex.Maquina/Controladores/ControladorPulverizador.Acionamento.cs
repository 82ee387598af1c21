// Stand-in for the sprayer controller (Solribex.Maquina): the manual drive of the command. The controller keeps two
// valve openings, dose 1 and dose 2; choosing one moves the valve there, and raising or lowering the dose moves the
// valve one step and keeps the new opening as the chosen dose's.
using System;

namespace Solribex.Maquina.Controladores
{
    public partial class ControladorPulverizador
    {
        /// <summary>Quanto a válvula abre ou fecha a cada subir/descer dose (pontos de %).</summary>
        public double PassoDaValvula { get; set; } = 5;

        /// <summary>A dose escolhida: 1 ou 2.</summary>
        public int DoseSelecionada { get; private set; } = 1;

        /// <summary>Abertura da válvula guardada para a dose 1 (%).</summary>
        public double AberturaDose1 { get; private set; } = 50;

        /// <summary>Abertura da válvula guardada para a dose 2 (%).</summary>
        public double AberturaDose2 { get; private set; } = 75;

        /// <summary>Escolhe a dose 1 ou 2: a válvula vai à abertura guardada para ela.</summary>
        public void SelecionarDose(int dose)
        {
            if (dose != 1 && dose != 2) throw new ArgumentOutOfRangeException(nameof(dose), dose, "A dose é 1 ou 2.");
            DoseSelecionada = dose;
            AberturaValvula = dose == 1 ? AberturaDose1 : AberturaDose2;
        }

        /// <summary>Abre a válvula um passo (até 100 %) e guarda a abertura na dose escolhida.</summary>
        public void SubirDose() => MoverValvula(PassoDaValvula);

        /// <summary>Fecha a válvula um passo (até 0 %) e guarda a abertura na dose escolhida.</summary>
        public void DescerDose() => MoverValvula(-PassoDaValvula);

        private void MoverValvula(double passo)
        {
            AberturaValvula = Math.Clamp(AberturaValvula + passo, 0, 100);
            if (DoseSelecionada == 1) AberturaDose1 = AberturaValvula;
            else AberturaDose2 = AberturaValvula;
        }
    }
}
