/*
 * Lets the user edit the three navigation guide distances stored in a ConfiguracaoPulverizador:
 * GPS to tractor hitch, distance at which the first red light turns on, and spacing for the
 * following lights. Carregar copies them into the properties and Gravar writes them back. Gravar
 * then returns true, so Confirmar closes the screen.
 */
using System.Threading.Tasks;
using PropertyChanged;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.Modelos;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.Configuracao
{
    /// <summary>A guia de navegação (barra de luzes): as três distâncias que ela usa.</summary>
    [AddINotifyPropertyChangedInterface]
    public class ConfigurarGuiaDeNavegacaoViewModel : ConfiguracaoViewModelBase
    {
        private readonly ConfiguracaoPulverizador configuracao;

        public ConfigurarGuiaDeNavegacaoViewModel(ConfiguracaoPulverizador configuracao)
        {
            this.configuracao = configuracao;
            // Loads the stored distances so the screen opens showing them; OnRunAsync reloads them
            // on each run.
            Carregar();
        }

        public double DistanciaGpsEngateTrator { get; set; }

        public double DistanciaLigarPrimeiraLuzVermelho { get; set; }

        public double DistanciaParaLigarLuzesSeguintes { get; set; }

        protected override void Carregar()
        {
            DistanciaGpsEngateTrator = configuracao.GuiaDistanciaGpsEngateTrator;
            DistanciaLigarPrimeiraLuzVermelho = configuracao.GuiaDistanciaLigarPrimeiraLuzVermelho;
            DistanciaParaLigarLuzesSeguintes = configuracao.GuiaDistanciaParaLigarLuzesSeguintes;
        }

        /// <summary>
        /// The distances are stored exactly as entered; zero or negative values are not rejected.
        /// </summary>
        protected override Task<bool> Gravar()
        {
            configuracao.GuiaDistanciaGpsEngateTrator = DistanciaGpsEngateTrator;
            configuracao.GuiaDistanciaLigarPrimeiraLuzVermelho = DistanciaLigarPrimeiraLuzVermelho;
            configuracao.GuiaDistanciaParaLigarLuzesSeguintes = DistanciaParaLigarLuzesSeguintes;
            return Task.FromResult(true);
        }
    }
}
