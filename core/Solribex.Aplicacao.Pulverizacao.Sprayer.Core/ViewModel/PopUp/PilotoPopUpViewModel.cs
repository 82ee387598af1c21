namespace Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.PopUp
{
    /// <summary>O menu do nodo "Piloto" (piloto automático) na configuração: seis itens.</summary>
    public class PilotoPopUpViewModel : MenuDeSeisItensViewModel
    {
    }
}
