/*
 * A Xamarin.Forms page that takes its view model through the constructor, binds to it, and
 * forwards the presenter's run and finish calls to it, so the page itself holds no logic.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.Configuracao;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;
using Xamarin.Forms;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.View.Configuracao
{
    public partial class InerciaDoCorteDeSecaoAtuador : ContentPage, 
        PresenterBase<InerciaDoCorteDeSecaoAtuadorViewModel, Void, Void>
    {
        public InerciaDoCorteDeSecaoAtuador(InerciaDoCorteDeSecaoAtuadorViewModel inerciaDoCorteDeSecaoAtuadorViewModel)
        {
            // The binding context is set before InitializeComponent so that bindings declared in
            // XAML resolve against the view model as soon as the page is built.
            this.BindingContext = ModeloApresentacao = inerciaDoCorteDeSecaoAtuadorViewModel;
            InitializeComponent();
        }

        public InerciaDoCorteDeSecaoAtuadorViewModel ModeloApresentacao { get; }

        public void Dispose()
        {
        }

        protected override bool OnBackButtonPressed()
        {
            // The view model's back handler runs first, and the base result still decides whether
            // the press is consumed.
            ModeloApresentacao.TaskBtnVoltar();
            return base.OnBackButtonPressed();
        }

        public Task<Void> RunAsync(Void input, PresentationExecutionContext context, CancellationToken cancellationToken = default)
            => ModeloApresentacao.RunAsync(input, context, cancellationToken);

        public Task<bool> Finish(Void result) => ModeloApresentacao.Finish(result);

        public Task<bool> FinishWithError(Exception exception) => ModeloApresentacao.FinishWithError(exception);

        /// <summary>
        /// The presenter's title is the page's own Title property.
        /// </summary>
        string PresenterHandle.Title => base.Title;
    }
}
