namespace Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.PopUp
{
    /// <summary>O menu do nodo "RTK" (correção RTK e rádio) na configuração: seis itens.</summary>
    public class RTKPopUpViewModel : MenuDeSeisItensViewModel
    {
    }
}
