/*
 * Presents a page for choosing a sprayer controller type, with each option bound to a
 * configuration command from the shared main presentation model. The constructor builds six button
 * models: three plain ones and three "with guide" ones, two of which also get an embedded image
 * resource name. The page's presenter contract (title, run, finish, dispose) is met by handing
 * each call to that same model, so the page and the model share one lifecycle.
 */
using System.Globalization;
using System.Threading;
using System.Threading.Tasks;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Solribex.Presentation.View.Components;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.View.AplicativoSprayer
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class TelaControladores : ContentPage, PresenterBase<ModeloApresentacaoPrincipal, Void, Void>
    {
        public ModeloApresentacaoBotaoInterativo BotaoControladorIsoBus { get; private set; }
        public ModeloApresentacaoBotaoInterativo BotaoControladorPonteH { get; private set; }
        public ModeloApresentacaoBotaoInterativo BotaoControladorTransistor { get; private set; }

        public ModeloApresentacaoBotaoInterativo BotaoControladorIsoBusComGuia { get; private set; }
        public ModeloApresentacaoBotaoInterativo BotaoControladorPonteHComGuia { get; private set; }
        public ModeloApresentacaoBotaoInterativo BotaoControladorTransistorComGuia { get; private set; }

        public TelaControladores(ModeloApresentacaoPrincipal modeloApresentacao)
        {
            // The chained assignment makes the XAML binding context and the exposed property the
            // same instance, so XAML bindings and the presenter methods act on one model.
            BindingContext = ModeloApresentacao = modeloApresentacao;
            BotaoControladorPonteH = new(ModeloApresentacao.ComandoConfiguracaoPonteH, null, "Pulverizacao Ponte H");
            BotaoControladorIsoBus = new(ModeloApresentacao.ComandoConfiguracaoIsoBus, null, "Pulverizacao iso Bus");
            BotaoControladorTransistor = new(ModeloApresentacao.ComandoConfiguracaoTransistor, null, "Pulverizacao Transistor");
            // The resource name is built from nameof of the namespace segments, so renaming those
            // namespaces changes the path. With no placeholders, string.Format returns the text
            // unchanged.
            BotaoControladorPonteHComGuia = new(ModeloApresentacao.ComandoConfiguracaoPonteHComGuia, string.Format(CultureInfo.CurrentCulture, $"Solribex.{nameof(Aplicacao)}.{nameof(Pulverizacao)}.{nameof(Sprayer)}.{nameof(Imagens)}.img_comando_de_valvula.png"), "Ponte H");
            BotaoControladorIsoBusComGuia = new(ModeloApresentacao.ComandoConfiguracaoIsoBusComGuia, null, "Pulverizacao iso Bus Com Guia");
            BotaoControladorTransistorComGuia = new(ModeloApresentacao.ComandoConfiguracaoTransistorComGuia, string.Format(CultureInfo.CurrentCulture, $"Solribex.{nameof(Aplicacao)}.{nameof(Pulverizacao)}.{nameof(Sprayer)}.{nameof(Imagens)}.Pulverização.png"), "Válvula 3 fios");
            // The buttons are assigned before the XAML tree is built, so they already exist when
            // it loads.
            InitializeComponent();
        }

        public ModeloApresentacaoPrincipal ModeloApresentacao { get; }

        /// <summary>
        /// This explicit interface member reports the page's own Title.
        /// </summary>
        string PresenterHandle.Title => base.Title;

        /// <summary>
        /// Disposing the page disposes the shared model.
        /// </summary>
        public void Dispose() => ModeloApresentacao.Dispose();

        public Task<bool> Finish(Void result) => ModeloApresentacao.Finish(result);

        public Task<bool> FinishWithError(System.Exception exception) => ModeloApresentacao.FinishWithError(exception);

        public async Task<Void> RunAsync(Void input, PresentationExecutionContext context, CancellationToken cancellationToken = default)
            => await ModeloApresentacao.RunAsync(input, context, cancellationToken).WithSync();
    }
}
