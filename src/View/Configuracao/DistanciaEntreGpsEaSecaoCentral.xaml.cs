/*
 * Xamarin.Forms page that hosts a configuration view model and passes the presenter lifecycle to
 * it. The constructor binds the view model. A back press notifies it, and RunAsync, Finish and
 * FinishWithError return its tasks directly.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;
using Xamarin.Forms;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.View.Configuracao
{
    public partial class DistanciaEntreGpsEaSecaoCentral : ContentPage
        , PresenterBase<Core.ViewModel.Configuracao.DistanciaEntreGpsEaSecaoCentralViewModel, Void, Void>
    {
        public DistanciaEntreGpsEaSecaoCentral(Core.ViewModel.Configuracao.DistanciaEntreGpsEaSecaoCentralViewModel distanciaEntreGpsEaSecaoCentralViewModel)
        {
            // Set before InitializeComponent, so the page's bindings have the view model as their
            // source from the start.
            BindingContext = ModeloApresentacao = distanciaEntreGpsEaSecaoCentralViewModel;

            InitializeComponent();
        }

        public Core.ViewModel.Configuracao.DistanciaEntreGpsEaSecaoCentralViewModel ModeloApresentacao { get; }

        public void Dispose() { }

        protected override bool OnBackButtonPressed()
        {
            // The view model hears of the back press before the default handling decides the
            // result.
            ModeloApresentacao.TaskBtnVoltar();

            return base.OnBackButtonPressed();
        }

        public Task<Void> RunAsync(Void input, PresentationExecutionContext context, CancellationToken cancellationToken = default)
            => ModeloApresentacao.RunAsync(input, context, cancellationToken);

        public Task<bool> Finish(Void result)
            => ModeloApresentacao.Finish(result);

        public Task<bool> FinishWithError(Exception exception)
            => ModeloApresentacao.FinishWithError(exception);

        /// <summary>
        /// Explicit interface member reporting the page's own Title.
        /// </summary>
        string PresenterHandle.Title => base.Title;
    }
}
