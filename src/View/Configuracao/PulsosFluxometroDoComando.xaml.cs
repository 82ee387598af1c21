/*
 * Xamarin.Forms page that binds to its view model and passes the presenter's run, finish and error
 * calls, plus the back button, straight to it, so all flow logic lives in the view model.
 */
namespace Solribex.Aplicacao.Pulverizacao.Sprayer.View.Configuracao;

using System;
using System.Threading;
using System.Threading.Tasks;
using Core.ViewModel.Configuracao;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;
using Void = Solribex.Libraries.Common.Infrastructure.Void;
using Xamarin.Forms.Xaml;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class PulsosFluxometroDoComando : PresenterBase<PulsosFluxometroDoComandoViewModel, Void, Void>, IDisposable
{
    public PulsosFluxometroDoComando(PulsosFluxometroDoComandoViewModel pulsosFluxometroDoComandoViewModel)
    {
        // The view model is set as binding context before InitializeComponent, so XAML bindings
        // find it as soon as they are created.
        this.BindingContext = this.ModeloApresentacao = pulsosFluxometroDoComandoViewModel;
        this.InitializeComponent();
    }

    public PulsosFluxometroDoComandoViewModel ModeloApresentacao { get; }

    /// <summary>
    /// Explicit interface member that exposes the page's own Title.
    /// </summary>
    string PresenterHandle.Title => this.Title;

    public void Dispose()
    {
    }

    public Task<Void> RunAsync(Void input, PresentationExecutionContext context, CancellationToken cancellationToken = default)
    {
        return this.ModeloApresentacao.RunAsync(input, context, cancellationToken);
    }

    public Task<bool> Finish(Void result)
    {
        return this.ModeloApresentacao.Finish(result);
    }

    public Task<bool> FinishWithError(Exception exception)
    {
        return this.ModeloApresentacao.FinishWithError(exception);
    }

    /// <summary>
    /// The view model is told first, then the base handling decides whether the back press is
    /// consumed.
    /// </summary>
    protected override bool OnBackButtonPressed()
    {
        this.ModeloApresentacao.TaskBtnVoltar();
        return base.OnBackButtonPressed();
    }
}
