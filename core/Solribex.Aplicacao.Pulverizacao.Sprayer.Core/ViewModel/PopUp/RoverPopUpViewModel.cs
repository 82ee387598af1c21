namespace Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.PopUp
{
    /// <summary>O menu do nodo "Rover" (receptor GNSS) na configuração: seis itens.</summary>
    public class RoverPopUpViewModel : MenuDeSeisItensViewModel
    {
    }
}
