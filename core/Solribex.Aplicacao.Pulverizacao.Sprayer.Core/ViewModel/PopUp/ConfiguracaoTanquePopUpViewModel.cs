/*
 * Shows the tank node menu with one button. Through CriarComando and AbrirAsync, it pushes a new
 * ConfigurarTanque screen, closes this popup and keeps EstadoConfigurar at Pressionado until the
 * pushed task completes.
 */
using System.Threading.Tasks;
using PropertyChanged;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.Estados;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.Configuracao;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.PopUp
{
    /// <summary>O menu do nodo "Tanque" na configuração: configurar o tanque.</summary>
    [AddINotifyPropertyChangedInterface]
    public class ConfiguracaoTanquePopUpViewModel : ModeloApresentacaoPopUp<Void>
    {
        public ConfiguracaoTanquePopUpViewModel(Factory<PresenterBase<ConfigurarTanqueViewModel, Void, Void>> fabricaConfigurarTanque)
        {
            BtnConfigurarTanque = CriarComando(estado => EstadoConfigurar = estado, () => AbrirAsync(fabricaConfigurarTanque));
        }

        /// <summary>
        /// Reset to Normal in a finally block, so a failed push does not leave it pressed.
        /// </summary>
        public EstadosDoBotao EstadoConfigurar { get; private set; } = EstadosDoBotao.Normal;

        public SynchronizedCommand BtnConfigurarTanque { get; }
    }
}
