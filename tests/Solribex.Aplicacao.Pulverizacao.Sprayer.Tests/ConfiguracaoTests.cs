/*
 * Runs each configuration screen the way the program does and checks what it saves. `Abrir` builds
 * and starts a fresh `App`, creates the page through its `Factory` service and pushes it with
 * `NavigationController`, returning the push task as `fim`. A test reads the numeric entries to
 * check the opening values, types new text, taps a view by `StyleId` with `Tocar`, awaits `fim`,
 * and then reads the model objects back from `app.Servicos` with `Servico`. `Executando` runs a
 * button's command directly, so a test can act on the screen that command opens before awaiting
 * it. The shapefile test replaces the static `FilePicker.PlatformPick` and restores it in
 * `finally`.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using NetTopologySuite.Features;
using NetTopologySuite.Geometries;
using Solribex.Aplicacao.Login.Aplicacao.Login;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.Modelos;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.Configuracao;
using Solribex.Aplicacao.Pulverizacao.Sprayer.View.Configuracao;
using Solribex.Aplicacao.Pulverizacao.Sprayer.View.PopUp.Avisos;
using Solribex.Presentation.View;
using Solribex.Presentation.View.Components.XamarinForms;
using Solribex.Presentation.View.Layout.XamarinForms.Controls;
using Solribex.Presentation.View.Layout.XamarinForms.Controls.NumericEntry.Double;
using Solribex.Presentation.View.Layout.XamarinForms.Pages.ListaSelecao;
using Solribex.Presentation.View.UseCase;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xunit;
using Void = Solribex.Libraries.Common.Infrastructure.Void;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.Tests
{
    /// <summary>As telas de configuração: abrem com os valores gravados; Confirmar grava o que foi digitado e sai; Cancelar sai sem gravar.</summary>
    public class ConfiguracaoTests
    {
        /// <summary>
        /// Both rows type 3000 and 20. Confirm must store those values, while Cancel must leave the
        /// opening 2000 and 15 untouched.
        /// </summary>
        [Theory]
        [InlineData("Confirmar", 3000, 20)]
        [InlineData("Cancelar", 2000, 15)]
        public async Task ConfigurarTanqueGravaCapacidadeENivelAlarme(string botao, double capacidade, double alarme)
        {
            var tela = Abrir<ConfigurarTanque, ConfigurarTanqueViewModel>(out var app, out var fim);
            var entradas = Entradas(tela);
            // A freshly started `App` holds capacity 2000 and alarm level 15, and the entries
            // appear in that order.
            Assert.Equal(new[] { "2000", "15" }, entradas.Select(e => e.Text));

            entradas[0].Text = "3000";
            entradas[1].Text = "20";
            Tocar(tela, botao);

            await fim;
            Assert.Equal(capacidade, Servico<Tanque>(app).Capacidade);
            Assert.Equal(alarme, Servico<Tanque>(app).NivelAlarme);
            // After either button the screen must be off the navigation stack, not merely covered.
            Assert.NotSame(tela, Atual(app));
        }

        /// <summary>
        /// All steps share one `App`, so the `Tanque` service carries its quantity and capacity
        /// from one screen to the next.
        /// </summary>
        [Fact]
        public async Task EncherTanqueGravaAQuantidadeETelasSeguintesMostramOTanque()
        {
            var tela = Abrir<ConfigurarTanque, ConfigurarTanqueViewModel>(out var app, out var fim);
            // Sets capacity to 1000 so that the later percentage and the caps have a known base.
            Entradas(tela)[0].Text = "1000";
            Tocar(tela, "Confirmar");
            await fim;

            var encher = Abrir<EncherTanque, EncherTanqueViewModel>(app, out fim);
            var entrada = Entradas(encher).Single();
            Assert.Equal("0", entrada.Text);
            entrada.Text = "250";
            // The progress legend follows the typed text before any confirm: 250 of a capacity of
            // 1000 gives "25%".
            Assert.Equal("25%", encher.Descendants().OfType<BarraProgresso>().Single().Legenda);
            Tocar(encher, "Confirmar");
            await fim;
            Assert.Equal(250, Servico<Tanque>(app).Quantidade);

            encher = Abrir<EncherTanque, EncherTanqueViewModel>(app, out fim);
            Assert.Equal("250", Entradas(encher).Single().Text);
            // The tappable frame holding a label fills the entry with the capacity. That yields
            // "1000", which the following check confirms.
            Assert.True(encher.Descendants().OfType<Frame>().Single(f => f.GestureRecognizers.Count > 0 && f.Content is Label).SendTap());
            Assert.Equal("1000", Entradas(encher).Single().Text);
            Tocar(encher, "Cancelar");
            await fim;
            // The 1000 filled by the frame was cancelled, so the stored quantity stays at 250.
            Assert.Equal(250, Servico<Tanque>(app).Quantidade);

            // o tanque não guarda mais que a capacidade: nem ao encher, nem quando ela diminui
            encher = Abrir<EncherTanque, EncherTanqueViewModel>(app, out fim);
            Entradas(encher).Single().Text = "5000";
            Tocar(encher, "Confirmar");
            await fim;
            // Typing 5000 into a tank of capacity 1000 stores 1000.
            Assert.Equal(1000, Servico<Tanque>(app).Quantidade);
            tela = Abrir<ConfigurarTanque, ConfigurarTanqueViewModel>(app, out fim);
            Entradas(tela)[0].Text = "100";
            Tocar(tela, "Confirmar");
            await fim;
            // Lowering the capacity to 100 also cuts the stored quantity from 1000 down to 100.
            Assert.Equal(100, Servico<Tanque>(app).Quantidade);
        }

        [Theory]
        [InlineData("Confirmar", 8.5)]
        [InlineData("Cancelar", 5)]
        public async Task ConfigurarVelocidadeSimulacaoStartGravaAVelocidade(string botao, double velocidade)
        {
            var tela = Abrir<ConfigurarVelocidadeSimulacaoStart, ConfigurarVelocidadeSimulacaoStartViewModel>(out var app, out var fim);
            var entrada = Entradas(tela).Single();
            Assert.Equal("5", entrada.Text);
            // The text uses a comma, and Confirm must still store 8.5. The entry therefore accepts
            // a comma as the decimal separator.
            entrada.Text = "8,5";
            Tocar(tela, botao);
            await fim;
            Assert.Equal(velocidade, Servico<ConfiguracaoPulverizador>(app).VelocidadeSimulacao);
        }

        [Fact]
        public async Task OBotaoDeInformacaoDaVelocidadeAbreOAvisoVelocidade()
        {
            // This test only checks the information popup, so the screen is cancelled at the end
            // just to let `fim` complete.
            var tela = Abrir<ConfigurarVelocidadeSimulacaoStart, ConfigurarVelocidadeSimulacaoStartViewModel>(out var app, out var fim);
            var informacao = tela.Descendants().OfType<Frame>().Single(f => f.GestureRecognizers.Count > 0);
            // The command stays pending while the warning popup it opened is on the popup stack.
            var aberto = Executando(informacao);

            var aviso = Rg.Plugins.Popup.Services.PopupNavigation.Instance.PopupStack.OfType<AvisoVelocidade>().Single();
            // The warning must show exactly four labels with visible text.
            Assert.Equal(4, aviso.Descendants().OfType<Label>().Count(l => !string.IsNullOrWhiteSpace(l.Text)));
            // While the command runs, `UILivre` is false, which holds the screen busy.
            Assert.False(tela.ModeloApresentacao.UILivre);
            // A click on the popup background closes it. That lets the command finish and frees
            // the screen again.
            await aviso.SendBackgroundClick();
            await aberto;
            Assert.DoesNotContain(aviso, Rg.Plugins.Popup.Services.PopupNavigation.Instance.PopupStack);
            Assert.True(tela.ModeloApresentacao.UILivre);

            Tocar(tela, "Cancelar");
            await fim;
        }

        /// <summary>
        /// Covers both distance screens with both buttons. They share one layout: a single entry
        /// and two tappable direction frames.
        /// </summary>
        [Theory]
        [InlineData(true, "Confirmar")]
        [InlineData(true, "Cancelar")]
        [InlineData(false, "Confirmar")]
        [InlineData(false, "Cancelar")]
        public async Task AsDistanciasEntreOGpsGravamDistanciaESentido(bool aplicacao, string botao)
        {
            App app;
            Task fim;
            Page tela = aplicacao
                ? Abrir<DistanciaEntreGpsEaAplicacao, DistanciaEntreGpsEaAplicacaoViewModel>(out app, out fim)
                : Abrir<DistanciaEntreGpsEaSecaoCentral, DistanciaEntreGpsEaSecaoCentralViewModel>(out app, out fim);
            var entrada = Entradas(tela).Single();
            Assert.Equal("4.5", entrada.Text);
            var botoes = tela.Descendants().OfType<Frame>().Where(f => f.GestureRecognizers.Count > 0).ToArray();
            // On opening, the first frame carries the highlight colour. That matches a stored
            // direction of false, which the final check expects after Cancel.
            Assert.Equal(new[] { Color.FromHex("#F6A500"), Color.FromHex("#FAFAFA") }, botoes.Select(b => b.BackgroundColor));

            entrada.Text = "3.2";
            // Tapping the second frame moves the highlight at once, before any confirm.
            Assert.True(botoes[1].SendTap());
            Assert.Equal(new[] { Color.FromHex("#FAFAFA"), Color.FromHex("#F6A500") }, botoes.Select(b => b.BackgroundColor));
            Tocar(tela, botao);
            await fim;

            var configuracao = Servico<ConfiguracaoPulverizador>(app);
            bool gravou = botao == "Confirmar";
            Assert.Equal(gravou ? 3.2 : 4.5, aplicacao ? configuracao.DistanciaGpsAplicacao : configuracao.DistanciaGpsSecaoCentral);
            // Only Confirm stores the new direction as true. Cancel keeps both the distance 4.5
            // and false.
            Assert.Equal(gravou, aplicacao ? configuracao.AplicacaoParaFrente : configuracao.SecaoCentralParaFrente);
        }

        [Theory]
        [InlineData(true, "Confirmar")]
        [InlineData(true, "Cancelar")]
        [InlineData(false, "Confirmar")]
        [InlineData(false, "Cancelar")]
        public async Task AsInerciasDoCorteGravamAberturaEFechamento(bool dasSecoes, string botao)
        {
            App app;
            Task fim;
            Page tela = dasSecoes
                ? Abrir<InerciaDoCorteDasSecoes, InerciaDoCorteDasSecoesViewModel>(out app, out fim)
                : Abrir<InerciaDoCorteDeSecaoAtuador, InerciaDoCorteDeSecaoAtuadorViewModel>(out app, out fim);
            var entradas = Entradas(tela);
            // Section inertias open at 0 and 0, and actuator inertias open at 1.5 and 0.8.
            Assert.Equal(dasSecoes ? new[] { "0", "0" } : new[] { "1.5", "0.8" }, entradas.Select(e => e.Text));
            entradas[0].Text = "2";
            // Typed with a comma, this must be stored as 0.3.
            entradas[1].Text = "0,3";
            Tocar(tela, botao);
            await fim;

            var c = Servico<ConfiguracaoPulverizador>(app);
            var gravado = dasSecoes ? new[] { c.InerciaAberturaDasSecoes, c.InerciaFechamentoDasSecoes } : new[] { c.InerciaAberturaDoAtuador, c.InerciaFechamentoDoAtuador };
            // Cancel must leave each screen's own opening values.
            Assert.Equal(botao == "Confirmar" ? new[] { 2, 0.3 } : dasSecoes ? new[] { 0.0, 0 } : new[] { 1.5, 0.8 }, gravado);
        }

        [Theory]
        [InlineData("Confirmar", 60, 35, 10)]
        [InlineData("Cancelar", 50, 30, 15)]
        public async Task ConfigurarGuiaDeNavegacaoGravaAsTresDistancias(string botao, double engate, double primeiraLuz, double seguintes)
        {
            var tela = Abrir<ConfigurarGuiaDeNavegacao, ConfigurarGuiaDeNavegacaoViewModel>(out var app, out var fim);
            var entradas = Entradas(tela);
            // The three entries are, in order, the hitch distance, the first-light distance and
            // the distance for the following lights.
            Assert.Equal(new[] { "50", "30", "15" }, entradas.Select(e => e.Text));
            entradas[0].Text = "60";
            entradas[1].Text = "35";
            entradas[2].Text = "10";
            Tocar(tela, botao);
            await fim;

            var c = Servico<ConfiguracaoPulverizador>(app);
            Assert.Equal(new[] { engate, primeiraLuz, seguintes },
                new[] { c.GuiaDistanciaGpsEngateTrator, c.GuiaDistanciaLigarPrimeiraLuzVermelho, c.GuiaDistanciaParaLigarLuzesSeguintes });
        }

        [Theory]
        [InlineData("Confirmar", "GPS RTK", "COM3", 9600)]
        [InlineData("Cancelar", "GPS", "COM1", 115200)]
        public async Task ConfiguracaoGpsSprayerGravaAntenaPortaEBaudrate(string botao, string antena, string porta, int baudrate)
        {
            var tela = Abrir<ConfiguracaoGpsSprayer, ConfiguracaoGpsSprayerViewModel>(out var app, out var fim);
            var listas = tela.Descendants().OfType<ListaSelecaoBorda>().ToArray();
            // The selected baud rate is the int 115200, not a string. Only the first three lists
            // are compared.
            Assert.Equal(new object[] { "GPS", "COM1", 115200 }, listas.Take(3).Select(l => l.ItemSelecionado));

            Escolher(listas[0], "GPS RTK");
            Escolher(listas[1], "COM3");
            // The label tapped reads "9600", but the stored baud rate is checked as the int 9600.
            Escolher(listas[2], "9600");
            Tocar(tela, botao);
            await fim;

            var c = Servico<ConfiguracaoPulverizador>(app);
            Assert.Equal((antena, porta, baudrate), (c.GpsTipoAntena, c.GpsPortaSerial, c.GpsBaudrate));
        }

        /// <summary>
        /// Taps the label whose text equals the item. `Single` fails if the item is missing or
        /// shown twice.
        /// </summary>
        static void Escolher(ListaSelecaoBorda lista, string item) =>
            Assert.True(lista.Descendants().OfType<Label>().Single(l => l.Text == item).SendTap());

        [Theory]
        [InlineData("Confirmar")]
        [InlineData("Cancelar")]
        public async Task ConfigurarProdutoGravaOProdutoEAbreTanqueESecoes(string botao)
        {
            var tela = Abrir<ConfigurarProduto, ConfigurarProdutoViewModel>(out var app, out var fim);
            // The first `Entry` in the tree is taken as the product name, and the numeric entries
            // are read separately.
            var nome = tela.Descendants().OfType<Entry>().First();
            var numeros = Entradas(tela);
            // The defaults are 12 sections, 0 nozzles and 0 minimum flow.
            Assert.Equal(new[] { "12", "0", "0" }, numeros.Select(e => e.Text));
            nome.Text = "Glifosato";
            numeros[0].Text = "7";
            numeros[1].Text = "28";
            numeros[2].Text = "1.2";

            var botoes = tela.Descendants().OfType<Frame>().Where(f => f.GestureRecognizers.Count > 0).ToArray();
            // The first tappable frame opens the tank screen on top of this one. That screen is
            // cancelled, and the command completes only after this screen is back and free.
            var aberta = Executando(botoes[0]);
            Tocar(Assert.IsType<ConfigurarTanque>(Atual(app)), "Cancelar");
            await aberta;
            Assert.True(Atual(app) == tela && tela.ModeloApresentacao.UILivre);
            // The second frame opens the sections screen, which is handled the same way.
            aberta = Executando(botoes[1]);
            Tocar(Assert.IsType<ConfigurarSecoes>(Atual(app)), "Cancelar");
            await aberta;
            Assert.True(Atual(app) == tela && tela.ModeloApresentacao.UILivre);

            Tocar(tela, botao);
            await fim;
            var c = Servico<ConfiguracaoPulverizador>(app);
            bool gravou = botao == "Confirmar";
            // Values typed before visiting the sub-screens are still saved on Confirm. On Cancel
            // the name stays empty and the numbers keep their defaults.
            Assert.Equal(gravou ? ("Glifosato", 7.0, 28.0, 1.2) : ("", 12.0, 0.0, 0.0), (c.NomeDoProduto, c.QuantidadeDeSecoes, c.QuantidadeDeBicos, c.VazaoMinima));
        }

        [Theory]
        [InlineData("Confirmar")]
        [InlineData("Cancelar")]
        public async Task LarguraDasSecoesMostraUmaLinhaPorSecaoDoProdutoEGravaAsLarguras(string botao)
        {
            // The App is built by hand because the section count must change before the screen
            // opens.
            App app = new App("maria");
            app.SendStart();
            Servico<ConfiguracaoPulverizador>(app).QuantidadeDeSecoes = 3;
            var tela = Abrir<LarguraDasSecoes, LarguraDasSecoesViewModel>(app, out var fim);
            var entradas = Entradas(tela);
            // Each of the three rows, one per configured section, starts at width 1.
            Assert.Equal(new[] { "1", "1", "1" }, entradas.Select(e => e.Text));
            entradas[0].Text = "2";
            entradas[1].Text = "3.5";
            entradas[2].Text = "2";
            // The total label updates while typing: 2 + 3.5 + 2 = 7.5.
            Assert.Contains(tela.Descendants().OfType<Label>(), l => l.Text == "7.5");
            Tocar(tela, botao);
            await fim;
            // After Cancel the stored list still holds twelve widths of 1.0, even though only
            // three rows were shown.
            Assert.Equal(botao == "Confirmar" ? new[] { 2, 3.5, 2 } : Enumerable.Repeat(1.0, 12), Servico<ConfiguracaoPulverizador>(app).LargurasDasSecoes);
            // The sprayer controller receives the same widths. Its sum is 7.5 after Confirm and 12
            // after Cancel.
            Assert.Equal(botao == "Confirmar" ? 7.5 : 12, Servico<Solribex.Maquina.Controladores.ControladorPulverizador>(app).LargurasDasSecoes.Sum());
        }

        [Theory]
        [InlineData(0, typeof(LarguraDasSecoes))]
        [InlineData(1, typeof(DistanciaEntreGpsEaAplicacao))]
        [InlineData(2, typeof(InerciaDoCorteDasSecoes))]
        [InlineData(3, typeof(DistanciaEntreGpsEaSecaoCentral))]
        public async Task ConfigurarSecoesAbreAsTelasDasSecoes(int botao, System.Type telaAberta)
        {
            var tela = Abrir<ConfigurarSecoes, ConfigurarSecoesViewModel>(out var app, out var fim);
            var botoes = tela.Descendants().OfType<Frame>().Where(f => f.GestureRecognizers.Count > 0).ToArray();
            // The fourth button stays disabled until the checkbox is ticked.
            Assert.False(botoes[3].IsEnabled);
            tela.Descendants().OfType<CheckBox>().Single().IsChecked = true;
            Assert.True(botoes[3].IsEnabled);

            // By the time `Executando` returns, the sub-screen is already current, so it can be
            // checked and cancelled before awaiting.
            var executando = Executando(botoes[botao]);
            var aberta = Atual(app);
            Assert.IsType(telaAberta, aberta);
            // The pressed button is highlighted while its screen is open and goes back to white
            // once the screen closes.
            Assert.Equal(Color.FromHex("#F6A500"), botoes[botao].BackgroundColor);
            Tocar(aberta, "Cancelar");
            await executando;
            Assert.True(Atual(app) == tela && tela.ModeloApresentacao.UILivre);
            Assert.Equal(Color.FromHex("#FFFFFF"), botoes[botao].BackgroundColor);

            Tocar(tela, "Confirmar");
            await fim;
            // Confirm stores the ticked checkbox as `DeslocamentoSecaoCentral`.
            Assert.True(Servico<ConfiguracaoPulverizador>(app).DeslocamentoSecaoCentral);
        }

        [Fact]
        public async Task ConfigurarSecoesCanceladaNaoGravaODeslocamento()
        {
            var tela = Abrir<ConfigurarSecoes, ConfigurarSecoesViewModel>(out var app, out var fim);
            tela.Descendants().OfType<CheckBox>().Single().IsChecked = true;
            Tocar(tela, "Cancelar");
            await fim;
            // Cancel discards the ticked checkbox.
            Assert.False(Servico<ConfiguracaoPulverizador>(app).DeslocamentoSecaoCentral);
        }

        [Fact]
        public async Task DoseTeoricaImportaOShapefileEMostraAsFormasNoMapa()
        {
            // A fresh temporary folder holds the shapefile, and `finally` deletes it.
            var pasta = Directory.CreateTempSubdirectory("DoseTeorica").FullName;
            var pedidos = new List<string>();
            try
            {
                var shp = Path.Combine(pasta, "mapa.shp");
                // Writes two squares with a `Dose` attribute: corner (0,0) with side 2 and dose
                // 150, and corner (10,20) with side 4 and dose 90.
                NetTopologySuite.IO.Esri.Shapefile.WriteAllFeatures(new[] { Talhao(0, 0, 2, 150), Talhao(10, 20, 4, 90) }, shp);
                // The first pick returns the .shp file and the second the .dbf file. Once the
                // queue is empty, every pick returns null.
                var arquivos = new Queue<string>(new[] { shp, Path.ChangeExtension(shp, ".dbf") });
                // Replaces the platform file picker and records each picker title, so the order of
                // requests can be checked.
                FilePicker.PlatformPick = opcoes =>
                {
                    pedidos.Add(opcoes.PickerTitle);
                    return Task.FromResult(arquivos.Count > 0 ? new FileResult(arquivos.Dequeue()) : null);
                };

                var app = new App("maria");
                app.SendStart();
                // This screen takes the user session as a parameter. It is therefore created
                // through a `Factory` of `PresenterBase` with `SessaoUsuario` and pushed with
                // `app.Sessao`, not through `Abrir`.
                var tela = Servico<Factory<PresenterBase<DoseTeoricaViewModel, SessaoUsuario, Void>>>(app).Create();
                var fim = Servico<NavigationController>(app).PushAsync(tela, app.Sessao);
                var pagina = Assert.IsType<DoseTeorica>(Atual(app));
                var mapa = pagina.Descendants().OfType<ShapeUI>().Single();

                Clicar(pagina, "Importar arquivo");
                // One import asks first for the .shp file and then for the .dbf file.
                Assert.Equal(new[] { "Selecione um Arquivo .shp", "Selecione um Arquivo .dbf" }, pedidos);
                Assert.Equal(new[] { 150.0, 90.0 }, mapa.Shapes.Select(f => System.Convert.ToDouble(f.Attributes["Dose"])));
                // The two squares span x from 0 to 14 and y from 0 to 24, so the map centre is (7,
                // 12).
                Assert.Equal((7.0, 12.0), (mapa.Center.X, mapa.Center.Y));
                Clicar(pagina, "+");
                // A single "+" click takes the zoom to 2.
                Assert.Equal(2, mapa.Zoom);

                Clicar(pagina, "Importar arquivo");
                // The second import finds the queue empty, and the null picks leave the map with
                // no shapes.
                Assert.Empty(mapa.Shapes);

                // This screen leaves through "Voltar", not through Confirm or Cancel.
                Tocar(pagina, "Voltar");
                await fim;
                Assert.NotSame(pagina, Atual(app));
            }
            finally
            {
                // `PlatformPick` is static, so it is reset here, even when an assertion fails, to
                // keep the fake picker out of other tests.
                FilePicker.PlatformPick = null;
                Directory.Delete(pasta, true);
            }
        }

        /// <summary>
        /// `Envelope` takes minX, maxX, minY and maxY, so this is a square of side `lado` with its
        /// lower corner at (x, y).
        /// </summary>
        static Feature Talhao(double x, double y, double lado, double dose) =>
            new Feature(new GeometryFactory().ToGeometry(new Envelope(x, x + lado, y, y + lado)), new AttributesTable { { "Dose", dose } });

        /// <summary>
        /// Needs exactly one button with that text, and raises its `Clicked` event.
        /// </summary>
        static void Clicar(Element tela, string texto) => tela.Descendants().OfType<Button>().Single(b => b.Text == texto).SendClicked();

        // --- como os testes abrem as telas ---

        internal static T Abrir<T, TModelo>(out App app, out Task fim) where T : Page, PresenterBase<TModelo, Void, Void>
        {
            // Each call builds a new `App`, so tests share no saved settings.
            app = new App("maria");
            app.SendStart();
            return Abrir<T, TModelo>(app, out fim);
        }

        /// <summary>Abre a tela como o programa abre: NavigationController.PushAsync(Factory.Create()); fim termina quando ela sai.</summary>
        internal static T Abrir<T, TModelo>(App app, out Task fim) where T : Page, PresenterBase<TModelo, Void, Void>
        {
            // The page comes from the same `Factory` service the program uses.
            var tela = Servico<Factory<T>>(app).Create();
            // The push task becomes `fim`.
            fim = Servico<NavigationController>(app).PushAsync(tela);
            // The new page must be on top right after the push.
            Assert.Same(tela, Atual(app));
            return tela;
        }

        /// <summary>
        /// Toca <paramref name="botao"/> (roda o comando do seu toque, como SendTap) e devolve a execução do comando, que
        /// termina quando a tela que ele abriu saiu e a tela de baixo voltou a ficar livre.
        /// </summary>
        internal static Task Executando(Xamarin.Forms.View botao)
        {
            // A disabled button fails here instead of running its command.
            Assert.True(botao.IsEnabled);
            var toque = botao.GestureRecognizers.OfType<TapGestureRecognizer>().Single();
            // The tap command must be a `SynchronizedCommand`. Its `ExecuteAsync` task is what the
            // caller awaits.
            return ((SynchronizedCommand)toque.Command).ExecuteAsync(toque.CommandParameter);
        }

        /// <summary>
        /// Termina quando <paramref name="pagina"/> sai da pilha de navegação do App ou da de popups (o evento Popped de uma
        /// ou da outra), ou logo, se ela já não está em nenhuma.
        /// </summary>
        internal static Task Saiu(App app, Page pagina)
        {
            var navegacao = (NavigationPage)app.MainPage;
            var popups = Rg.Plugins.Popup.Services.PopupNavigation.Instance;
            // Continuations run asynchronously, so awaiting code never runs inside a `Popped`
            // handler.
            var saiu = new TaskCompletionSource(TaskCreationOptions.RunContinuationsAsynchronously);
            void Desempilhada(object s, NavigationEventArgs e) { if (e.Page == pagina) saiu.TrySetResult(); }
            void Fechado(object s, Rg.Plugins.Popup.Events.PopupNavigationEventArgs e) { if (e.Page == pagina) saiu.TrySetResult(); }
            navegacao.Popped += Desempilhada;
            popups.Popped += Fechado;
            // The check runs after subscribing, so a page that is popped between the two steps
            // cannot be missed.
            if (!navegacao.Pages.Contains(pagina) && !popups.PopupStack.Contains(pagina)) saiu.TrySetResult();
            // The returned task is the continuation, so it completes only after both handlers are
            // removed.
            return saiu.Task.ContinueWith(_ => { navegacao.Popped -= Desempilhada; popups.Popped -= Fechado; }, TaskScheduler.Default);
        }

        /// <summary>Toca <paramref name="botao"/> da tela, que sai: a tela de baixo, <paramref name="anterior"/>, volta.</summary>
        internal static async Task Sair(App app, Page anterior, Page tela, string botao)
        {
            // Subscribes before tapping, so the pop caused by the tap is caught.
            var saiu = Saiu(app, tela);
            Tocar(tela, botao);
            await saiu;
            Assert.Same(anterior, Atual(app));
        }

        /// <summary>
        /// Casts whatever `GetService` returns to the requested type.
        /// </summary>
        internal static TServico Servico<TServico>(App app) => (TServico)app.Servicos.GetService(typeof(TServico));

        /// <summary>
        /// Expects `MainPage` to be a `NavigationPage`. Popups never become its `CurrentPage`.
        /// </summary>
        internal static Page Atual(App app) => ((NavigationPage)app.MainPage).CurrentPage;

        /// <summary>
        /// Returns the entries in tree order, which is why tests index them by position.
        /// </summary>
        internal static ProportionalDoubleEntry[] Entradas(Element tela) => tela.Descendants().OfType<ProportionalDoubleEntry>().ToArray();

        /// <summary>
        /// Finds the one view with that `StyleId`. The tap must be handled, or the assertion fails.
        /// </summary>
        internal static void Tocar(Element tela, string parte) =>
            Assert.True(tela.Descendants().OfType<Xamarin.Forms.View>().Single(v => v.StyleId == parte).SendTap());
    }
}
