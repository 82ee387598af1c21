using System.Threading.Tasks;
using PropertyChanged;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.Estados;
using Solribex.Presentation.View;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.PopUp
{
    /// <summary>O submenu do sensor de pressão do comando: zerar (depois do aviso) ou configurar o sensor.</summary>
    [AddINotifyPropertyChangedInterface]
    public class SensorDePressaoPopUpViewModel : ModeloApresentacaoPopUp<Void>
    {
        public SensorDePressaoPopUpViewModel()
        {
            // TODO(issue 6): abrir AvisoZerarSensorPressaoPopUp.
            BtnAvisoZerarSensorDePressao = CriarComando(estado => EstadoZerar = estado, () => Task.CompletedTask);
            // TODO(issue 6): abrir ConfiguracaoSensorPressao.
            BtnConfigurarSensorDePressao = CriarComando(estado => EstadoConfigurar = estado, () => Task.CompletedTask);
        }

        public EstadosDoBotao EstadoZerar { get; private set; } = EstadosDoBotao.Normal;

        public EstadosDoBotao EstadoConfigurar { get; private set; } = EstadosDoBotao.Normal;

        public SynchronizedCommand BtnAvisoZerarSensorDePressao { get; }
        public SynchronizedCommand BtnConfigurarSensorDePressao { get; }
    }
}
