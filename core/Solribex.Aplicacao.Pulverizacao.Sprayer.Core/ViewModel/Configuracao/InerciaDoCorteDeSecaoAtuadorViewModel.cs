using System.Threading.Tasks;
using PropertyChanged;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.Modelos;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.Configuracao
{
    /// <summary>A inércia do corte de seção por atuador: o tempo de abertura e o de fechamento da seção.</summary>
    [AddINotifyPropertyChangedInterface]
    public class InerciaDoCorteDeSecaoAtuadorViewModel : ConfiguracaoViewModelBase
    {
        private readonly ConfiguracaoPulverizador configuracao;

        public InerciaDoCorteDeSecaoAtuadorViewModel(ConfiguracaoPulverizador configuracao)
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
            TempoAberturaDaSecao = configuracao.InerciaAberturaDoAtuador;
            TempoFechamentoDaSecao = configuracao.InerciaFechamentoDoAtuador;
        }

        protected override Task<bool> Gravar()
        {
            configuracao.InerciaAberturaDoAtuador = TempoAberturaDaSecao;
            configuracao.InerciaFechamentoDoAtuador = TempoFechamentoDaSecao;
            return Task.FromResult(true);
        }
    }
}
