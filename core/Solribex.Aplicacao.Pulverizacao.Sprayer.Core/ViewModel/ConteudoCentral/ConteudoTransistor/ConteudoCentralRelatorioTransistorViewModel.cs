using PropertyChanged;
using Solribex.Presentation.View.Components.Seletor;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.ConteudoCentral.ConteudoTransistor
{
    /// <summary>O conteúdo central de relatório do Transistor.</summary>
    [AddINotifyPropertyChangedInterface]
    public class ConteudoCentralRelatorioTransistorViewModel : IModeloApresentacaoConteudoPrincipal
    {
    }
}
