using PropertyChanged;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.Core.Modelos
{
    /// <summary>O que está instalado no pulverizador (ConfiguracaoDeInstalacao): um só no aplicativo (singleton).</summary>
    [AddINotifyPropertyChangedInterface]
    public class Instalacao
    {
        /// <summary>
        /// All flags start false, meaning nothing is installed.
        /// </summary>
        public bool PilotoAutomatico { get; set; }

        public bool SensoresDaAtividade { get; set; }

        public bool ControleTaxaFixa { get; set; }

        /// <summary>
        /// When true, the operation panels show the fixed and variable rate buttons instead of dose
        /// 1 and 2.
        /// </summary>
        public bool ControleTaxaVariadaMapas { get; set; }

        public bool Licencas { get; set; }
    }
}
