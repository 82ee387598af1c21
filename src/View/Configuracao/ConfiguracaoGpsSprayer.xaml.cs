/*
 * A Xamarin.Forms page that acts as the presenter for the GPS sprayer configuration and hands
 * running, finishing and error completion to its view model, which is also its binding context.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.Configuracao;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.View.Configuracao
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ConfiguracaoGpsSprayer : Xamarin.Forms.ContentPage, Solribex.Presentation.View.UseCase.PresenterBase<ConfiguracaoGpsSprayerViewModel, Void, Void>
    {
public ConfiguracaoGpsSprayerViewModel ModeloApresentacao { get; }

/// <summary>
/// Explicit interface member that reports the page's own Title as the presenter title.
/// </summary>
string Solribex.Presentation.View.PresenterHandle.Title => base.Title;

public ConfiguracaoGpsSprayer(ConfiguracaoGpsSprayerViewModel modeloApresentacao)
{
// The binding context is set before InitializeComponent, so bindings declared in the XAML find the
// view model as soon as they are created.
BindingContext = ModeloApresentacao = modeloApresentacao;
InitializeComponent();
}

/// <summary>
/// Empty, so disposing the presenter does not dispose the view model.
/// </summary>
public void Dispose() { }
public Task<bool> Finish(Void result)
        {
            return ModeloApresentacao.Finish(result);
        }

        public Task<bool> FinishWithError(Exception exception)
        {
            return ModeloApresentacao.FinishWithError(exception);
        }

        /// <summary>
        /// The input, context and token go to the view model unchanged, and its task is returned as
        /// is.
        /// </summary>
        public Task<Void> RunAsync(Void input, PresentationExecutionContext context, CancellationToken cancellationToken = default)
        {
            return ModeloApresentacao.RunAsync(input, context, cancellationToken);
        }
    }
}
