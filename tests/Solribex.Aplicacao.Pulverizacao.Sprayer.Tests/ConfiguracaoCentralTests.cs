using System;
using System.Linq;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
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
    /// Os conteúdos centrais de configuração, construídos como os conversores das páginas os constroem (com o ViewModel do
    /// contêiner), e o conteúdo de configuração do Root, cujos módulos abrem os popups do Root junto ao módulo tocado.
    /// </summary>
    public class ConfiguracaoCentralTests
    {
        [Theory]
        [InlineData(typeof(ConteudoCentralConfiguracaoIsoBus), "Comando", new[] { "Configuração avançada", "Válvula" }, typeof(ConfiguracaoAvancadaDeValvula), "Cancelar")]
        [InlineData(typeof(ConteudoCentralConfiguracaoTransistor), "btnGps", new[] { "Configuração do Gps" }, typeof(ConfiguracaoGpsSprayer), "Cancelar")]
        [InlineData(typeof(ConteudoCentralConfiguracaoPonteH), "btnComando", new[] { "Teste de calibração" }, typeof(TesteDeCalibracaoDoComandoInformacao), "Voltar")]
        public async Task OModuloMostraOControladorESeuMenuAbreATelaDoItem(Type tipo, string modulo, string[] itens, Type tela, string sair)
        {
            var (app, root) = Iniciar();
            var modelo = app.Servicos.GetService(tipo.GetConstructors().Single().GetParameters().Single().ParameterType);
            var conteudo = (ContentView)Activator.CreateInstance(tipo, modelo);
            var controlador = Servico<ControladorPulverizador>(app);
            controlador.Modo = ModoDoComando.Ligado;
            controlador.Avancar(TimeSpan.FromSeconds(30));
            Assert.Contains("60,00", Textos(conteudo));
            Assert.Contains("1,50", Textos(conteudo));

            TocarModulo(conteudo, modulo);
            foreach (var item in itens)
            {
                await Ate(() => PopupNavigation.Instance.PopupStack.LastOrDefault() is MenuContexto menu && Textos(menu).Contains(item));
                TocarModulo(PopupNavigation.Instance.PopupStack.Last(), item);
            }
            await Ate(() => tela.IsInstanceOfType(Atual(app)));
            Assert.Empty(PopupNavigation.Instance.PopupStack);

            Tocar(Atual(app), sair);
            await Ate(() => Atual(app) == root);
        }

        [Theory]
        [InlineData("btnSistema", typeof(SistemaPopUp))]
        [InlineData("btnGps", typeof(GpsPopUp))]
        [InlineData("btnRover", typeof(RoverPopUp))]
        [InlineData("btnRtk", typeof(RTKPopUp))]
        [InlineData("btnPiloto", typeof(PilotoPopUp))]
        [InlineData("btnTanque", typeof(ConfiguracaoTanquePopUp))]
        [InlineData("btnComando", typeof(ComandoPopUp))]
        [InlineData("btnSecoes", typeof(ControleDeSecaoPopUp))]
        public async Task NaConfiguracaoDoRootOModuloTocadoAbreSeuPopupJuntoDeleEFecharVoltaAoRoot(string modulo, Type tipo)
        {
            var (app, root) = Iniciar();
            Tocar(root, "bntTelaConfiguracao");
            var tocado = (Xamarin.Forms.View)root.ConteudoCentralConfiguracao.FindByName(modulo);

            Assert.True(tocado.SendTap());
            var popup = (PopupPage)PopupNavigation.Instance.PopupStack.Single();
            Assert.IsType(tipo, popup);
            AssertJuntoDe(tocado, popup);

            await popup.SendBackgroundClick();
            await Ate(() => PopupNavigation.Instance.PopupStack.Count == 0);
            Assert.Same(root, Atual(app));
        }

        [Fact]
        public async Task NaOperacaoDoRootOTanqueTocadoAbreSeuPopupJuntoDele()
        {
            var (app, root) = Iniciar();
            var tanque = root.ConteudoCentralOperacao.Descendants().OfType<Solribex.Presentation.View.Layout.XamarinForms.Controls.ProportionalFrame>()
                .Single(f => f.CornerRadius == 180); // o frameTanque

            Assert.True(tanque.SendTap());
            var popup = (PopupPage)PopupNavigation.Instance.PopupStack.Single();
            Assert.IsType<OperacaoTanquePopUp>(popup);
            AssertJuntoDe(tanque, popup);

            await popup.SendBackgroundClick();
            await Ate(() => PopupNavigation.Instance.PopupStack.Count == 0);
            Assert.Same(root, Atual(app));
        }

        [Fact]
        public async Task OComandoDoRootMostraOControladorEAbreOSubmenuJuntoAoModulo()
        {
            var (app, root) = Iniciar();
            Tocar(root, "bntTelaConfiguracao");
            var controlador = Servico<ControladorPulverizador>(app);
            controlador.Modo = ModoDoComando.Ligado;
            controlador.Avancar(TimeSpan.FromSeconds(1));
            var comando = (Xamarin.Forms.View)root.ConteudoCentralConfiguracao.FindByName("btnComando");
            Assert.Equal(new[] { "Comando", "1,50 bar", "60,00 l/min" }, Textos(comando));

            Assert.True(comando.SendTap());
            Assert.True(Item(PopupNavigation.Instance.PopupStack.Single(), "Configuração avançada").SendTap());
            await Ate(() => PopupNavigation.Instance.PopupStack.SingleOrDefault() is ComandoAvancadoPopUp);
            var submenu = (PopupPage)PopupNavigation.Instance.PopupStack.Single();
            AssertJuntoDe(comando, submenu);

            Assert.True(submenu.SendBackButtonPressed());
            await Ate(() => PopupNavigation.Instance.PopupStack.Count == 0);
            Assert.Same(root, Atual(app));
        }

        /// <summary>Toca o elemento de nome ou texto <paramref name="chave"/>, subindo até quem aceita o toque (como o host).</summary>
        static void TocarModulo(Element raiz, string chave)
        {
            var alvo = raiz.Descendants().OfType<Xamarin.Forms.View>().First(v => v.StyleId == chave || (v as Label)?.Text == chave);
            for (var v = alvo; v != null; v = v.Parent as Xamarin.Forms.View)
                if (v.SendTap()) return;
            Assert.Fail("nada a tocar em " + chave);
        }

        /// <summary>O conteúdo do popup começa no centro do elemento (ou termina nele, onde passaria da borda da tela).</summary>
        static void AssertJuntoDe(VisualElement elemento, PopupPage popup)
        {
            double x = elemento.Width / 2, y = elemento.Height / 2;
            for (Element e = elemento; e != null && !(e is Page); e = e.Parent)
                if (e is VisualElement v) { x += v.X; y += v.Y; }
            Assert.Contains(new[] { x, x - popup.Content.Width }, v => Math.Abs(v - popup.Content.TranslationX) < 1e-6);
            Assert.Contains(new[] { y, y - popup.Content.Height }, v => Math.Abs(v - popup.Content.TranslationY) < 1e-6);
            Assert.NotEqual(0, popup.Content.TranslationY);
        }
    }
}
