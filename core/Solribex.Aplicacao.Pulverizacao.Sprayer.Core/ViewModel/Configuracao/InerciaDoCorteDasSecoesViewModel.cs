using System.Threading.Tasks;
using PropertyChanged;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.Modelos;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.Configuracao
{
    /// <summary>A inércia do corte das seções: o tempo de abertura e o de fechamento da seção.</summary>
    [AddINotifyPropertyChangedInterface]
    public class InerciaDoCorteDasSecoesViewModel : ConfiguracaoViewModelBase
    {
        private readonly ConfiguracaoPulverizador configuracao;

        public InerciaDoCorteDasSecoesViewModel(ConfiguracaoPulverizador configuracao)
        {
            this.configuracao = configuracao;
            Carregar();
        }

        /// <summary>Tempo de abertura da seção (s).</summary>
        public double TempoAberturaDaSecao { get; set; }

        /// <summary>Tempo de fechamento da seção (s).</summary>
        public double TempoFechamentoDaSecao { get; set; }

        protected override void Carregar()
        {
            TempoAberturaDaSecao = configuracao.InerciaAberturaDasSecoes;
            TempoFechamentoDaSecao = configuracao.InerciaFechamentoDasSecoes;
        }

        protected override Task<bool> Gravar()
        {
            configuracao.InerciaAberturaDasSecoes = TempoAberturaDaSecao;
            configuracao.InerciaFechamentoDasSecoes = TempoFechamentoDaSecao;
            return Task.FromResult(true);
        }
    }
}
