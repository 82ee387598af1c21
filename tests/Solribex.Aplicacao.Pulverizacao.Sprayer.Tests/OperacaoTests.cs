/*
 * Checks the operation panels and the report at the center of each controller page, the Root's
 * operation content, and the configuration hubs, with the controller applying in automatic mode at
 * 10 km/h. Abrir opens a page's center content and puts the controller in that state through
 * Aplicando. The tests then advance the controller's time, read labels through Textos, tap
 * sections and buttons, and check both the controller and the colors. Empilhada and Desempilhada
 * turn the navigation page's Pushed and Popped events into tasks, and each is created before the
 * tap that triggers it.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Services;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.Atuadores;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.Estados;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.Modelos;
using Solribex.Aplicacao.Pulverizacao.Sprayer.View.Configuracao;
using Solribex.Aplicacao.Pulverizacao.Sprayer.View.ConteudosCentral.ConteudoIsoBus;
using Solribex.Aplicacao.Pulverizacao.Sprayer.View.ConteudosCentral.ConteudoPonteH;
using Solribex.Aplicacao.Pulverizacao.Sprayer.View.ConteudosCentral.ConteudoTransistor;
using Solribex.Aplicacao.Pulverizacao.Sprayer.View.ConteudosCentral.ConteudoTransistorComGuia;
using Solribex.Maquina.Controladores;
using Solribex.Presentation.View.Layout.XamarinForms.Seletor;
using Xamarin.Forms;
using Xunit;
using static Solribex.Aplicacao.Pulverizacao.Sprayer.Tests.ConfiguracaoTests;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.Tests
{
    /// <summary>
    /// Os painéis de operação e o relatório, cada um no centro da página do controlador que o mostra (tocado na barra
    /// esquerda), e o painel de operação do Root: mostram o que o aparelho mede e o tanque; o menu do tanque enche o tanque; as seções
    /// alternam o atuador no aparelho; os botões de dose ou taxa escolhem a dose ou a taxa. Os hubs de configuração mostram o produto e as doses.
    /// </summary>
    public class OperacaoTests
    {
        [Theory]
        [InlineData("Pulverizacao iso Bus", typeof(ConteudoCentralOperacaoIsoBus), "Encher")]
        [InlineData("Pulverizacao Transistor", typeof(ConteudoCentralOperacaoTransistor), "Abastecer")]
        [InlineData("Ponte H", typeof(ConteudoCentralOperacaoPonteH), "Abastecer")]
        public async Task OPainelMostraOAparelhoEncheOTanqueEAlternaAsSecoes(string pagina, Type tipo, string itemDoTanque)
        {
            var (app, controlador, tela) = Abrir(pagina, "Operação", tipo);

            // 100 m a 10 km/h com as 12 seções de 1 m abertas e a válvula a 50 %: 60 L/min em 0,12 ha, 300 L/ha, 1,5 bar
            controlador.Avancar(TimeSpan.FromSeconds(36));
            // At 10 km/h, 36 s is 100 m. Over 12 m that is 1200 m², or 0.12 ha, and the 36 L
            // applied on it is 300 L/ha.
            Assert.Subset(Textos(tela).ToHashSet(), new[] { "10,00", "0,12", "300,00", "250,0", "60,00", "1,5" }.ToHashSet());

            // The section is found among tappable views by the actuator number in its binding
            // context.
            var secao = tela.Descendants().OfType<Xamarin.Forms.View>().Single(v => v.GestureRecognizers.Count > 0 && (v.BindingContext as Atuador)?.NumeroAtuador == 3);
            Assert.True(secao.SendTap());
            Assert.False(controlador.SecaoAberta(3));
            Assert.Equal(EstadosDoBotao.Pressionado, ((Atuador)secao.BindingContext).Estado);
            // With section 3 closed the width is 11 m, so the same 60 L/min gives 300 × 12 / 11 =
            // 327,27 L/ha.
            Assert.Contains("327,27", Textos(tela));
            Assert.True(secao.SendTap());
            Assert.True(controlador.SecaoAberta(3));

            var frameTanque = (Xamarin.Forms.View)tela.FindByName("frameTanque");
            // The 200 height set here is the base for the fill height checked after filling: 25 %
            // of 200 is 50.
            frameTanque.Layout(new Rectangle(0, 0, 100, 200));
            Assert.True(frameTanque.SendTap());
            var menu = PopupNavigation.Instance.PopupStack.OfType<MenuContexto>().Single();
            // Empilhada subscribes to Pushed before the menu item is tapped, so the push it causes
            // is not missed.
            var aberta = Empilhada(app);
            Assert.True(menu.Descendants().OfType<Label>().Single(l => l.Text == itemDoTanque).SendTap());
            var encher = (EncherTanque)await aberta;
            // Choosing the item closes the context menu before the fill page is used.
            Assert.Empty(PopupNavigation.Instance.PopupStack);
            Entradas(encher).Single().Text = "500";
            var saiu = Desempilhada(app);
            Tocar(encher, "Confirmar");
            await saiu;

            Assert.Equal(500, Servico<Tanque>(app).Quantidade);
            // 500 L reads 25,00 %, so a full tank holds 2000 L.
            Assert.Contains("25,00 %", Textos(tela));
            Assert.Equal(50, tela.Descendants().OfType<StackLayout>().Single(s => s.BackgroundColor == Color.FromHex("#4DB6AC")).HeightRequest);

            // o tanque baixa com o que o aparelho aplica: 36 L em 36 s
            controlador.Avancar(TimeSpan.FromSeconds(36));
            // 36 s at 60 L/min is 36 L: 500 − 36 = 464 L, which is 23,20 % of 2000 L. The amount
            // is compared to six decimal places.
            Assert.Equal(464, Servico<Tanque>(app).Quantidade, 6);
            Assert.Contains("23,20 %", Textos(tela));
        }

        [Theory]
        [InlineData("Pulverizacao iso Bus", typeof(ConteudoCentralConfiguracaoIsoBus))]
        [InlineData("Pulverizacao Transistor", typeof(ConteudoCentralConfiguracaoTransistor))]
        [InlineData("Pulverizacao Ponte H", typeof(ConteudoCentralConfiguracaoPonteH))]
        public void OHubDeConfiguracaoMostraOProdutoSuasDosesEAVelocidadeEmKmPorHora(string pagina, Type tipo)
        {
            var (app, controlador, tela) = Abrir(pagina, "Configuração", tipo);
            Servico<ConfiguracaoPulverizador>(app).NomeDoProduto = "Fungicida";
            Servico<ConfiguracaoPulverizador>(app).DoseTeorica = 280;
            controlador.Avancar(TimeSpan.FromSeconds(36));
            // After 36 s the rate reads 300,00 L/ha, while the product name and the 280,00 dose
            // come from the configuration.
            Assert.Subset(Textos(tela).ToHashSet(), new[] { "Fungicida", "300,00", "280,00", "km/h" }.ToHashSet());
            // No label may read just "km", so the speed unit is shown whole as "km/h".
            Assert.DoesNotContain("km", Textos(tela));
        }

        [Fact]
        public void OsBotoesDoIsoBusEscolhemADoseOuComTaxaVariadaInstaladaATaxaNoAparelho()
        {
            var (app, controlador, tela) = Abrir("Pulverizacao iso Bus", "Operação", typeof(ConteudoCentralOperacaoIsoBus));
            Servico<ConfiguracaoPulverizador>(app).DoseTeorica = 200;
            var botoes = tela.Descendants().OfType<BotaoInterativoSelecionavel>().ToArray();
            Assert.Equal(new[] { "Dose 1", "Dose 2" }, botoes.Select(b => b.ModeloApresentacaoBotaoInterativoSelecionavel.Titulo));
            Assert.True(botoes[1].SendTap());
            // Without variable rate the two selectable buttons are the doses. Tapping the second
            // one selects dose 2 and gives it the highlight color.
            Assert.Equal(2, controlador.DoseSelecionada);
            Assert.Equal(new[] { Color.White, Color.FromHex("#F6A500") }, botoes.Select(Fundo));

            // Turning on variable-rate control by map relabels the same two buttons as fixed and
            // variable rate.
            Servico<Instalacao>(app).ControleTaxaVariadaMapas = true;
            Assert.Equal(new[] { "Taxa fixa", "Taxa variada" }, botoes.Select(b => b.ModeloApresentacaoBotaoInterativoSelecionavel.Titulo));

            Assert.True(botoes[1].SendTap());
            Assert.Equal(ModoDeTaxa.Variada, controlador.ModoDeTaxa);
            // In variable mode the rate shown is the theoretical dose, 200,00.
            Assert.Contains("200,00", Textos(tela));
            Assert.Equal(new[] { Color.White, Color.FromHex("#F6A500") }, botoes.Select(Fundo));

            Assert.True(botoes[0].SendTap());
            Assert.Equal(ModoDeTaxa.Fixa, controlador.ModoDeTaxa);
            Assert.Contains("450,00", Textos(tela)); // na dose 2 escolhida antes: a válvula a 75 %
            Assert.Equal(new[] { Color.FromHex("#F6A500"), Color.White }, botoes.Select(Fundo));
        }

        [Fact]
        public void OConteudoDeOperacaoDoRootMostraOAparelhoEAlternaSecoes()
        {
            var (app, root) = RootTests.Iniciar();
            // Aplicando puts the controller in automatic mode at 10 km/h, as Abrir does for the
            // pages.
            var controlador = Aplicando(app);
            var tela = root.ConteudoCentralOperacao;
            controlador.Avancar(TimeSpan.FromSeconds(36));
            Assert.Subset(Textos(tela).ToHashSet(), new[] { "10,00", "0,12" }.ToHashSet());

            var secao = tela.Descendants().OfType<Frame>().Single(f => (f.BindingContext as Atuador)?.NumeroAtuador == 12);
            Assert.True(secao.SendTap());
            Assert.False(controlador.SecaoAberta(12));
            // Tapping actuator 12 closes that section and paints its frame #323232.
            Assert.Equal(Color.FromHex("#323232"), secao.BackgroundColor);
        }

        [Fact]
        public void ORelatorioMostraOQueAOperacaoRegistrou()
        {
            var (_, controlador, tela) = Abrir("Válvula 3 fios", "Relatorio", typeof(ConteudoCentralRelatorioTransistor));
            controlador.Avancar(TimeSpan.FromSeconds(36));
            controlador.Modo = ModoDoComando.Desligado;
            controlador.Avancar(TimeSpan.FromMinutes(1));
            // The minute with the command off adds nothing: the report keeps 0,12 ha, 36,0 L and
            // 36 s of work, with each unit as a separate label.
            Assert.Equal(new[] { "0,12", "ha", "36,0", "L", "00:00:36", "h" }, Textos(tela));
        }

        /// <summary>A view do <paramref name="tipo"/> que o centro da página do controlador mostra na <paramref name="tela"/>; o aparelho aplica a 10 km/h.</summary>
        static (App, ControladorPulverizador, ContentView) Abrir(string pagina, string tela, Type tipo)
        {
            // The center content for the named page and screen comes from
            // ConfiguracaoCentralTests, and its type must match the case.
            var (app, conteudo) = ConfiguracaoCentralTests.AbrirConteudo(pagina, tela);
            Assert.IsType(tipo, conteudo);
            return (app, Aplicando(app), conteudo);
        }

        static ControladorPulverizador Aplicando(App app)
        {
            var controlador = Servico<ControladorPulverizador>(app);
            // Automatic mode at 10 km/h is the base for every area, rate and volume figure the
            // tests assert.
            controlador.Modo = ModoDoComando.Automatico;
            controlador.Velocidade = 10;
            return controlador;
        }

        /// <summary>
        /// Labels with formatted text are read by joining their spans, and empty texts are dropped,
        /// so set checks compare only text that is shown.
        /// </summary>
        static string[] Textos(Element tela) => tela.Descendants().OfType<Label>()
            .Select(l => l.FormattedText == null ? l.Text : string.Concat(l.FormattedText.Spans.Select(s => s.Text)))
            .Where(t => !string.IsNullOrEmpty(t)).ToArray();

        /// <summary>
        /// A button's color is the background of its first inner frame.
        /// </summary>
        static Color Fundo(BotaoInterativoSelecionavel botao) => botao.Descendants().OfType<Frame>().First().BackgroundColor;

        static Task<Page> Empilhada(App app)
        {
            var navegacao = (NavigationPage)app.MainPage;
            // Continuations run asynchronously, so the awaiting test does not resume inside the
            // Pushed handler. TrySetResult keeps the first page if more pushes follow.
            var pagina = new TaskCompletionSource<Page>(TaskCreationOptions.RunContinuationsAsynchronously);
            navegacao.Pushed += (s, e) => pagina.TrySetResult(e.Page);
            return pagina.Task;
        }

        static Task<Page> Desempilhada(App app)
        {
            var navegacao = (NavigationPage)app.MainPage;
            // Works like Empilhada but for Popped: the task yields the first page popped after the
            // call.
            var pagina = new TaskCompletionSource<Page>(TaskCreationOptions.RunContinuationsAsynchronously);
            navegacao.Popped += (s, e) => pagina.TrySetResult(e.Page);
            return pagina.Task;
        }
    }
}
