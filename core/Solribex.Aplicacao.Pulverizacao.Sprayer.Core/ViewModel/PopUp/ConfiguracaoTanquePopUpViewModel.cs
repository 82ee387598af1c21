using System.Threading.Tasks;
using PropertyChanged;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.Estados;
using Solribex.Presentation.View;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.PopUp
{
    /// <summary>O menu do nodo "Tanque" na configuração: configurar o tanque.</summary>
    [AddINotifyPropertyChangedInterface]
    public class ConfiguracaoTanquePopUpViewModel : ModeloApresentacaoPopUp<Void>
    {
        public ConfiguracaoTanquePopUpViewModel()
        {
            // TODO(issue 5): abrir ConfigurarTanque.
            BtnConfigurarTanque = CriarComando(estado => EstadoConfigurar = estado, () => Task.CompletedTask);
        }

        public EstadosDoBotao EstadoConfigurar { get; private set; } = EstadosDoBotao.Normal;

        public SynchronizedCommand BtnConfigurarTanque { get; }
    }
}
