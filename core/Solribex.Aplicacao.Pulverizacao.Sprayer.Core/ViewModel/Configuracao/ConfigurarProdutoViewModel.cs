/*
 * Lets the user edit the product name, section count, nozzle count and minimum flow in a
 * ConfiguracaoPulverizador, and offers three buttons that open the tank, section and error range
 * sub-screens. Each button builds its presenter when pressed and opens it through Abrir, which
 * keeps UILivre false until the push completes. Confirmar writes only these four values; the
 * sub-screens save their own settings.
 */
using System.Threading.Tasks;
using PropertyChanged;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.Modelos;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.Configuracao
{
    /// <summary>O produto: nome, quantidade de seções e de bicos, vazão mínima; "Configurar" do tanque abre ConfigurarTanque, o da seção, ConfigurarSecoes e o da faixa de erro, FaixaDeErroDoComando.</summary>
    [AddINotifyPropertyChangedInterface]
    public class ConfigurarProdutoViewModel : ConfiguracaoViewModelBase
    {
        private readonly ConfiguracaoPulverizador configuracao;

        public ConfigurarProdutoViewModel(ConfiguracaoPulverizador configuracao,
            Factory<PresenterBase<ConfigurarTanqueViewModel, Void, Void>> fabricaConfigurarTanque,
            Factory<PresenterBase<ConfigurarSecoesViewModel, Void, Void>> fabricaConfigurarSecoes,
            Factory<PresenterBase<FaixaDeErroDoComandoViewModel, Void, Void>> fabricaFaixaDeErro)
        {
            this.configuracao = configuracao;
            // The factory runs inside the lambda, so each press creates a new sub-screen that
            // reads its model at that time.
            BtnConfigurarTanque = Comando(() => Abrir(fabricaConfigurarTanque.Create()));
            BtnConfigurarSecoes = Comando(() => Abrir(fabricaConfigurarSecoes.Create()));
            BtnFaixaDeErro = Comando(() => Abrir(fabricaFaixaDeErro.Create()));
            Carregar();
        }

        public string NomeDoProduto { get; set; }

        /// <summary>
        /// Counts are held as double and copied without rounding, so an entry such as 2.5 is
        /// written as it is.
        /// </summary>
        public double QuantidadeDeSecoes { get; set; }

        public double QuantidadeDeBicos { get; set; }

        public double VazaoMinima { get; set; }

        public SynchronizedCommand BtnConfigurarTanque { get; }

        public SynchronizedCommand BtnConfigurarSecoes { get; }

        /// <summary>"Configurar" da faixa de erro: abre FaixaDeErroDoComando.</summary>
        public SynchronizedCommand BtnFaixaDeErro { get; }

        protected override void Carregar()
        {
            NomeDoProduto = configuracao.NomeDoProduto;
            QuantidadeDeSecoes = configuracao.QuantidadeDeSecoes;
            QuantidadeDeBicos = configuracao.QuantidadeDeBicos;
            VazaoMinima = configuracao.VazaoMinima;
        }

        /// <summary>
        /// The name is not checked, so an empty or null string is also written; the result is
        /// always true.
        /// </summary>
        protected override Task<bool> Gravar()
        {
            configuracao.NomeDoProduto = NomeDoProduto;
            configuracao.QuantidadeDeSecoes = QuantidadeDeSecoes;
            configuracao.QuantidadeDeBicos = QuantidadeDeBicos;
            configuracao.VazaoMinima = VazaoMinima;
            return Task.FromResult(true);
        }
    }
}
