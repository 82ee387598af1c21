using PropertyChanged;
using Solribex.Presentation.View.Components.Seletor;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.ConteudoCentral
{
    /// <summary>O conteúdo central de navegação (segunda versão).</summary>
    [AddINotifyPropertyChangedInterface]
    public class ConteudoCentralNavegacao2ViewModel : IModeloApresentacaoConteudoPrincipal
    {
    }
}
