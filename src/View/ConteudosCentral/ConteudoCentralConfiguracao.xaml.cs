using System;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.ConteudoCentral.ConteudoIsoBus;
using Solribex.Validation;
using Xamarin.Forms;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.View.ConteudosCentral
{
    /// <summary>
    /// O conteúdo de configuração que o Root mostra no centro: os módulos Sistema, GPS, Rover, RTK, Piloto, Comando e Seções,
    /// com as leituras do controlador, e o Tanque. O toque num módulo roda o comando do Root (o contexto) que abre o popup do
    /// módulo, e o evento Tap* do módulo leva o elemento tocado a quem mostra o conteúdo (o Root põe ali o popup).
    /// </summary>
    public partial class ConteudoCentralConfiguracao : ContentView
    {
        public ConteudoCentralConfiguracao(ConteudoCentralConfiguracaoIsoBusViewModel conteudoCentralConfiguracaoViewModel)
        {
            // A null model throws here, before anything is assigned or the XAML is loaded.
            Requires.NotNull(conteudoCentralConfiguracaoViewModel, nameof(conteudoCentralConfiguracaoViewModel));
            ConteudoCentralConfiguracaoIsoBusViewModel = conteudoCentralConfiguracaoViewModel;
            InitializeComponent();
        }

        public ConteudoCentralConfiguracaoIsoBusViewModel ConteudoCentralConfiguracaoIsoBusViewModel { get; }

        /// <summary>
        /// Each event passes on the element that was tapped, so a listener can place a popup next
        /// to it.
        /// </summary>
        public event EventHandler TapConfiguracaoSistema, TapConfiguracaoGps, TapConfiguracaoRover, TapConfiguracaoRTK, TapConfiguracaoPiloto,
            TapConfiguracaoTanque, TapConfiguracaoComando, TapConfiguracaoSecoes;

        /// <summary>
        /// The sender is forwarded unchanged. With no subscriber, a tap does nothing here.
        /// </summary>
        private void TocarSistema(object sender, EventArgs e) => TapConfiguracaoSistema?.Invoke(sender, e);
        private void TocarGps(object sender, EventArgs e) => TapConfiguracaoGps?.Invoke(sender, e);
        private void TocarRover(object sender, EventArgs e) => TapConfiguracaoRover?.Invoke(sender, e);
        private void TocarRtk(object sender, EventArgs e) => TapConfiguracaoRTK?.Invoke(sender, e);
        private void TocarPiloto(object sender, EventArgs e) => TapConfiguracaoPiloto?.Invoke(sender, e);
        private void TocarTanque(object sender, EventArgs e) => TapConfiguracaoTanque?.Invoke(sender, e);
        private void TocarComando(object sender, EventArgs e) => TapConfiguracaoComando?.Invoke(sender, e);
        private void TocarSecoes(object sender, EventArgs e) => TapConfiguracaoSecoes?.Invoke(sender, e);
    }
}
