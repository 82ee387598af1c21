using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.Configuracao;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.PopUp
{
    /// <summary>O menu do nodo "RTK" (correção RTK e rádio) na configuração: seis itens.</summary>
    public class RTKPopUpViewModel : MenuDeSeisItensViewModel
    {
        public RTKPopUpViewModel(Factory<PresenterBase<ConfiguracaoDeInstalacaoViewModel, Void, Void>> fabricaConfiguracaoDeInstalacao)
            : base(fabricaConfiguracaoDeInstalacao)
        {
        }
    }
}
