/*
 * A Xamarin.Forms page that serves as the presenter by handing each run, finish and back-button
 * call to the view model supplied in its constructor. That view model is also the page's binding
 * context.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.Configuracao;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;
using Xamarin.Forms;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.View.Configuracao;

public partial class ConfiguracaoAvancadaDeValvula : ContentPage, PresenterBase<ConfiguracaoAvancadaDeValvulaViewModel, Void, Void>
{
    public ConfiguracaoAvancadaDeValvula(ConfiguracaoAvancadaDeValvulaViewModel configuracaoAvancadaDeValvulaViewModel)
    {
        // The view model is assigned before InitializeComponent, so the XAML bindings see it from
        // the start.
        base.BindingContext = this.ModeloApresentacao = configuracaoAvancadaDeValvulaViewModel;
        InitializeComponent();
    }

    public ConfiguracaoAvancadaDeValvulaViewModel ModeloApresentacao { get; }

    public void Dispose(){}

    public Task<Void> RunAsync(Void input, PresentationExecutionContext context, CancellationToken cancellationToken = default)
    {
        return ModeloApresentacao.RunAsync(input, context, cancellationToken);
    }

    /// <summary>
    /// The view model is notified first. Returning the base result keeps the platform's default
    /// back navigation.
    /// </summary>
    protected override bool OnBackButtonPressed()
    {
        ModeloApresentacao.TaskBtnVoltar();

        return base.OnBackButtonPressed();
    }
    
    public Task<bool> Finish(Void result)
    {
        return ModeloApresentacao.Finish(result);
    }

    public Task<bool> FinishWithError(Exception exception)
    {
        return ModeloApresentacao.FinishWithError(exception);
    }
}
