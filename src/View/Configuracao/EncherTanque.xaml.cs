/*
 * A Xamarin.Forms page that acts as a presenter by passing its run, finish and error calls
 * straight to its view model, which also serves as the page's binding context. The hardware back
 * button calls the view model first, then falls back to the default back handling.
 */
#nullable enable

using System;
using System.Threading;
using System.Threading.Tasks;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.Configuracao;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;
using Xamarin.Forms;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.View.Configuracao
{
    public partial class EncherTanque : Xamarin.Forms.ContentPage, PresenterBase<Core.ViewModel.Configuracao.EncherTanqueViewModel, Void, Void>, LifecycleStep<Void, Void>, IDisposable, PresenterHandle
    {
        public EncherTanque(EncherTanqueViewModel encherTanqueViewModel)
        {
            // The view model becomes BindingContext before InitializeComponent, so bindings built
            // from XAML find it immediately.
            BindingContext = ModeloApresentacao = encherTanqueViewModel;

            InitializeComponent();
        }
        public EncherTanqueViewModel ModeloApresentacao { get; }
        public void Dispose()
        {
        }
        protected override bool OnBackButtonPressed()
        {
            ModeloApresentacao.TaskBtnVoltar();
            // The view model's handler runs first; the base result then decides the default back
            // navigation.
            return base.OnBackButtonPressed();
        }        
        
        // Infraestrutura do componente de apresentação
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

        /// <summary>
        /// The explicit interface member gives presenter callers the page's own Title.
        /// </summary>
        string Solribex.Presentation.View.PresenterHandle.Title => this.Title;
    }
}
