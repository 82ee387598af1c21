/*
 * A Xamarin.Forms page that acts as a presenter by handing every presenter and lifecycle call to
 * the view model it receives in its constructor. Running, finishing and failing are forwarded
 * unchanged, and the hardware back button notifies the view model before the default back handling
 * runs.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.Informacao;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.View.Informacao
{
    [XamlFilePath("View\\Informacao\\EnderecoDaEletronica.xaml")]
    public partial class EnderecoDaEletronica : ContentPage,
        PresenterBase<EnderecoDaEletronicaViewModel, Void, Void>,
        LifecycleStep<Void, Void>,
        IDisposable,
        PresenterHandle
    {
        public EnderecoDaEletronica(EnderecoDaEletronicaViewModel enderecoDaEletronicaViewModel)
        {
            // The same instance is both the XAML binding source and the target of every forwarded
            // call below.
            BindingContext = ModeloApresentacao = enderecoDaEletronicaViewModel;
            InitializeComponent();
        }

        public EnderecoDaEletronicaViewModel ModeloApresentacao { get; }

        public void Dispose()
        {
        }

        protected override bool OnBackButtonPressed()
        {
            // Runs before the base handling, and only the base call decides whether the back press
            // is consumed.
            ModeloApresentacao.TaskBtnVoltar();

            return base.OnBackButtonPressed();
        }

        /// <summary>
        /// Input, context and cancellation token reach the view model unchanged.
        /// </summary>
        public Task<Void> RunAsync(
            Void input,
            PresentationExecutionContext context,
            CancellationToken cancellationToken = default) =>
            ModeloApresentacao.RunAsync(input, context, cancellationToken);

        public Task<bool> Finish(Void result) =>
            ModeloApresentacao.Finish(result);

        public Task<bool> FinishWithError(Exception exception) =>
            ModeloApresentacao.FinishWithError(exception);
    }
}
