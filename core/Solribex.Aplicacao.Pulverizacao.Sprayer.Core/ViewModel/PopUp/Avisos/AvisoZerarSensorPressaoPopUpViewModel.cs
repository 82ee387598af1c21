using System.Threading.Tasks;
using PropertyChanged;
using Solribex.Maquina.Controladores;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.PopUp.Avisos
{
    /// <summary>
    /// A pergunta antes de zerar o sensor de pressão: Confirmar (ou "Zerar") faz o sensor tomar a leitura atual como zero;
    /// "Não", voltar ou um toque fora saem sem zerar.
    /// </summary>
    [AddINotifyPropertyChangedInterface]
    public class AvisoZerarSensorPressaoPopUpViewModel : PresentationModelBase<Void, Void>
    {
        public AvisoZerarSensorPressaoPopUpViewModel(ControladorPulverizador controlador)
        {
            BtnVoltar = new SynchronizedCommand(() => Finish(Void.Value), SynchronizationBehavior.Ignore, true);
            BtnConfirmar = new SynchronizedCommand(() =>
            {
                controlador.ZerarSensorDePressao();
                return Finish(Void.Value);
            }, SynchronizationBehavior.Ignore, true);
        }

        public SynchronizedCommand BtnVoltar { get; }

        public SynchronizedCommand BtnConfirmar { get; }
    }

    /// <summary>O aviso "Deseja zerar o sensor de pressão?" de quem acaba de configurar o sensor: "Zerar" zera, "Não" deixa.</summary>
    public class AvisoSensorDePressaoPopUpViewModel : AvisoZerarSensorPressaoPopUpViewModel
    {
        public AvisoSensorDePressaoPopUpViewModel(ControladorPulverizador controlador) : base(controlador)
        {
        }
    }
}
