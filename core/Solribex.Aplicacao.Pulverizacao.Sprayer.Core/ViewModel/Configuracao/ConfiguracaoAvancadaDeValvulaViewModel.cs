/*
 * Lets the user edit the three valve opening limits of a ConfiguracaoDoComando: the start opening,
 * the maximum and the minimum. Carregar copies them into the screen properties and Gravar writes
 * them back. Gravar then returns true, so the base Confirmar path closes the screen.
 */
using System.Threading.Tasks;
using PropertyChanged;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.Modelos;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.Configuracao
{
    /// <summary>Os limites da válvula hidráulica do comando: abertura na partida, máxima e mínima (%).</summary>
    [AddINotifyPropertyChangedInterface]
    public class ConfiguracaoAvancadaDeValvulaViewModel : ConfiguracaoViewModelBase
    {
        private readonly ConfiguracaoDoComando comando;

        public ConfiguracaoAvancadaDeValvulaViewModel(ConfiguracaoDoComando comando)
        {
            this.comando = comando;
            // Loads the stored limits so the first binding shows them; OnRunAsync repeats this on
            // each run.
            Carregar();
        }

        public double AberturaDaValvulaNaPartida { get; set; }

        public double AberturaMaximaDaValvula { get; set; }

        public double AberturaMinimaDaValvula { get; set; }

        protected override void Carregar()
        {
            AberturaDaValvulaNaPartida = comando.AberturaDaValvulaNaPartida;
            AberturaMaximaDaValvula = comando.AberturaMaximaDaValvula;
            AberturaMinimaDaValvula = comando.AberturaMinimaDaValvula;
        }

        /// <summary>
        /// The limits are not compared with each other, so a minimum of 80 with a maximum of 20 is
        /// written exactly as entered.
        /// </summary>
        protected override Task<bool> Gravar()
        {
            comando.AberturaDaValvulaNaPartida = AberturaDaValvulaNaPartida;
            comando.AberturaMaximaDaValvula = AberturaMaximaDaValvula;
            comando.AberturaMinimaDaValvula = AberturaMinimaDaValvula;
            return Task.FromResult(true);
        }
    }
}
