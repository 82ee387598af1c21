/*
 * Shows the pressure sensor submenu that the command menu pushes. The zero button pushes the
 * AvisoZerarSensorPressao warning popup instead of zeroing directly, and the configure button
 * pushes the sensor configuration screen. Both finish this popup after starting the push.
 */
using PropertyChanged;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.Estados;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.Configuracao;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.PopUp.Avisos;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.PopUp
{
    /// <summary>O submenu do sensor de pressão do comando: zerar (depois do aviso) ou configurar o sensor.</summary>
    [AddINotifyPropertyChangedInterface]
    public class SensorDePressaoPopUpViewModel : ModeloApresentacaoPopUp<Void>
    {
        public SensorDePressaoPopUpViewModel(Factory<PresenterBase<AvisoZerarSensorPressaoPopUpViewModel, Void, Void>> fabricaAvisoZerar,
            Factory<PresenterBase<ConfiguracaoSensorPressaoViewModel, Void, Void>> fabricaConfigurar)
        {
            // Each button has its own state setter, so EstadoZerar and EstadoConfigurar change
            // independently, while the base UILivre drops a press on one while the other runs.
            BtnAvisoZerarSensorDePressao = CriarComando(estado => EstadoZerar = estado, () => AbrirAsync(fabricaAvisoZerar));
            BtnConfigurarSensorDePressao = CriarComando(estado => EstadoConfigurar = estado, () => AbrirAsync(fabricaConfigurar));
        }

        public EstadosDoBotao EstadoZerar { get; private set; } = EstadosDoBotao.Normal;

        public EstadosDoBotao EstadoConfigurar { get; private set; } = EstadosDoBotao.Normal;

        public SynchronizedCommand BtnAvisoZerarSensorDePressao { get; }
        public SynchronizedCommand BtnConfigurarSensorDePressao { get; }
    }
}
