using PropertyChanged;
using Solribex.Presentation.View.Components.Seletor;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.ConteudoCentral.ConteudoIsoBus
{
    /// <summary>O conteúdo central de operação do IsoBus.</summary>
    [AddINotifyPropertyChangedInterface]
    public class ConteudoCentralOperacaoIsoBusViewModel : IModeloApresentacaoConteudoPrincipal
    {
    }
}
