/*
 * Lets the user edit the five installation switches of an Instalacao and offers four buttons that
 * open sub-screens for the product, the work switch panel, the navigation guide and the start
 * speed. Each button calls Abrir with a presenter created at the moment of the press. Abrir keeps
 * UILivre false until the push completes. The switches use the usual cycle: Carregar copies them
 * into the properties, and Gravar writes them back and returns true so that Confirmar closes the
 * screen.
 */
using System.Threading.Tasks;
using PropertyChanged;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.Modelos;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.Configuracao
{
    /// <summary>
    /// A configuração de instalação da pulverização: cada "Configurar" abre a sua tela (produto, botoeira de trabalho, guia
    /// de navegação, velocidade simulada no início); as caixas dizem o que está instalado e Confirmar as grava.
    /// </summary>
    [AddINotifyPropertyChangedInterface]
    public class ConfiguracaoDeInstalacaoViewModel : ConfiguracaoViewModelBase
    {
        /// <summary>
        /// Only the five flags are read from and written to this instance; the sub-screens get
        /// their own models from their factories.
        /// </summary>
        private readonly Instalacao instalacao;

        public ConfiguracaoDeInstalacaoViewModel(Instalacao instalacao,
            Factory<PresenterBase<ConfigurarProdutoViewModel, Void, Void>> fabricaProduto,
            Factory<PresenterBase<ConfigurarBotoeiraDeTrabalhoViewModel, Void, Void>> fabricaBotoeira,
            Factory<PresenterBase<ConfigurarGuiaDeNavegacaoViewModel, Void, Void>> fabricaGuia,
            Factory<PresenterBase<ConfigurarVelocidadeSimulacaoStartViewModel, Void, Void>> fabricaVelocidade)
        {
            this.instalacao = instalacao;
            // Create is called inside the lambda, so every press builds a new presenter instead of
            // reusing one made at construction.
            BtnConfigurarProduto = Comando(() => Abrir(fabricaProduto.Create()));
            BtnConfigurarBotoeiraDeTrabalho = Comando(() => Abrir(fabricaBotoeira.Create()));
            BtnConfigurarGuiaDeNavegacao = Comando(() => Abrir(fabricaGuia.Create()));
            BtnSimularVelocidadeNoStart = Comando(() => Abrir(fabricaVelocidade.Create()));
            // Runs after the commands exist so that the initial flag values are in place before
            // any binding reads them.
            Carregar();
        }

        public bool PilotoAutomatico { get; set; }

        public bool SensoresDaAtividade { get; set; }

        public bool ControleTaxaFixa { get; set; }

        public bool ControleTaxaVariadaMapas { get; set; }

        public bool Licencas { get; set; }

        public SynchronizedCommand BtnConfigurarProduto { get; }
        public SynchronizedCommand BtnConfigurarBotoeiraDeTrabalho { get; }
        public SynchronizedCommand BtnConfigurarGuiaDeNavegacao { get; }
        public SynchronizedCommand BtnSimularVelocidadeNoStart { get; }

        protected override void Carregar()
        {
            PilotoAutomatico = instalacao.PilotoAutomatico;
            SensoresDaAtividade = instalacao.SensoresDaAtividade;
            ControleTaxaFixa = instalacao.ControleTaxaFixa;
            ControleTaxaVariadaMapas = instalacao.ControleTaxaVariadaMapas;
            Licencas = instalacao.Licencas;
        }

        /// <summary>
        /// The sub-screens save their own settings, so confirming here writes only these five
        /// flags; cancelling a sub-screen does not affect them.
        /// </summary>
        protected override Task<bool> Gravar()
        {
            instalacao.PilotoAutomatico = PilotoAutomatico;
            instalacao.SensoresDaAtividade = SensoresDaAtividade;
            instalacao.ControleTaxaFixa = ControleTaxaFixa;
            instalacao.ControleTaxaVariadaMapas = ControleTaxaVariadaMapas;
            instalacao.Licencas = Licencas;
            return Task.FromResult(true);
        }
    }
}
