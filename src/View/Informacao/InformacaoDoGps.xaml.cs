/*
 * A Xamarin.Forms page that serves as the presenter for InformacaoDoGpsViewModel. The constructor
 * binds the page to the view model. RunAsync, Finish and FinishWithError forward straight to that
 * view model. The back button notifies the view model before the default back handling runs.
 */
namespace Solribex.Aplicacao.Pulverizacao.Sprayer.View.Informacao
{
    using System;
    using System.Threading;
    using System.Threading.Tasks;
    using Rg.Plugins.Popup.Pages;
    using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel;
    using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.Informacao;
    using Solribex.Aplicacao.Pulverizacao.Sprayer.Traducao;
    using Solribex.Presentation.View.Layout.XamarinForms.Controls.Figma.Cabecalhos;
    using Solribex.Presentation.View.UseCase;
    using Solribex.Presentation.View;
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;
    using Void = Solribex.Libraries.Common.Infrastructure.Void;

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class InformacaoDoGps : ContentPage, PresenterBase<InformacaoDoGpsViewModel, Void, Void>, PresenterHandle
    {
        public InformacaoDoGps(InformacaoDoGpsViewModel informacaoDoGpsViewModel)
        {
            // The binding context is set before InitializeComponent so that XAML bindings created
            // during initialization resolve against the view model; the same instance is kept for
            // delegation.
            this.BindingContext = this.ModeloApresentacao = informacaoDoGpsViewModel;
            InitializeComponent();
        }

        public InformacaoDoGpsViewModel ModeloApresentacao { get; }

        /// <summary>
        /// Explicit interface implementation that exposes the page's own Title through
        /// PresenterHandle.
        /// </summary>
        string PresenterHandle.Title => base.Title;

        public void Dispose()
        {
        }

        protected override bool OnBackButtonPressed()
        {
            // The view model is notified first; then the base class decides the back-press
            // outcome, which is returned unchanged.
            this.ModeloApresentacao.TaskBtnVoltar();

            return base.OnBackButtonPressed();
        }

        /// <summary>
        /// Execution is forwarded to the view model with the same input, context and token, so the
        /// page adds no presenter logic.
        /// </summary>
        public Task<Void> RunAsync(Void input, PresentationExecutionContext context, CancellationToken cancellationToken = default)
            => ModeloApresentacao.RunAsync(input, context, cancellationToken);

        public Task<bool> Finish(Void result) => ModeloApresentacao.Finish(result);

        public Task<bool> FinishWithError(Exception exception)
            => ModeloApresentacao.FinishWithError(exception);
    }
}
