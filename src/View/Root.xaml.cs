/*
 * A Xamarin.Forms page that shows a RootViewModel, which is both its binding context and the
 * object its run, finish and error steps are handed to. The constructor takes three centre content
 * views and connects the tap events of the configuration and operation views to handlers. Each
 * handler moves the matching popup held by the view model next to the tapped element. Editor text
 * is copied into the view model's Caminho.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Solribex.Aplicacao.Login.Aplicacao.Login;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Solribex.Aplicacao.Pulverizacao.Sprayer.View.PopUp;
using Solribex.Aplicacao.Pulverizacao.Sprayer.View.ConteudosCentral;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.View
{
    public partial class Root : ContentPage, PresenterBase<RootViewModel, (SessaoUsuario SessaoUsuario, bool Simulacao), Void>, LifecycleStep<(SessaoUsuario SessaoUsuario, bool Simulacao), Void>, IDisposable, PresenterHandle
    {
        public Root(RootViewModel viewModel, ConteudoCentralConfiguracao conteudoCentralConfiguracao, ConteudoCentralOperacao conteudoCentralOperacao, ConteudoCentralNavegacao conteudoCentralNavegacao)
        {
            // The view model is set as BindingContext and stored before InitializeComponent, so
            // XAML bindings resolve against it as soon as they load.
            BindingContext = ModeloApresentacao = viewModel;
            // o conteúdo de configuração do centro (template Configuracao): o toque num módulo põe o popup do módulo junto a ele
            ConteudoCentralConfiguracao = conteudoCentralConfiguracao;
            conteudoCentralConfiguracao.TapConfiguracaoSistema += TapConfiguracaoSistema;
            conteudoCentralConfiguracao.TapConfiguracaoGps += TapConfiguracaoGps;
            conteudoCentralConfiguracao.TapConfiguracaoRover += TapConfiguracaoRover;
            conteudoCentralConfiguracao.TapConfiguracaoRTK += TapConfiguracaoRTK;
            conteudoCentralConfiguracao.TapConfiguracaoPiloto += TapConfiguracaoPiloto;
            conteudoCentralConfiguracao.TapConfiguracaoTanque += TapConfiguracaoTanque;
            conteudoCentralConfiguracao.TapConfiguracaoComando += TapConfiguracaoComando;
            conteudoCentralConfiguracao.TapConfiguracaoSecoes += TapConfiguracaoSecoes;
            // o de operação (template Operacao): o toque no tanque põe o popup do tanque junto a ele
            ConteudoCentralOperacao = conteudoCentralOperacao;
            conteudoCentralOperacao.TapFrameTanque += TapFrameTanque;
            // e o de navegação (template Navegacao)
            ConteudoCentralNavegacao = conteudoCentralNavegacao;
            InitializeComponent();
        }

        public RootViewModel ModeloApresentacao { get; }

        public ConteudoCentralConfiguracao ConteudoCentralConfiguracao { get; }

        public ConteudoCentralOperacao ConteudoCentralOperacao { get; }

        public ConteudoCentralNavegacao ConteudoCentralNavegacao { get; }

        /// <summary>Formato do id das imagens embutidas: string.Format(Root.ImagePrefix, "x.png").</summary>
        public const string ImagePrefix = "Solribex.Aplicacao.Pulverizacao.Sprayer.Imagens.{0}";

        /// <summary>
        /// Runs on every text change, not only on commit, and copies the new value as is, empty
        /// text included, into Caminho.
        /// </summary>
        private void OnEditorChanged(object sender, TextChangedEventArgs e)
        {
            ModeloApresentacao.Caminho = e.NewTextValue;
        }

        public void Dispose()
        {
        }

        /// <summary>
        /// Delegates the whole run to the view model and returns its result unchanged, so the page
        /// adds no behaviour of its own to the lifecycle.
        /// </summary>
        public async Task<Void> RunAsync((SessaoUsuario SessaoUsuario, bool Simulacao) input, PresentationExecutionContext context, CancellationToken cancellationToken = default)
        {
            return await ModeloApresentacao.RunAsync(input, context, cancellationToken).WithSync();
        }

        /// <summary>
        /// Finish and FinishWithError likewise only forward to the view model and return its
        /// answer.
        /// </summary>
        public Task<bool> Finish(Void result)
        {
            return ModeloApresentacao.Finish(result);
        }

        public Task<bool> FinishWithError(Exception exception)
        {
            return ModeloApresentacao.FinishWithError(exception);
        }


        /// <summary>
        /// Returning false without calling the base reports the press as unhandled, leaving it to
        /// the platform's default handling.
        /// </summary>
        protected override bool OnBackButtonPressed() => false;


        /// <summary>
        /// Each tap handler casts the sender to VisualElement and the popup to PopUpPosicionavel.
        /// An event raised with another sender type, or a popup not of that type, throws
        /// InvalidCastException.
        /// </summary>
        private void TapConfiguracaoSistema(object sender, EventArgs e)
        {
            ((PopUpPosicionavel)ModeloApresentacao.SistemaPopUp).AtualizarPosicao((VisualElement)sender);
        }

        private void TapConfiguracaoGps(object sender, EventArgs e)
        {
            ((PopUpPosicionavel)ModeloApresentacao.GpsPopUp).AtualizarPosicao((VisualElement)sender);
        }

        /// <summary>
        /// Both the basic and the advanced command popups are anchored to the same tapped element,
        /// so whichever one is shown opens beside it.
        /// </summary>
        private void TapConfiguracaoComando(object sender, EventArgs e)
        {
            ((PopUpPosicionavel)ModeloApresentacao.ComandoPopUp).AtualizarPosicao((VisualElement)sender);
            ((PopUpPosicionavel)ModeloApresentacao.ComandoAvancadoPopUp).AtualizarPosicao((VisualElement)sender);
        }

        private void TapConfiguracaoTanque(object sender, EventArgs e)
        {
            ((PopUpPosicionavel)ModeloApresentacao.ConfiguracaoTanquePopUp).AtualizarPosicao((VisualElement)sender);
        }

        /// <summary>
        /// The operation view's tank frame positions OperacaoTanquePopUp, a different popup from
        /// the configuration tank's ConfiguracaoTanquePopUp.
        /// </summary>
        private void TapFrameTanque(object sender, EventArgs e)
        {
            ((PopUpPosicionavel)ModeloApresentacao.OperacaoTanquePopUp).AtualizarPosicao((VisualElement)sender);
        }

        private void TapConfiguracaoRover(object sender, EventArgs e)
        {
            ((PopUpPosicionavel)ModeloApresentacao.RoverPopUp).AtualizarPosicao((VisualElement)sender);
        }

        private void TapConfiguracaoRTK(object sender, EventArgs e)
        {
            ((PopUpPosicionavel)ModeloApresentacao.RtkPopUp).AtualizarPosicao((VisualElement)sender);
        }

        private void TapConfiguracaoPiloto(object sender, EventArgs e)
        {
            ((PopUpPosicionavel)ModeloApresentacao.PilotoPopUp).AtualizarPosicao((VisualElement)sender);
        }

        private void TapConfiguracaoSecoes(object sender, EventArgs e)
        {
            ((PopUpPosicionavel)ModeloApresentacao.ControleDeSecaoPopUp).AtualizarPosicao((VisualElement)sender);
        }
    }
}
