/*
 * Checks three things: the configuration content that each controller's Seletor page shows in its
 * centre, and the Root's configuration and operation content. Modules show the simulated
 * controller's flow and pressure. Tapping a module opens a popup menu, whose items lead on to
 * submenus or screens. AbrirPagina reaches a controller's page by taps from the Root. TocarModulo
 * taps by name or text, walking up the parent chain until something accepts the tap.
 * TocarEFecharPopup and AssertJuntoDe check where a popup appears and that a tap outside it
 * returns to the Root.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.Estados;
using Solribex.Aplicacao.Pulverizacao.Sprayer.View;
using Solribex.Aplicacao.Pulverizacao.Sprayer.View.AplicativoSprayer;
using Solribex.Aplicacao.Pulverizacao.Sprayer.View.Configuracao;
using Solribex.Aplicacao.Pulverizacao.Sprayer.View.ConteudosCentral;
using Solribex.Aplicacao.Pulverizacao.Sprayer.View.ConteudosCentral.ConteudoIsoBus;
using Solribex.Aplicacao.Pulverizacao.Sprayer.View.ConteudosCentral.ConteudoPonteH;
using Solribex.Aplicacao.Pulverizacao.Sprayer.View.ConteudosCentral.ConteudoTransistor;
using Solribex.Aplicacao.Pulverizacao.Sprayer.View.PopUp;
using Solribex.Aplicacao.Pulverizacao.Sprayer.View.Teste;
using Solribex.Maquina.Controladores;
using Solribex.Presentation.View.Layout.XamarinForms.Seletor;
using Xamarin.Forms;
using Xunit;
using static Solribex.Aplicacao.Pulverizacao.Sprayer.Tests.ConfiguracaoTests;
using static Solribex.Aplicacao.Pulverizacao.Sprayer.Tests.InformacaoTests;
using static Solribex.Aplicacao.Pulverizacao.Sprayer.Tests.PopUpsTests;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.Tests
{
    /// <summary>
    /// Os conteúdos centrais de configuração, cada um na página Seletor que o mostra (o conversor da página o constrói), e o
    /// conteúdo de configuração do Root, cujos módulos abrem os popups do Root junto ao módulo tocado.
    /// </summary>
    public class ConfiguracaoCentralTests
    {
        [Theory]
        [InlineData("Pulverizacao iso Bus", typeof(ConteudoCentralConfiguracaoIsoBus), "Comando", new[] { "Configuração avançada", "Válvula" }, typeof(ConfiguracaoAvancadaDeValvula), "Cancelar")]
        [InlineData("Pulverizacao Transistor", typeof(ConteudoCentralConfiguracaoTransistor), "btnGps", new[] { "Configuração do Gps" }, typeof(ConfiguracaoGpsSprayer), "Cancelar")]
        [InlineData("Pulverizacao Ponte H", typeof(ConteudoCentralConfiguracaoPonteH), "btnComando", new[] { "Teste de calibração" }, typeof(TesteDeCalibracaoDoComandoInformacao), "Voltar")]
        public async Task OModuloMostraOControladorESeuMenuAbreATelaDoItem(string controlador, Type tipo, string modulo, string[] itens, Type tela, string sair)
        {
            // Advancing 30 s with the command on lets the content show the device's flow of 60,00
            // and pressure of 1,50.
            var (app, pagina) = AbrirPagina(controlador);
            var conteudo = (ContentView)pagina.Descendants().Single(tipo.IsInstanceOfType);
            var aparelho = Servico<ControladorPulverizador>(app);
            aparelho.Modo = ModoDoComando.Ligado;
            aparelho.Avancar(TimeSpan.FromSeconds(30));
            Assert.Contains("60,00", Textos(conteudo));
            Assert.Contains("1,50", Textos(conteudo));

            // The module opens a context menu. Each listed item is tapped in the single
            // MenuContexto then on the stack, going one level deeper each time.
            TocarModulo(conteudo, modulo);
            foreach (var item in itens)
                TocarModulo(Assert.IsType<MenuContexto>(PopupNavigation.Instance.PopupStack.Single()), item);
            // After the last item, the target screen is current and no popup remains.
            var aberta = Atual(app);
            Assert.IsType(tela, aberta);
            Assert.Empty(PopupNavigation.Instance.PopupStack);

            // The screen is left with its own button, back to the controller page.
            await Sair(app, pagina, aberta, sair);
        }

        [Theory]
        [InlineData("btnSistema", typeof(SistemaPopUp), "Sistema", "Configuração", "Velocidade de simulação", "Informação")]
        [InlineData("btnGps", typeof(GpsPopUp), "GPS", "Informação")]
        [InlineData("btnRover", typeof(RoverPopUp), "Rover", "Item 1", "Item 2", "Item 3", "Item 4", "Item 5", "Item 6")]
        [InlineData("btnRtk", typeof(RTKPopUp), "RTK", "Item 1", "Item 2", "Item 3", "Item 4", "Item 5", "Item 6")]
        [InlineData("btnPiloto", typeof(PilotoPopUp), "Piloto", "Item 1", "Item 2", "Item 3", "Item 4", "Item 5", "Item 6")]
        [InlineData("btnTanque", typeof(ConfiguracaoTanquePopUp), "Tanque", "Configurar")]
        [InlineData("btnComando", typeof(ComandoPopUp), "Comando", "Teste de calibração", "Pulsos do fluxômetro", "Sensor de pressão", "Acionamento manual", "Configuração avançada")]
        [InlineData("btnSecoes", typeof(ControleDeSecaoPopUp), "Controle de seção", "Inércia no corte de seção", "Endereço")]
        public async Task NaConfiguracaoDoRootOModuloTocadoAbreSeuPopupJuntoDeleEFecharVoltaAoRoot(string modulo, Type tipo, params string[] textos)
        {
            var (app, root) = Iniciar();
            // One tap on bntTelaConfiguracao shows the Root's configuration content, where the
            // module is found by name.
            Tocar(root, "bntTelaConfiguracao");
            await TocarEFecharPopup(app, root, (Xamarin.Forms.View)root.ConteudoCentralConfiguracao.FindByName(modulo), tipo, textos);
        }

        [Fact]
        public async Task NaOperacaoDoRootOTanqueTocadoAbreSeuPopupJuntoDele()
        {
            var (app, root) = Iniciar();
            var tanque = root.ConteudoCentralOperacao.Descendants().OfType<Solribex.Presentation.View.Layout.XamarinForms.Controls.ProportionalFrame>()
                .Single(f => f.CornerRadius == 180); // o frameTanque
            await TocarEFecharPopup(app, root, tanque, typeof(OperacaoTanquePopUp), "Tanque", "Encher");
        }

        [Theory]
        [InlineData("Configuração avançada", typeof(ComandoAvancadoPopUp), true, "Comando avançado", "Controle", "Válvula", "Endereço")]
        [InlineData("Sensor de pressão", typeof(SensorDePressaoPopUp), false, "Sensor de pressão", "Zerar", "Configurar")]
        public async Task OComandoDoRootMostraOControladorEUmItemAbreOSubmenu(string item, Type tipo, bool juntoAoModulo, params string[] textos)
        {
            var (app, root) = Iniciar();
            Tocar(root, "bntTelaConfiguracao");
            var controlador = Servico<ControladorPulverizador>(app);
            // With the command on and one second advanced, the command module shows its label,
            // 1,50 bar and 60,00 l/min.
            controlador.Modo = ModoDoComando.Ligado;
            controlador.Avancar(TimeSpan.FromSeconds(1));
            var comando = (Xamarin.Forms.View)root.ConteudoCentralConfiguracao.FindByName("btnComando");
            Assert.Equal(new[] { "Comando", "1,50 bar", "60,00 l/min" }, Textos(comando));

            Assert.True(comando.SendTap());
            var menu = (ComandoPopUp)PopupNavigation.Instance.PopupStack.Single();
            // Executando returns the item's command task, and that task is awaited only after the
            // submenu has been closed.
            var aberto = Executando(Item(menu, item));
            // While the item's command runs, the menu's UI is not free.
            Assert.False(menu.ModeloApresentacao.UILivre);
            await Saiu(app, menu);
            var submenu = PopupNavigation.Instance.PopupStack.Single();
            Assert.IsType(tipo, submenu);
            Assert.Equal(textos, Textos(submenu));
            if (juntoAoModulo) AssertJuntoDe(comando, submenu); // o Root posiciona só o ComandoAvancadoPopUp, com o ComandoPopUp

            // The back button closes the submenu, which ends the item's command. The menu then
            // frees its UI and sets both item buttons back to Normal.
            Assert.True(submenu.SendBackButtonPressed());
            await aberto;
            Assert.Empty(PopupNavigation.Instance.PopupStack);
            Assert.Same(root, Atual(app));
            Assert.True(menu.ModeloApresentacao.UILivre);
            Assert.Equal(EstadosDoBotao.Normal, menu.ModeloApresentacao.EstadoConfiguracaoAvancada);
            Assert.Equal(EstadosDoBotao.Normal, menu.ModeloApresentacao.EstadoSensorDePressao);
        }

        /// <summary>Toca o elemento do Root: o popup abre sobre o Root, com os seus textos, junto ao elemento; um toque fora o fecha.</summary>
        static async Task TocarEFecharPopup(App app, Root root, Xamarin.Forms.View tocado, Type tipo, params string[] textos)
        {
            Assert.True(tocado.SendTap());
            var popup = PopupNavigation.Instance.PopupStack.Single();
            Assert.IsType(tipo, popup);
            Assert.Same(root, Atual(app));
            Assert.Equal(textos, Textos(popup));
            AssertJuntoDe(tocado, popup);

            // Saiu is started before the background click so the close can be awaited.
            var fechado = Saiu(app, popup);
            await popup.SendBackgroundClick();
            await fechado;
            Assert.Empty(PopupNavigation.Instance.PopupStack);
            Assert.Same(root, Atual(app));
        }

        /// <summary>Do Root à página Seletor do controlador, pelos toques: a Configuração duas vezes e o botão do controlador.</summary>
        static (App, Page) AbrirPagina(string controlador)
        {
            var (app, root) = Iniciar();
            Tocar(root, "bntTelaConfiguracao");
            // A second tap on bntTelaConfiguracao, with configuration already showing, opens
            // TelaControladores.
            Tocar(root, "bntTelaConfiguracao");
            var tela = Assert.IsType<TelaControladores>(Atual(app));
            // The controller's button is the only one whose texts include the controller's name.
            Assert.True(tela.Descendants().OfType<BotaoInterativoBase>().Single(b => Textos(b).Contains(controlador)).SendTap());
            return (app, Atual(app));
        }

        /// <summary>Na página do controlador, toca <paramref name="tela"/> na barra esquerda e dá a view que o centro do Seletor mostra.</summary>
        internal static (App, ContentView) AbrirConteudo(string controlador, string tela)
        {
            var (app, pagina) = AbrirPagina(controlador);
            // Taps the left-bar button whose texts include the screen name.
            Assert.True(pagina.Descendants().OfType<BotaoInterativoBase>().Single(b => Textos(b).Contains(tela)).SendTap());
            // The Seletor's centre is the ContentView with StyleId conteudoCentral, and its
            // Content is the view returned.
            return (app, (ContentView)pagina.Descendants().OfType<ContentView>().Single(c => c.StyleId == "conteudoCentral").Content);
        }

        /// <summary>Toca o elemento de nome ou texto <paramref name="chave"/>, subindo até quem aceita o toque (como o host).</summary>
        static void TocarModulo(Element raiz, string chave)
        {
            // Finds the first view whose StyleId or Label text equals the key. The view itself is
            // tried first, then each parent in turn, until SendTap returns true.
            var alvo = raiz.Descendants().OfType<Xamarin.Forms.View>().First(v => v.StyleId == chave || (v as Label)?.Text == chave);
            for (var v = alvo; v != null; v = v.Parent as Xamarin.Forms.View)
                if (v.SendTap()) return;
            // Reached only when no view on the way up accepts the tap.
            Assert.Fail("nada a tocar em " + chave);
        }

        /// <summary>O conteúdo do popup começa no centro do elemento (ou termina nele, onde passaria da borda da tela).</summary>
        static void AssertJuntoDe(VisualElement elemento, PopupPage popup)
        {
            // Computes the element's centre in page coordinates: half its size plus the X and Y of
            // each visual element up to the page, not counting the page. For example, a 40-wide
            // element at X 1000 inside a container at X 0 gives x = 1020. With a 300-wide popup,
            // TranslationX may then be 1020 or 720.
            double x = elemento.Width / 2, y = elemento.Height / 2;
            for (Element e = elemento; e != null && !(e is Page); e = e.Parent)
                if (e is VisualElement v) { x += v.X; y += v.Y; }
            // Each translation must equal either the centre or the centre minus the popup
            // content's size, within 1e-6.
            Assert.Contains(new[] { x, x - popup.Content.Width }, v => Math.Abs(v - popup.Content.TranslationX) < 1e-6);
            Assert.Contains(new[] { y, y - popup.Content.Height }, v => Math.Abs(v - popup.Content.TranslationY) < 1e-6);
            // TranslationY must also be non-zero, so a popup left at the top edge fails.
            Assert.NotEqual(0, popup.Content.TranslationY);
        }
    }
}
