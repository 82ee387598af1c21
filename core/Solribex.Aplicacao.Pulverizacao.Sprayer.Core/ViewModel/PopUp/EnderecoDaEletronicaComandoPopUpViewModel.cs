using System.Threading.Tasks;
using PropertyChanged;
using Solribex.Presentation.View;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.PopUp
{
    /// <summary>O comando no endereço da eletrônica: controle (configuração avançada), pulsos do fluxômetro e endereço do comando.</summary>
    [AddINotifyPropertyChangedInterface]
    public class EnderecoDaEletronicaComandoPopUpViewModel : ModeloApresentacaoPopUp<Void>
    {
        public EnderecoDaEletronicaComandoPopUpViewModel()
        {
            // TODO(junção): abrir ConfiguracaoAvancadaDeControle.
            ConfiguracaoAvancadaDeControle = CriarComando(_ => { }, () => Task.CompletedTask);
            // TODO(junção): abrir PulsosFluxometroDoComando.
            PulsosFluxometroDoComando = CriarComando(_ => { }, () => Task.CompletedTask);
            // TODO(junção): abrir ConfiguracaoDeEnderecoDoComando.
            ConfiguracaoDeEnderecoDoComando = CriarComando(_ => { }, () => Task.CompletedTask);
        }

        public SynchronizedCommand ConfiguracaoAvancadaDeControle { get; }
        public SynchronizedCommand PulsosFluxometroDoComando { get; }
        public SynchronizedCommand ConfiguracaoDeEnderecoDoComando { get; }
    }
}
