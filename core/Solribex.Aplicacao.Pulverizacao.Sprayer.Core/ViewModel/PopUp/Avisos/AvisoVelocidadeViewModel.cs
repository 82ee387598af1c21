using PropertyChanged;
using Solribex.Presentation.View.UseCase;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.PopUp.Avisos
{
    /// <summary>O aviso sobre a velocidade de simulação: só informa; sai com Voltar ou com um toque fora dele.</summary>
    [AddINotifyPropertyChangedInterface]
    public class AvisoVelocidadeViewModel : PresentationModelBase<Void, Void>
    {
    }
}
