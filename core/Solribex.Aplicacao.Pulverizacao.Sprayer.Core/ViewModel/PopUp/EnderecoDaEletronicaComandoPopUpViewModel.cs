/*
 * Offers three entries for the command in the electronics address: advanced control configuration,
 * flowmeter pulses and command address. Each button pushes a new screen from its factory, closes
 * this popup and waits on the pushed task.
 */
using PropertyChanged;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.Configuracao;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.PopUp
{
    /// <summary>O comando no endereço da eletrônica: controle (configuração avançada), pulsos do fluxômetro e endereço do comando.</summary>
    [AddINotifyPropertyChangedInterface]
    public class EnderecoDaEletronicaComandoPopUpViewModel : ModeloApresentacaoPopUp<Void>
    {
        public EnderecoDaEletronicaComandoPopUpViewModel(Factory<PresenterBase<ConfiguracaoAvancadaDeControleViewModel, Void, Void>> fabricaControle,
            Factory<PresenterBase<PulsosFluxometroDoComandoViewModel, Void, Void>> fabricaPulsosFluxometro,
            Factory<PresenterBase<ConfiguracaoDeEnderecoDoComandoViewModel, Void, Void>> fabricaEndereco)
        {
            // The state callbacks do nothing since this class has no Estado* properties; only the
            // base UILivre changes while an entry runs, blocking the other two.
            ConfiguracaoAvancadaDeControle = CriarComando(_ => { }, () => AbrirAsync(fabricaControle));
            PulsosFluxometroDoComando = CriarComando(_ => { }, () => AbrirAsync(fabricaPulsosFluxometro));
            ConfiguracaoDeEnderecoDoComando = CriarComando(_ => { }, () => AbrirAsync(fabricaEndereco));
        }

        public SynchronizedCommand ConfiguracaoAvancadaDeControle { get; }
        public SynchronizedCommand PulsosFluxometroDoComando { get; }
        public SynchronizedCommand ConfiguracaoDeEnderecoDoComando { get; }
    }
}
