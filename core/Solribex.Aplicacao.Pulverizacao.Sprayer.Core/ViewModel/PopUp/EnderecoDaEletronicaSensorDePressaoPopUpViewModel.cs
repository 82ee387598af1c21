/*
 * Offers three pressure-sensor entries in the electronics address. The zero entry pushes the
 * AvisoZerarSensorPressao warning popup rather than a zeroing screen, while configure and address
 * push their screens directly. All go through AbrirAsync, which finishes this popup after starting
 * the push and waits on the pushed task.
 */
using PropertyChanged;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.Configuracao;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.PopUp.Avisos;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.PopUp
{
    /// <summary>O sensor de pressão no endereço da eletrônica: zerar (depois do aviso), configurar e endereço do sensor.</summary>
    [AddINotifyPropertyChangedInterface]
    public class EnderecoDaEletronicaSensorDePressaoPopUpViewModel : ModeloApresentacaoPopUp<Void>
    {
        public EnderecoDaEletronicaSensorDePressaoPopUpViewModel(Factory<PresenterBase<AvisoZerarSensorPressaoPopUpViewModel, Void, Void>> fabricaAvisoZerar,
            Factory<PresenterBase<ConfiguracaoSensorPressaoViewModel, Void, Void>> fabricaConfigurar,
            Factory<PresenterBase<ConfiguracaoEnderecoSensorDePressaoViewModel, Void, Void>> fabricaEndereco)
        {
            // The state callbacks are empty, so the only effect a press has here is UILivre going
            // false until the pushed task ends.
            AvisoZerarSensorPressaoPopUp = CriarComando(_ => { }, () => AbrirAsync(fabricaAvisoZerar));
            ConfiguracaoSensorPressao = CriarComando(_ => { }, () => AbrirAsync(fabricaConfigurar));
            ConfiguracaoEnderecoSensorDePressao = CriarComando(_ => { }, () => AbrirAsync(fabricaEndereco));
        }

        public SynchronizedCommand AvisoZerarSensorPressaoPopUp { get; }
        public SynchronizedCommand ConfiguracaoSensorPressao { get; }
        public SynchronizedCommand ConfiguracaoEnderecoSensorDePressao { get; }
    }
}
