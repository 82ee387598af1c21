/*
 * Shows a popup whose bindings and presenter lifecycle belong to a SistemaPopUpViewModel:
 * RunAsync, Finish and FinishWithError pass straight to it, and both the back button and a
 * background click go to its back-navigation handler.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.PopUp;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.View.PopUp
{
    public partial class SistemaPopUp : PopUpPosicionavel, PresenterBase<SistemaPopUpViewModel, Void, Void>
    {
        public SistemaPopUp(SistemaPopUpViewModel sistemaPopUpViewModel)
        {
            // One instance serves as both binding context and presenter model, assigned before
            // InitializeComponent so XAML bindings resolve against it as the markup loads.
            BindingContext = ModeloApresentacao = sistemaPopUpViewModel;
            InitializeComponent();
        }

        public SistemaPopUpViewModel ModeloApresentacao { get; }

        /// <summary>
        /// Explicit interface member, so PresenterHandle reports the page's own Title.
        /// </summary>
        string PresenterHandle.Title => Title;

        public void Dispose()
        {
        }        

        public Task<Void> RunAsync(Void input, PresentationExecutionContext context, CancellationToken cancellationToken = default)
        {
            return ModeloApresentacao.RunAsync(input, context, cancellationToken);
        }

        public Task<bool> Finish(Void result)
        {
            return ModeloApresentacao.Finish(result);
        }

        public Task<bool> FinishWithError(Exception exception)
        {
            return ModeloApresentacao.FinishWithError(exception);
        }

        protected override bool OnBackButtonPressed()
        {
            // The view model's back handler is run through WithSync before the method returns
            // true.
            ModeloApresentacao.VoltarComBackButtonPressAsync(Void.Value).WithSync();

            return true;
        }

        protected override bool OnBackgroundClicked()
        {
            // A background click takes the same path as the back button, so both ways of leaving
            // go through the view model.
            ModeloApresentacao.VoltarComBackButtonPressAsync(Void.Value).WithSync();

            return true;
        }        
    }
}
