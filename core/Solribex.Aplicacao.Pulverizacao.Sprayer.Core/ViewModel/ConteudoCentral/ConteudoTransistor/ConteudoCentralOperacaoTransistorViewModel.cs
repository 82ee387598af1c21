/*
 * Presents the Transistor operation content, shaped like the Ponte H one:
 * ConteudoCentralOperacaoViewModelBase does all the work, and this type adds the main-content
 * interface.
 */
using PropertyChanged;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.Modelos;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.Configuracao;
using Solribex.Maquina.Controladores;
using Solribex.Presentation.View;
using Solribex.Presentation.View.Components.Seletor;
using Solribex.Presentation.View.UseCase;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.ConteudoCentral.ConteudoTransistor
{
    /// <summary>O conteúdo central de operação do Transistor.</summary>
    [AddINotifyPropertyChangedInterface]
    public class ConteudoCentralOperacaoTransistorViewModel : ConteudoCentralOperacaoViewModelBase, IModeloApresentacaoConteudoPrincipal
    {
        /// <summary>
        /// Every argument passes straight to the base and no state is kept here, so behaviour
        /// changes belong in the base class.
        /// </summary>
        public ConteudoCentralOperacaoTransistorViewModel(ControladorPulverizador controlador, Tanque tanque, ConfiguracaoPulverizador configuracao, Instalacao instalacao,
            NavigationController navegacao, Factory<PresenterBase<EncherTanqueViewModel, Void, Void>> fabricaEncherTanque)
            : base(controlador, tanque, configuracao, instalacao, navegacao, fabricaEncherTanque)
        {
        }
    }
}
