/*
 * Lets the user edit the tank's capacity and alarm level on copies: the constructor loads both
 * from the Tanque, and Gravar writes both back as they are and reports success.
 */
using System.Threading.Tasks;
using PropertyChanged;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.Modelos;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.Configuracao
{
    /// <summary>Configurar o tanque: a capacidade e o nível de alarme do tanque do pulverizador.</summary>
    [AddINotifyPropertyChangedInterface]
    public class ConfigurarTanqueViewModel : ConfiguracaoViewModelBase
    {
        private readonly Tanque tanque;

        public ConfigurarTanqueViewModel(Tanque tanque)
        {
            this.tanque = tanque;
            Carregar();
        }

        public double CapacidadeDoTanque { get; set; }

        public double NivelAlarme { get; set; }

        /// <summary>
        /// Overwrites both edited values with the tank's current ones, so any edit not yet
        /// confirmed is lost.
        /// </summary>
        protected override void Carregar()
        {
            CapacidadeDoTanque = tanque.Capacidade;
            NivelAlarme = tanque.NivelAlarme;
        }

        protected override Task<bool> Gravar()
        {
            tanque.Capacidade = CapacidadeDoTanque;
            tanque.NivelAlarme = NivelAlarme;
            return Task.FromResult(true);
        }
    }
}
