using PropertyChanged;
using Solribex.Presentation.View.Components.Seletor;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.ConteudoCentral.ConteudoIsoBus
{
    /// <summary>O conteúdo central de configuração do IsoBus.</summary>
    [AddINotifyPropertyChangedInterface]
    public class ConteudoCentralConfiguracaoIsoBusViewModel : IModeloApresentacaoConteudoPrincipal
    {
    }
}
