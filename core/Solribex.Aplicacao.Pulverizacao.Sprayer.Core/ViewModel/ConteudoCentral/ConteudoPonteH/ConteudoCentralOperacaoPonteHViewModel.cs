using PropertyChanged;
using Solribex.Presentation.View.Components.Seletor;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.ConteudoCentral.ConteudoPonteH
{
    /// <summary>O conteúdo central de operação da Ponte H.</summary>
    [AddINotifyPropertyChangedInterface]
    public class ConteudoCentralOperacaoPonteHViewModel : IModeloApresentacaoConteudoPrincipal
    {
    }
}
