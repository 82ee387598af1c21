/*
 * Presents the IsoBus operation content: the shared operation behaviour comes from
 * ConteudoCentralOperacaoViewModelBase, which receives every dependency except the tank popup
 * factory, and this class adds only a command that pushes the tank operation popup on the same
 * navigation controller.
 */
using PropertyChanged;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.Modelos;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.Configuracao;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.PopUp;
using Solribex.Maquina.Controladores;
using Solribex.Presentation.View;
using Solribex.Presentation.View.Components.Seletor;
using Solribex.Presentation.View.UseCase;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.ConteudoCentral.ConteudoIsoBus
{
    /// <summary>O conteúdo central de operação do IsoBus; o toque no tanque também abre o menu de operação do tanque (OperacaoTanquePopUp).</summary>
    [AddINotifyPropertyChangedInterface]
    public class ConteudoCentralOperacaoIsoBusViewModel : ConteudoCentralOperacaoViewModelBase, IModeloApresentacaoConteudoPrincipal
    {
        /// <summary>
        /// The navigation controller goes both to the base and to the popup command, so the popup
        /// opens over this screen's own navigation stack.
        /// </summary>
        public ConteudoCentralOperacaoIsoBusViewModel(ControladorPulverizador controlador, Tanque tanque, ConfiguracaoPulverizador configuracao, Instalacao instalacao,
            NavigationController navegacao, Factory<PresenterBase<EncherTanqueViewModel, Void, Void>> fabricaEncherTanque,
            Factory<PresenterBase<OperacaoTanquePopUpViewModel, Void, Void>> fabricaOperacaoTanquePopUp)
            : base(controlador, tanque, configuracao, instalacao, navegacao, fabricaEncherTanque)
        {
            // Create runs inside the lambda, so each tap builds a new popup presenter.
            BtnPopUpOperacaoTanque = new SynchronizedCommand(() => navegacao.PushAsync(fabricaOperacaoTanquePopUp.Create()), SynchronizationBehavior.Ignore, true);
        }

        public SynchronizedCommand BtnPopUpOperacaoTanque { get; }
    }
}
