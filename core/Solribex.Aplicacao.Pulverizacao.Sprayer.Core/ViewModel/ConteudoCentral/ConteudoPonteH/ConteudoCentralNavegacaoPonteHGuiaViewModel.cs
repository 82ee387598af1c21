using PropertyChanged;
using Solribex.Presentation.View.Components.Seletor;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.ConteudoCentral.ConteudoPonteH
{
    /// <summary>O conteúdo central de navegação da Ponte H com guia.</summary>
    [AddINotifyPropertyChangedInterface]
    public class ConteudoCentralNavegacaoPonteHGuiaViewModel : IModeloApresentacaoConteudoPrincipal
    {
    }
}
