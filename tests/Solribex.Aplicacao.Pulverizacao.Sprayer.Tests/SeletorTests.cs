/*
 * Drives the controller choice and the Seletor pages only through taps and commands, starting from
 * a fresh Root. Tapping Configuração while it is already shown opens TelaControladores, and
 * Escolher runs a controller button's SynchronizedCommand, whose task completes only once the
 * opened page is left. AbrirPagina and AbrirTipoDeLinha build on these steps. The tests then check
 * the page's IModeloApresentacaoSeletor state, the ControladorPulverizador and
 * ModeloAplicacaoControladorVeiculoGuia services resolved from the app, and what the buttons show.
 * Botao finds buttons by label text, so each title used must appear on exactly one button of the
 * page.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.AplicativoSprayer;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.ConteudoCentral.ConteudoPonteH;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.ConteudoCentral.ConteudoIsoBus;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.ConteudoCentral.ConteudoTransistor;
using Solribex.Aplicacao.Pulverizacao.Sprayer.View;
using Solribex.Aplicacao.Pulverizacao.Sprayer.View.AplicativoSprayer;
using Solribex.Maquina.Controladores;
using Solribex.Maquina.Controladores.ModeloApresentacao;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.ModuloSprayer;
using Solribex.Presentation.View;
using Solribex.Presentation.View.Components;
using Solribex.Presentation.View.Components.Seletor;
using Solribex.Presentation.View.Layout.XamarinForms.Seletor;
using Xamarin.Forms;
using Xunit;
using static Solribex.Aplicacao.Pulverizacao.Sprayer.Tests.ConfiguracaoTests;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.Tests
{
    /// <summary>
    /// A escolha do controlador (do Root: a Configuração tocada com ela já na tela) e as seis páginas Seletor: cada
    /// controlador abre a sua, com uma sessão aberta no controlador; a barra esquerda troca o conteúdo; os menus do guia e o
    /// Power comandam o guia e o aparelho.
    /// </summary>
    public class SeletorTests
    {
        /// <summary>
        /// Each row pairs a controller title with the page type it must open and the configuration
        /// service type whose input device is checked.
        /// </summary>
        [Theory]
        [InlineData("Pulverizacao Ponte H", typeof(SeletorPulverizacaoPonteHVeiculoNenhumApresentacao), typeof(SeletorPulverizacaoPonteHVeiculoNenhum))]
        [InlineData("Pulverizacao iso Bus", typeof(SeletorPulverizacaoIsoBusApresentacao), typeof(SeletorPulverizacaoIsoBus))]
        [InlineData("Pulverizacao Transistor", typeof(SeletorPulverizacaoTransistorApresentacao), typeof(SeletorPulverizacaoTransistor))]
        [InlineData("Ponte H", typeof(SeletorPulverizacaoPonteHVeiculoGuiaApresentacao), typeof(SeletorPulverizacaoPonteHVeiculoGuia))]
        [InlineData("Pulverizacao iso Bus Com Guia", typeof(SeletorPulverizacaoIsoBusComGuiaApresentacao), typeof(SeletorPulverizacaoIsoBusVeiculoGuia))]
        [InlineData("Válvula 3 fios", typeof(SeletorPulverizacaoTransistorComGuiaApresentacao), typeof(SeletorPulverizacaoTransistorVeiculoGuia))]
        public async Task CadaControladorAbreSuaPaginaSairEVoltarRetornam(string controlador, Type pagina, Type modelo)
        {
            var (app, root) = RootTests.Iniciar();
            Tocar(root, "bntTelaConfiguracao");
            // The first tap shows Configuração. Running the button again through Executando, with
            // Configuração already showing, opens TelaControladores and keeps the task that ends
            // when that screen closes.
            var controladores = Executando((Xamarin.Forms.View)root.FindByName("bntTelaConfiguracao"));
            var tela = Assert.IsType<TelaControladores>(Atual(app));

            var aberta = Escolher(tela, controlador);
            Assert.IsType(pagina, Atual(app));
            var seletor = (IModeloApresentacaoSeletor)Atual(app);
            var configuracao = (ConfiguracaoSprayer)app.Servicos.GetService(modelo);
            // The configuration's input device must be the same Identidade object as the
            // controller service's, which shows a session opened on that controller.
            Assert.Same(Servico<ControladorPulverizador>(app).Identidade, configuracao.Input.Dispositivo);
            Assert.Same(seletor.ConteudosPrincipais[0], seletor.ConteudoAtual);
            // Removing IsoBus, PonteH and Transistor from the type name lets one suffix check
            // cover all families. For example, a name ending in ConfiguracaoIsoBusViewModel
            // becomes one ending in ConfiguracaoViewModel.
            Assert.EndsWith("ConfiguracaoViewModel", seletor.ConteudoAtual.GetType().Name.Replace("IsoBus", "").Replace("PonteH", "").Replace("Transistor", ""));

            // Sair ends the page, and only then does the Escolher task complete with
            // TelaControladores back on top. Voltar then ends the screen's own execution and
            // returns to the Root.
            TocarBotao((Page)seletor, "Sair");
            await aberta;
            Assert.Same(tela, Atual(app));
            Tocar(tela, "Voltar");
            await controladores;
            Assert.Same(root, Atual(app));
        }

        [Fact]
        public async Task OBotaoVoltarTerminaAPaginaEATelaControladores()
        {
            var (app, root) = RootTests.Iniciar();
            Tocar(root, "bntTelaConfiguracao");
            var controladores = Executando((Xamarin.Forms.View)root.FindByName("bntTelaConfiguracao"));
            var tela = Assert.IsType<TelaControladores>(Atual(app));

            var aberta = Escolher(tela, "Válvula 3 fios");
            var pagina = Atual(app);
            // The hardware back button must be handled, and it ends the page just as Sair does.
            Assert.True(app.MainPage.SendBackButtonPressed());
            await aberta;
            // Once the page has ended, changing the device mode must not reach its Power button,
            // so Selecionado stays false.
            Servico<ControladorPulverizador>(app).Modo = ModoDoComando.Automatico; // a página terminada não acompanha mais o aparelho
            Assert.False(Power(pagina).Selecionado);
            // The same TelaControladores can open a second page after the first one has ended.
            aberta = Escolher(tela, "Ponte H");
            Assert.IsType<SeletorPulverizacaoPonteHVeiculoGuiaApresentacao>(Atual(app));
            Assert.True(app.MainPage.SendBackButtonPressed());
            await aberta;
            // A third back press closes TelaControladores itself. UILivre then shows the Root free
            // for new input.
            Assert.True(app.MainPage.SendBackButtonPressed());
            await controladores;
            Assert.Same(root, Atual(app));
            Assert.True(root.ModeloApresentacao.UILivre);
        }

        [Theory]
        [InlineData("Válvula 3 fios", "Operação", typeof(ConteudoCentralOperacaoTransistorViewModel), "Power")]
        [InlineData("Válvula 3 fios", "Navegação", typeof(ConteudoCentralNavegacaoTransistorViewModel), "Tipo de Linha")]
        [InlineData("Válvula 3 fios", "Relatorio", typeof(ConteudoCentralRelatorioTransistorViewModel), "Trabalho")]
        [InlineData("Pulverizacao iso Bus", "Operação", typeof(ConteudoCentralOperacaoIsoBusViewModel), null)]
        [InlineData("Pulverizacao iso Bus", "Navegação", typeof(ConteudoCentralNavegacaoIsoBusViewModel), null)]
        [InlineData("Pulverizacao Ponte H", "Operação", typeof(ConteudoCentralOperacaoPonteHViewModel), null)]
        public void ABarraEsquerdaTrocaOConteudo(string controlador, string tela, Type conteudo, string primeiroBotaoDireita)
        {
            var pagina = AbrirPagina(controlador, out _);
            var seletor = (IModeloApresentacaoSeletor)pagina;

            TocarBotao(pagina, tela);
            Assert.IsType(conteudo, seletor.ConteudoAtual);
            // o centro da página mostra a view que o conversor da página constrói para o conteúdo
            var centro = ((ContentView)pagina.Descendants().First(e => e.StyleId == "conteudoCentral")).Content;
            Assert.StartsWith(centro.GetType().Name, conteudo.Name);
            // The first non-null right-bar button must carry the row's title. For the null rows, a
            // missing BarraTelas makes ?. yield null; First throws if the bar has no buttons.
            Assert.Equal(primeiroBotaoDireita, seletor.BarraTelas?.BotoesInterativos.First(b => b != null).Titulo);
            TocarBotao(pagina, "Configuração");
            // Configuração brings back the first main content, whatever screen was shown.
            Assert.Same(seletor.ConteudosPrincipais[0], seletor.ConteudoAtual);
        }

        [Fact]
        public void SemRelatorioNaPaginaOBotaoRelatorioFicaInativo() =>
            Assert.False(Botao(AbrirPagina("Ponte H", out _), "Relatorio").IsEnabled);

        [Theory]
        [InlineData("Válvula 3 fios")]
        [InlineData("Ponte H")]
        public void RetaABEPowerComandamOGuiaEOAparelho(string controlador)
        {
            var pagina = AbrirTipoDeLinha(controlador, "Reta AB", out var app);
            var aparelho = Servico<ControladorPulverizador>(app);
            var guia = Servico<ModeloAplicacaoControladorVeiculoGuia>(app);
            Assert.Equal(TipoLinhaGuia.RetaAB, guia.TipoDeLinha);
            // Ponto B stays disabled until Ponto A is marked.
            Assert.False(Botao(pagina, "Ponto B").IsEnabled);

            TocarBotao(pagina, "Ponto A");
            Assert.True(guia.PontoAMarcado);
            Assert.True(Botao(pagina, "Ponto B").IsEnabled);
            // Moving at speed 10 for two seconds takes the vehicle away from A, so that B falls
            // elsewhere.
            aparelho.Velocidade = 10;
            aparelho.Avancar(TimeSpan.FromSeconds(2));
            TocarBotao(pagina, "Ponto B");
            Assert.True(guia.LinhaCriada);
            Assert.True(Botao(pagina, "Realinhar").IsEnabled);
            TocarBotao(pagina, "Voltar");
            Assert.True(guia.ExibindoTiposDeLinha); // o Voltar mostra de novo os tipos de linha, ao guia também
            TocarBotao(pagina, "Reta AB"); // o menu da reta aberto de novo não apaga a linha
            Assert.True(guia.LinhaCriada);
            // A second leg of the same length at heading 90 moves the vehicle sideways. Reajustar
            // puts B there, so the line from A lies at 45 degrees, checked to one decimal.
            aparelho.Rumo = 90;
            aparelho.Avancar(TimeSpan.FromSeconds(2));
            TocarBotao(pagina, "Reajustar"); // B de novo onde o veículo está: a reta vai de A até ali
            Assert.Equal(45, guia.RumoDaLinha, 1);

            TocarBotao(pagina, "Power"); // o 7º botão do menu da reta
            // Power toggles the device between Automatico and Desligado.
            Assert.Equal(ModoDoComando.Automatico, aparelho.Modo);
            TocarBotao(pagina, "Power");
            Assert.Equal(ModoDoComando.Desligado, aparelho.Modo);
        }

        [Theory]
        [InlineData("Válvula 3 fios")]
        [InlineData("Ponte H")]
        public void OTiroRetoCriaALinhaNoRumoDaBussola(string controlador)
        {
            var pagina = AbrirTipoDeLinha(controlador, "Tiro Reto", out var app);
            var guia = Servico<ModeloAplicacaoControladorVeiculoGuia>(app);
            // The heading is set before Alinhar. The straight shot takes the current compass
            // heading, so the line must be exactly 30.
            Servico<ControladorPulverizador>(app).Rumo = 30;
            Assert.Equal(TipoLinhaGuia.TiroReto, guia.TipoDeLinha);

            TocarBotao(pagina, "Bússola");
            Assert.True(guia.BussolaAberta);
            TocarBotao(pagina, "Alinhar");
            Assert.False(guia.BussolaAberta);
            Assert.True(guia.LinhaCriada);
            Assert.Equal(30, guia.RumoDaLinha);
        }

        [Fact]
        public async Task OPowerDeCadaPaginaMostraOAparelho()
        {
            var (app, root) = RootTests.Iniciar();
            Tocar(root, "bntTelaConfiguracao");
            Tocar(root, "bntTelaConfiguracao");
            var tela = (TelaControladores)Atual(app);
            var aberta = Escolher(tela, "Válvula 3 fios");
            TocarBotao(Atual(app), "Power");
            // Power switches the device on from the first page.
            Assert.True(Power(Atual(app)).Selecionado);
            TocarBotao(Atual(app), "Sair");
            await aberta;

            // The task is discarded because this page is never left.
            _ = Escolher(tela, "Ponte H");
            // A newly opened page's Power button reflects the device, which is still on from the
            // previous page. Tapping it switches the device off and clears the selection.
            Assert.True(Power(Atual(app)).Selecionado);
            TocarBotao(Atual(app), "Power");
            Assert.Equal(ModoDoComando.Desligado, Servico<ControladorPulverizador>(app).Modo);
            Assert.False(Power(Atual(app)).Selecionado);
        }

        /// <summary>
        /// Single throws unless the bar has exactly one Power button.
        /// </summary>
        static ModeloApresentacaoBotaoPower Power(Page pagina) =>
            ((IModeloApresentacaoSeletor)pagina).BarraTelas.BotoesInterativos.OfType<ModeloApresentacaoBotaoPower>().Single();

        [Fact]
        public void OsBotoesDoGuiaMostramOEstadoDele()
        {
            var pagina = AbrirPagina("Válvula 3 fios", out var app);
            var aparelho = Servico<ControladorPulverizador>(app);
            var guia = Servico<ModeloAplicacaoControladorVeiculoGuia>(app);
            TocarBotao(pagina, "Trabalho");
            Assert.True(Selecionado(pagina, "Trabalho"));
            TocarBotao(pagina, "Navegação");
            TocarBotao(pagina, "Tesoura");
            Assert.True(Selecionado(pagina, "Tesoura"));

            TocarBotao(pagina, "Bordadura");
            // Novo stays selected while the border is being recorded.
            TocarBotao(pagina, "Novo");
            Assert.True(Selecionado(pagina, "Novo"));
            aparelho.Velocidade = 10;
            // Three two-second legs, with the heading turned by 90 after each, trace the border.
            // The second Novo then ends the recording, so Novo reads false while Ocultar and
            // Margem read true.
            for (int i = 0; i < 3; i++, aparelho.Rumo += 90) aparelho.Avancar(TimeSpan.FromSeconds(2));
            TocarBotao(pagina, "Novo");
            TocarBotao(pagina, "Ocultar");
            TocarBotao(pagina, "Margem");
            Assert.Equal(new[] { false, true, true }, new[] { "Novo", "Ocultar", "Margem" }.Select(t => Selecionado(pagina, t)));
            // The guide commands are run directly, without buttons, to create a straight-shot line
            // alongside the border.
            guia.ComandoSelecionarTipoDeLinha.Execute(TipoLinhaGuia.TiroReto);
            guia.ComandoAlinharTiroReto.Execute(null); // com a linha e a bordadura, o Realinhar da bordadura fica ativo
            // Turning 90 degrees and moving for two seconds takes the vehicle off the line, so
            // ErroLateral is non-zero at one decimal. Realinhar must bring it to zero at six
            // decimals.
            aparelho.Rumo += 90;
            aparelho.Avancar(TimeSpan.FromSeconds(2));
            Assert.NotEqual(0, guia.ErroLateral, 1);
            TocarBotao(pagina, "Realinhar");
            Assert.Equal(0, guia.ErroLateral, 6);

            TocarBotao(pagina, "Voltar");
            TocarBotao(pagina, "Tipo de Linha");
            TocarBotao(pagina, "Curva Livre");
            // Gravar must be selected after being tapped on the free-curve menu, reached again
            // through Voltar and Tipo de Linha.
            TocarBotao(pagina, "Gravar");
            Assert.True(Selecionado(pagina, "Gravar"));
        }

        static bool Selecionado(Page pagina, string titulo) =>
            ((IModeloApresentacaoSeletor)pagina).BarraTelas.BotoesInterativos.OfType<ModeloApresentacaoBotaoInterativoBiFasico>().Single(b => b.Titulo == titulo).Selecionado;

        [Fact]
        public void ABarraDeStatusMostraOFixDoGpsEOSinalDoRtk()
        {
            var pagina = AbrirPagina("Válvula 3 fios", out var app);
            var aparelho = Servico<ControladorPulverizador>(app);
            // The icons are the radio and satellite names taken from the status bar images, in
            // their order on the bar.
            Assert.Equal(new[] { "radio_verde", "satelite_vermelho" }, IconesDeStatus(pagina));

            // After ten seconds of movement the satellite icon must turn verde. Moving the base
            // latitude down by one then turns the radio icon vermelho.
            aparelho.Avancar(TimeSpan.FromSeconds(10));
            aparelho.LatitudeDaBaseRtk -= 1; // a base a 111 km, além do alcance do rádio
            Assert.Equal(new[] { "radio_vermelho", "satelite_verde" }, IconesDeStatus(pagina));
        }

        /// <summary>As imagens do rádio do RTK e do satélite na barra de status.</summary>
        static string[] IconesDeStatus(Page pagina) =>
            pagina.Descendants().OfType<StackLayout>().Single(s => s.StyleId == "barraStatus").Children.OfType<Image>()
                .Select(i => ((ResourceImageSource)i.Source).ResourceId.Split(".icone_")[1].Replace(".png", ""))
                .Where(i => i.StartsWith("radio_") || i.StartsWith("satelite")).ToArray();

        /// <summary>Do Root até a página do controlador, pelos toques.</summary>
        static Page AbrirPagina(string controlador, out App app)
        {
            (app, var root) = RootTests.Iniciar();
            // The first tap shows Configuração, and the second one, with Configuração shown, opens
            // TelaControladores.
            Tocar(root, "bntTelaConfiguracao");
            Tocar(root, "bntTelaConfiguracao");
            // The Escolher task is discarded, so the page stays open for the caller.
            _ = Escolher(Assert.IsType<TelaControladores>(Atual(app)), controlador);
            return Atual(app);
        }

        /// <summary>Abre a página do controlador e, na Navegação, o menu do tipo de linha.</summary>
        static Page AbrirTipoDeLinha(string controlador, string tipo, out App app)
        {
            var pagina = AbrirPagina(controlador, out app);
            TocarBotao(pagina, "Navegação");
            TocarBotao(pagina, "Tipo de Linha");
            // Tipo de Linha must put the guide into showing line types before a type is tapped.
            Assert.True(Servico<ModeloAplicacaoControladorVeiculoGuia>(app).ExibindoTiposDeLinha);
            TocarBotao(pagina, tipo);
            return pagina;
        }

        /// <summary>Toca o controlador; a execução do seu comando termina quando a página aberta sai.</summary>
        static Task Escolher(TelaControladores tela, string controlador) =>
            ((SynchronizedCommand)((BotaoInterativo)Botao(tela, controlador)).ModeloApresentacaoBotaoInterativo.Comando).ExecuteAsync(null);

        /// <summary>
        /// Single throws if no button, or more than one, has a label with the given text.
        /// </summary>
        static BotaoInterativoBase Botao(Page tela, string titulo) =>
            tela.Descendants().OfType<BotaoInterativoBase>().Single(b => b.Descendants().OfType<Label>().Any(l => l.Text == titulo));

        /// <summary>
        /// The assertion fails the test when the tap is not handled, for example on a disabled
        /// button or one without a gesture.
        /// </summary>
        static void TocarBotao(Page tela, string titulo) => Assert.True(Botao(tela, titulo).SendTap());
    }
}
