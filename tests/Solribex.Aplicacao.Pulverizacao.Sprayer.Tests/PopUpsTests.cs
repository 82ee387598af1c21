using System;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.Estados;
using Solribex.Aplicacao.Pulverizacao.Sprayer.View;
using Solribex.Aplicacao.Pulverizacao.Sprayer.View.PopUp;
using Solribex.Presentation.View;
using Xamarin.Forms;
using Xunit;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.Tests
{
    /// <summary>Os popups de menu: abrem sobre o Root com os seus itens, um item de submenu abre o submenu e fechar volta ao Root.</summary>
    public class PopUpsTests
    {
        [Theory]
        [InlineData(typeof(SistemaPopUp), "Sistema", "Configuração", "Velocidade de simulação", "Informação")]
        [InlineData(typeof(GpsPopUp), "GPS", "Informação")]
        [InlineData(typeof(ComandoAvancadoPopUp), "Comando avançado", "Controle", "Válvula", "Endereço")]
        [InlineData(typeof(SensorDePressaoPopUp), "Sensor de pressão", "Zerar", "Configurar")]
        [InlineData(typeof(ControleDeSecaoPopUp), "Controle de seção", "Inércia no corte de seção", "Endereço")]
        [InlineData(typeof(ConfiguracaoTanquePopUp), "Tanque", "Configurar")]
        [InlineData(typeof(OperacaoTanquePopUp), "Tanque", "Encher")]
        [InlineData(typeof(RoverPopUp), "Rover", "Item 1", "Item 2", "Item 3", "Item 4", "Item 5", "Item 6")]
        [InlineData(typeof(RTKPopUp), "RTK", "Item 1", "Item 2", "Item 3", "Item 4", "Item 5", "Item 6")]
        [InlineData(typeof(PilotoPopUp), "Piloto", "Item 1", "Item 2", "Item 3", "Item 4", "Item 5", "Item 6")]
        public async Task OPopupMostraSeusItensSobreORootEFechaComUmToqueFora(Type tipo, params string[] textos)
        {
            var (app, root) = Iniciar();
            var popup = (PopupPage)app.Servicos.GetService(tipo);
            var execucao = Navegacao(app).PushAsync((dynamic)popup);

            Assert.Equal(new[] { popup }, PopupNavigation.Instance.PopupStack);
            Assert.Same(root, ((NavigationPage)app.MainPage).CurrentPage);
            Assert.Equal(textos, popup.Descendants().OfType<Label>().Select(l => l.Text));

            await popup.SendBackgroundClick();
            await (Task)execucao;
            await Ate(() => PopupNavigation.Instance.PopupStack.Count == 0);
        }

        [Theory]
        [InlineData("Configuração avançada", typeof(ComandoAvancadoPopUp))]
        [InlineData("Sensor de pressão", typeof(SensorDePressaoPopUp))]
        public async Task UmItemDoComandoAbreOSubmenuNoLugarDoComandoEFecharVoltaAoRoot(string item, Type submenu)
        {
            var (app, root) = Iniciar();
            var comando = (ComandoPopUp)app.Servicos.GetService(typeof(ComandoPopUp));
            var execucao = Navegacao(app).PushAsync(comando, root.ModeloApresentacao.SessaoUsuario);

            Assert.True(Item(comando, item).SendTap());
            Assert.False(comando.ModeloApresentacao.UILivre);
            await execucao;
            await Ate(() => PopupNavigation.Instance.PopupStack.Count == 1);
            var aberto = (PopupPage)PopupNavigation.Instance.PopupStack.Single();
            Assert.IsType(submenu, aberto);

            Assert.True(aberto.SendBackButtonPressed());
            await Ate(() => PopupNavigation.Instance.PopupStack.Count == 0 && comando.ModeloApresentacao.UILivre);
            Assert.Same(root, ((NavigationPage)app.MainPage).CurrentPage);
            Assert.Equal(EstadosDoBotao.Normal, comando.ModeloApresentacao.EstadoConfiguracaoAvancada);
            Assert.Equal(EstadosDoBotao.Normal, comando.ModeloApresentacao.EstadoSensorDePressao);
        }

        [Theory]
        [InlineData("TapConfiguracaoSistema", "BtnPopUpSistema", typeof(SistemaPopUp))]
        [InlineData("TapConfiguracaoGps", "BtnPopUpGps", typeof(GpsPopUp))]
        [InlineData("TapConfiguracaoComando", "BtnPopUpComando", typeof(ComandoPopUp))]
        [InlineData("TapConfiguracaoTanque", "BtnPopUpConfiguracaoTanque", typeof(ConfiguracaoTanquePopUp))]
        [InlineData("TapFrameTanque", "BtnPopUpOperacaoTanque", typeof(OperacaoTanquePopUp))]
        [InlineData("TapConfiguracaoRover", "BtnPopUpRover", typeof(RoverPopUp))]
        [InlineData("TapConfiguracaoRTK", "BtnPopUpRtk", typeof(RTKPopUp))]
        [InlineData("TapConfiguracaoPiloto", "BtnPopUpPiloto", typeof(PilotoPopUp))]
        [InlineData("TapConfiguracaoSecoes", "BtnPopUpControleDeSecao", typeof(ControleDeSecaoPopUp))]
        public async Task OPopupAbreDoRootJuntoAoElementoTocadoEFecharVoltaAoRoot(string tap, string comando, Type tipo)
        {
            var (app, root) = Iniciar();
            var popup = (PopUpPosicionavel)app.Servicos.GetService(tipo);
            var posicoes = new System.Collections.Generic.List<Point>();
            foreach (var nome in new[] { "bntTelaConfiguracao", "btnNavegacao" })
            {
                // o que o Tap* do Root faz com o elemento tocado, e então o comando do Root que abre o popup
                var tocado = (VisualElement)root.FindByName(nome);
                typeof(Root).GetMethod(tap, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(root, new object[] { tocado, EventArgs.Empty });
                var abrir = (SynchronizedCommand)typeof(Core.ViewModel.RootViewModel).GetProperty(comando).GetValue(root.ModeloApresentacao);
                var aberto = abrir.ExecuteAsync(null);

                Assert.Equal(new[] { popup }, PopupNavigation.Instance.PopupStack);
                Assert.Same(root, ((NavigationPage)app.MainPage).CurrentPage);
                posicoes.Add(new Point(popup.Content.TranslationX - tocado.X - tocado.Width / 2, popup.Content.TranslationY - tocado.Y - tocado.Height / 2));

                await popup.SendBackgroundClick();
                await aberto;
                Assert.Empty(PopupNavigation.Instance.PopupStack);
                Assert.Same(root, ((NavigationPage)app.MainPage).CurrentPage);
            }
            // o conteúdo do popup acompanha o elemento tocado (a correção de borda é a mesma nos dois)
            Assert.Equal(posicoes[0], posicoes[1]);
            Assert.NotEqual(0, popup.Content.TranslationY);
        }

        [Theory]
        [InlineData(typeof(OperacaoTanquePopUp), "Encher", typeof(View.Configuracao.EncherTanque))]
        [InlineData(typeof(ConfiguracaoTanquePopUp), "Configurar", typeof(View.Configuracao.ConfigurarTanque))]
        [InlineData(typeof(SistemaPopUp), "Velocidade de simulação", typeof(View.Configuracao.ConfigurarVelocidadeSimulacaoStart))]
        [InlineData(typeof(ControleDeSecaoPopUp), "Inércia no corte de seção", typeof(View.Configuracao.InerciaDoCorteDasSecoes))]
        public async Task UmItemQueNomeiaUmaTelaAbreATelaEFechaOMenu(Type tipo, string item, Type tela)
        {
            var (app, root) = Iniciar();
            var popup = (PopupPage)app.Servicos.GetService(tipo);
            var execucao = (Task)Navegacao(app).PushAsync((dynamic)popup);

            Assert.True(Item(popup, item).SendTap());
            await execucao;
            await Ate(() => PopupNavigation.Instance.PopupStack.Count == 0);
            var aberta = ((NavigationPage)app.MainPage).CurrentPage;
            Assert.IsType(tela, aberta);

            aberta.SendBackButtonPressed();
            await Ate(() => ((NavigationPage)app.MainPage).CurrentPage == root);
        }

        internal static (App, Root) Iniciar()
        {
            if (PopupNavigation.Instance.PopupStack.Count > 0) PopupNavigation.Instance.PopAllAsync(false).Wait();
            var app = new App("maria");
            app.SendStart();
            app.MainPage.Layout(new Rectangle(0, 0, 1280, 800));
            return (app, (Root)((NavigationPage)app.MainPage).CurrentPage);
        }

        internal static NavigationController Navegacao(App app) => (NavigationController)app.Servicos.GetService(typeof(NavigationController));

        /// <summary>O quadro do item cujo texto é <paramref name="texto"/>.</summary>
        internal static Xamarin.Forms.View Item(Page popup, string texto) =>
            popup.Descendants().OfType<Frame>().Last(f => f.GestureRecognizers.Count > 0 && f.Descendants().OfType<Label>().Any(l => l.Text == texto));

        internal static async Task Ate(Func<bool> condicao)
        {
            for (int i = 0; i < 200 && !condicao(); i++) await Task.Delay(10);
            Assert.True(condicao());
        }
    }
}
