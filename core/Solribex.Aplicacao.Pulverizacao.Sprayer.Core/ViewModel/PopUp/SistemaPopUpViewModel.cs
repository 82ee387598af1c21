/*
 * Shows the system node menu with three buttons: installation configuration, simulation speed and
 * system information. Each button, via CriarComando, marks its own state Pressionado and clears
 * UILivre. It then pushes a new screen from its factory, finishes this popup and waits on the
 * pushed task before restoring Normal and UILivre.
 */
using System.Threading.Tasks;
using PropertyChanged;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.Estados;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.Configuracao;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.Informacao;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.PopUp
{
    /// <summary>O menu do nodo "Sistema" na configuração: configuração de instalação, velocidade de simulação e informação.</summary>
    [AddINotifyPropertyChangedInterface]
    public class SistemaPopUpViewModel : ModeloApresentacaoPopUp<Void>
    {
        /// <summary>
        /// The parameter order differs from the button order below; each lambda names its factory
        /// explicitly, so the order has no effect.
        /// </summary>
        public SistemaPopUpViewModel(Factory<PresenterBase<ConfigurarVelocidadeSimulacaoStartViewModel, Void, Void>> fabricaConfigurarVelocidadeSimulacaoStart,
                                     Factory<PresenterBase<InformacaoDoSistemaViewModel, Void, Void>> fabricaInformacaoDoSistema,
                                     Factory<PresenterBase<ConfiguracaoDeInstalacaoViewModel, Void, Void>> fabricaConfiguracaoDeInstalacao)
        {
            // ConfiguracaoDeInstalacao is also what every item of the six-item node menus opens.
            BtnConfiguracaoDeInstalacao = CriarComando(estado => EstadoConfiguracao = estado, () => AbrirAsync(fabricaConfiguracaoDeInstalacao));
            BtnVelocidadeDeSimulacao = CriarComando(estado => EstadoVelocidadeSimulacao = estado, () => AbrirAsync(fabricaConfigurarVelocidadeSimulacaoStart));
            BtnInformacao = CriarComando(estado => EstadoInformacao = estado, () => AbrirAsync(fabricaInformacaoDoSistema));
        }

        /// <summary>
        /// One state per button, all starting at Normal.
        /// </summary>
        public EstadosDoBotao EstadoConfiguracao { get; private set; } = EstadosDoBotao.Normal;

        public EstadosDoBotao EstadoVelocidadeSimulacao { get; private set; } = EstadosDoBotao.Normal;

        public EstadosDoBotao EstadoInformacao { get; private set; } = EstadosDoBotao.Normal;

        public SynchronizedCommand BtnConfiguracaoDeInstalacao { get; }
        public SynchronizedCommand BtnVelocidadeDeSimulacao { get; }
        public SynchronizedCommand BtnInformacao { get; }
    }
}
