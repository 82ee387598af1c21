using System.Threading.Tasks;
using PropertyChanged;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.Estados;
using Solribex.Presentation.View;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.PopUp
{
    /// <summary>O submenu "Configuração avançada" do comando: controle, válvula e endereço do comando.</summary>
    [AddINotifyPropertyChangedInterface]
    public class ComandoAvancadoPopUpViewModel : ModeloApresentacaoPopUp<Void>
    {
        public ComandoAvancadoPopUpViewModel()
        {
            // TODO(issue 6): abrir ConfiguracaoAvancadaDeControle.
            BtnControle = CriarComando(estado => EstadoControle = estado, () => Task.CompletedTask);
            // TODO(issue 6): abrir ConfiguracaoAvancadaDeValvula.
            BtnValvula = CriarComando(estado => EstadoValvula = estado, () => Task.CompletedTask);
            // TODO(issue 6): abrir ConfiguracaoDeEnderecoDoComando.
            BtnEndereco = CriarComando(estado => EstadoEndereco = estado, () => Task.CompletedTask);
        }

        public EstadosDoBotao EstadoControle { get; private set; } = EstadosDoBotao.Normal;

        public EstadosDoBotao EstadoValvula { get; private set; } = EstadosDoBotao.Normal;

        public EstadosDoBotao EstadoEndereco { get; private set; } = EstadosDoBotao.Normal;

        public SynchronizedCommand BtnControle { get; }
        public SynchronizedCommand BtnValvula { get; }
        public SynchronizedCommand BtnEndereco { get; }
    }
}
