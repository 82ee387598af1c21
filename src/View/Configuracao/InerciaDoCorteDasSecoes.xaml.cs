/*
 * A Xamarin.Forms page whose presenter calls (run, finish, finish with error) are all handed to
 * the view model it receives. That view model is also the page's binding source.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.Configuracao;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel;
using Xamarin.Forms;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.View.Configuracao
{
    public partial class InerciaDoCorteDasSecoes : ContentPage, PresenterBase<InerciaDoCorteDasSecoesViewModel, Void, Void>
    {
        public InerciaDoCorteDasSecoesViewModel ModeloApresentacao { get; }

        public InerciaDoCorteDasSecoes(InerciaDoCorteDasSecoesViewModel inerciaDoCorteDasSecoesViewModel)
        {
            // The binding context is set before InitializeComponent, so elements built from the
            // XAML inherit the view model as they are created.
            BindingContext = ModeloApresentacao = inerciaDoCorteDasSecoesViewModel;
            InitializeComponent();
        }

        /// <summary>
        /// The presenter title is the page's own Title.
        /// </summary>
        string PresenterHandle.Title => Title;

        public void Dispose() { }

        protected override bool OnBackButtonPressed()
        {
            // The view model is told first. The base call's result then decides whether the back
            // press is consumed.
            ModeloApresentacao.TaskBtnVoltar();

            return base.OnBackButtonPressed();
        }

        public Task<Void> RunAsync(Void input, PresentationExecutionContext context, CancellationToken cancellationToken = default) =>
            ModeloApresentacao.RunAsync(input, context, cancellationToken);

        public Task<bool> Finish(Void result) => ModeloApresentacao.Finish(result);

        public Task<bool> FinishWithError(Exception exception) => ModeloApresentacao.FinishWithError(exception);
    }
}
