using PropertyChanged;
using Solribex.Presentation.View.UseCase;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.PopUp.Avisos
{
    /// <summary>O aviso sobre "Inverter leitura do sensor" da botoeira: só informa; sai com voltar ou um toque fora dele.</summary>
    [AddINotifyPropertyChangedInterface]
    public class AvisoInverterLeituraDoSensorPopUpViewModel : PresentationModelBase<Void, Void>
    {
    }
}
