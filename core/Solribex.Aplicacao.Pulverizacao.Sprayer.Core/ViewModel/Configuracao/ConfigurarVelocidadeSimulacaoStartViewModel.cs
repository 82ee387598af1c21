/*
 * Lets the user edit the simulated start speed in a ConfiguracaoPulverizador and offers an
 * information button that opens the speed warning popup. While that popup is open, the button's
 * state is Pressionado. Carregar and Gravar copy the single speed value to and from the
 * configuration; Gravar returns true, so Confirmar closes the screen.
 */
using System.Threading.Tasks;
using PropertyChanged;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.Estados;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.Modelos;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.PopUp.Avisos;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.Configuracao
{
    /// <summary>A velocidade simulada no início; o botão de informação abre o aviso AvisoVelocidade.</summary>
    [AddINotifyPropertyChangedInterface]
    public class ConfigurarVelocidadeSimulacaoStartViewModel : ConfiguracaoViewModelBase
    {
        private readonly ConfiguracaoPulverizador configuracao;
        private readonly Factory<PresenterBase<AvisoVelocidadeViewModel, Void, Void>> fabricaAvisoVelocidade;

        public ConfigurarVelocidadeSimulacaoStartViewModel(ConfiguracaoPulverizador configuracao,
            Factory<PresenterBase<AvisoVelocidadeViewModel, Void, Void>> fabricaAvisoVelocidade)
        {
            this.configuracao = configuracao;
            this.fabricaAvisoVelocidade = fabricaAvisoVelocidade;
            // Built with the same Ignore behavior and flag as the base Voltar and Confirmar
            // commands.
            BtnInformacaoAvisoVelocidade = new SynchronizedCommand(TaskBtnInformacaoAvisoVelocidade, SynchronizationBehavior.Ignore, true);
            Carregar();
        }

        /// <summary>Velocidade de simulação (km/h).</summary>
        public double VelocidadeSimulacao { get; set; }

        /// <summary>
        /// Changed only through the callback in TaskBtnInformacaoAvisoVelocidade: Pressionado while
        /// the popup is pushed, then Normal in a finally block.
        /// </summary>
        public EstadosDoBotao EstadoBtnInformacao { get; private set; } = EstadosDoBotao.Normal;

        public SynchronizedCommand BtnInformacaoAvisoVelocidade { get; }

        /// <summary>
        /// Creates a new popup on each press; AbrirComEstado also keeps UILivre false until the
        /// push completes.
        /// </summary>
        private Task TaskBtnInformacaoAvisoVelocidade() => AbrirComEstado(fabricaAvisoVelocidade.Create(), e => EstadoBtnInformacao = e);

        protected override void Carregar() => VelocidadeSimulacao = configuracao.VelocidadeSimulacao;

        /// <summary>
        /// Opening the information popup does not save anything; the speed is written only here, on
        /// Confirmar.
        /// </summary>
        protected override Task<bool> Gravar()
        {
            configuracao.VelocidadeSimulacao = VelocidadeSimulacao;
            return Task.FromResult(true);
        }
    }
}
