/*
 * Backs the advanced command settings popup with three buttons, one each for the control, valve
 * and address settings screens. CriarComando builds each button from two parts: a setter that
 * stores the EstadosDoBotao it receives in that button's own state property, and an action that
 * opens, through AbrirAsync, the screen its factory creates. The three state properties start as
 * Normal, and only those setters change them.
 */
using PropertyChanged;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.Estados;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.Configuracao;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.PopUp
{
    /// <summary>O submenu "Configuração avançada" do comando: controle, válvula e endereço do comando.</summary>
    [AddINotifyPropertyChangedInterface]
    public class ComandoAvancadoPopUpViewModel : ModeloApresentacaoPopUp<Void>
    {
        public ComandoAvancadoPopUpViewModel(Factory<PresenterBase<ConfiguracaoAvancadaDeControleViewModel, Void, Void>> fabricaControle,
            Factory<PresenterBase<ConfiguracaoAvancadaDeValvulaViewModel, Void, Void>> fabricaValvula,
            Factory<PresenterBase<ConfiguracaoDeEnderecoDoComandoViewModel, Void, Void>> fabricaEndereco)
        {
            // Each lambda captures its own factory, so one button never opens another button's
            // screen.
            BtnControle = CriarComando(estado => EstadoControle = estado, () => AbrirAsync(fabricaControle));
            BtnValvula = CriarComando(estado => EstadoValvula = estado, () => AbrirAsync(fabricaValvula));
            BtnEndereco = CriarComando(estado => EstadoEndereco = estado, () => AbrirAsync(fabricaEndereco));
        }

        public EstadosDoBotao EstadoControle { get; private set; } = EstadosDoBotao.Normal;

        public EstadosDoBotao EstadoValvula { get; private set; } = EstadosDoBotao.Normal;

        public EstadosDoBotao EstadoEndereco { get; private set; } = EstadosDoBotao.Normal;

        public SynchronizedCommand BtnControle { get; }
        public SynchronizedCommand BtnValvula { get; }
        public SynchronizedCommand BtnEndereco { get; }
    }
}
