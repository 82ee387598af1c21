using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.Configuracao;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.PopUp
{
    /// <summary>O menu do nodo "Rover" (receptor GNSS) na configuração: seis itens.</summary>
    public class RoverPopUpViewModel : MenuDeSeisItensViewModel
    {
        public RoverPopUpViewModel(Factory<PresenterBase<ConfiguracaoDeInstalacaoViewModel, Void, Void>> fabricaConfiguracaoDeInstalacao)
            : base(fabricaConfiguracaoDeInstalacao)
        {
        }
    }
}
