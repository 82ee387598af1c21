/*
 * Piloto node menu. It is a MenuDeSeisItensViewModel with nothing of its own, so its six items
 * each push ConfiguracaoDeInstalacao and share one state.
 */
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.Configuracao;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.PopUp
{
    /// <summary>O menu do nodo "Piloto" (piloto automático) na configuração: seis itens.</summary>
    public class PilotoPopUpViewModel : MenuDeSeisItensViewModel
    {
        /// <summary>
        /// Only forwards the factory to the base.
        /// </summary>
        public PilotoPopUpViewModel(Factory<PresenterBase<ConfiguracaoDeInstalacaoViewModel, Void, Void>> fabricaConfiguracaoDeInstalacao)
            : base(fabricaConfiguracaoDeInstalacao)
        {
        }
    }
}
