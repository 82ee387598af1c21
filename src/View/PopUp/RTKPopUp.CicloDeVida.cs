/*
 * Hooks the RTK popup into its presenter base by reporting a type id, building the view model when
 * loaded, and sending dispose and message handling on to ODispose and HMessage.
 */
using Solribex.Aplicacao.Login.Aplicacao;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Anexo;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Aplicacao.PopUp.RTK;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.PopUp;
using Solribex.Aplicacao.Pulverizacao.Sprayer.DeclaracaoDeInterface;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Dispositivo;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Entradas;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Principal;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Recurso.Idioma;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Sugestao.Container;
using Solribex.Mathematics.Infrastructure;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.View.PopUp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RTKPopUp :
        PopUpPosicionavel, PresenterBase<RTKPopUpViewModel, Void, Void>
    {
        #region PresenterBase<RTKPopUpViewModel, Void, Void> Members

        /// <summary>
        /// The id is the Tipo.PopUpRTK enum member cast to int.
        /// </summary>
        public override int GetTypeId() => (int)Tipo.PopUpRTK;

        /// <summary>
        /// The target-typed new builds the declared type of ModeloApresentacao from an
        /// InstanciadorPopUpRTK that wraps injector, so injector must be set before load.
        /// </summary>
        protected override void OnLoad() => ModeloApresentacao = new(new InstanciadorPopUpRTK(injector));

        protected override void OnDispose() => ODispose();

        /// <summary>
        /// The Void message carries no data, so it is ignored and HMessage is called.
        /// </summary>
        public override void HandleMessage(Void message) => HMessage();

        #endregion
    }
}
