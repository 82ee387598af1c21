/*
 * Opens the command, pressure-sensor, switch and installation screens the way a user reaches them:
 * through menu popups over the Root, or through tappable frames on other configuration screens. It
 * then checks what each screen writes into ConfiguracaoDoComando, Instalacao, BotoeiraDeTrabalho
 * and the simulated controller. AbrirPeloMenu starts a new app on each call, pushes the menu, taps
 * the item and returns whatever opened. Escolher, ExecutandoParte and the ConfiguracaoTests
 * helpers then fill the screen and leave it. Where Confirmar is compared with Cancelar, each
 * answer runs on its own app. Where the screen stays open after a warning, Voltar is answered
 * before Confirmar on the same screen.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.Estados;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.Modelos;
using Solribex.Aplicacao.Pulverizacao.Sprayer.View;
using Solribex.Aplicacao.Pulverizacao.Sprayer.View.Configuracao;
using Solribex.Aplicacao.Pulverizacao.Sprayer.View.PopUp;
using Solribex.Aplicacao.Pulverizacao.Sprayer.View.PopUp.Avisos;
using Solribex.Maquina.Controladores;
using Solribex.Presentation.View.Layout.XamarinForms.Pages.ListaSelecao;
using Xamarin.Forms;
using Xunit;
using static Solribex.Aplicacao.Pulverizacao.Sprayer.Tests.ConfiguracaoTests;
using static Solribex.Aplicacao.Pulverizacao.Sprayer.Tests.PopUpsTests;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.Tests
{
    /// <summary>As telas do comando de válvulas, do sensor de pressão, da botoeira e da instalação, abertas pelos itens dos menus.</summary>
    public class ComandoEInstalacaoTests
    {
        /// <summary>
        /// Each row holds, in order: the menu, the item that opens the screen, the screen's type,
        /// the starting texts of its entries, the texts typed in, and how to read the saved values
        /// back from ConfiguracaoDoComando in entry order. Typed values use a decimal point because
        /// they are parsed with the invariant culture.
        /// </summary>
        public static TheoryData<Type, string, Type, string[], string[], Func<ConfiguracaoDoComando, double[]>> TelasNumericas => new()
        {
            { typeof(ComandoPopUp), "Pulsos do fluxômetro", typeof(PulsosFluxometroDoComando), new[] { "325" }, new[] { "650" },
                c => new[] { c.PulsosPorLitroDoFluxometro } },
            { typeof(ComandoAvancadoPopUp), "Controle", typeof(ConfiguracaoAvancadaDeControle), new[] { "0", "0", "0", "0", "0", "0" }, new[] { "1.5", "2", "0.3", "4", "5", "600" },
                c => new[] { c.ConstanteProporcional, c.ConstanteIntegrativoInvertido, c.ConstanteDerivativo, c.MaximoIncremento, c.ParaNaoAtuarNoControle, c.RpmMinimo } },
            { typeof(ComandoAvancadoPopUp), "Válvula", typeof(ConfiguracaoAvancadaDeValvula), new[] { "10", "100", "0" }, new[] { "15", "90", "5" },
                c => new[] { c.AberturaDaValvulaNaPartida, c.AberturaMaximaDaValvula, c.AberturaMinimaDaValvula } },
        };

        [Theory]
        [MemberData(nameof(TelasNumericas))]
        public async Task AsTelasNumericasDoComandoAbremDoMenuEConfirmarGravaECancelarNao(Type menu, string item, Type tipoTela,
            string[] iniciais, string[] digitados, Func<ConfiguracaoDoComando, double[]> gravados)
        {
            // Cancelar runs before Confirmar, each on a fresh app from AbrirPeloMenu, so each pass
            // starts from the initial values.
            foreach (var botao in new[] { "Cancelar", "Confirmar" })
            {
                var (app, root, tela) = await AbrirPeloMenu(menu, item);
                Assert.IsType(tipoTela, tela);
                var entradas = Entradas(tela);
                Assert.Equal(iniciais, entradas.Select(e => e.Text));
                // Entries are filled in Entradas order, which has to match the order of the
                // selector's array.
                for (int i = 0; i < entradas.Length; i++) entradas[i].Text = digitados[i];
                await Sair(app, root, tela, botao);
                // Confirmar must store the typed numbers, and Cancelar must keep the starting
                // ones; for example, the pulses stay 325 instead of 650.
                var esperado = (botao == "Confirmar" ? digitados : iniciais).Select(t => double.Parse(t, System.Globalization.CultureInfo.InvariantCulture));
                Assert.Equal(esperado, gravados(Servico<ConfiguracaoDoComando>(app)));
            }
        }

        [Fact]
        public async Task FaixaDeErroDoComandoAbreDoProdutoEGravaAsDuasFaixas()
        {
            var produto = Abrir<ConfigurarProduto, Core.ViewModel.Configuracao.ConfigurarProdutoViewModel>(out var app, out var fim);
            // On the product screen, counting only frames that have gesture recognizers, the third
            // one opens the error-range screen.
            var aberta = Executando(produto.Descendants().OfType<Frame>().Where(f => f.GestureRecognizers.Count > 0).ElementAt(2));
            var tela = Assert.IsType<FaixaDeErroDoComando>(Atual(app));
            var entradas = Entradas(tela);
            Assert.Equal(new[] { "2", "5" }, entradas.Select(e => e.Text));
            entradas[0].Text = "3";
            entradas[1].Text = "7";
            Tocar(tela, "Confirmar");
            await aberta;
            var c = Servico<ConfiguracaoDoComando>(app);
            // The first entry becomes the range under which the error is not shown on screen; the
            // second becomes the range for telemetry.
            Assert.Equal((3.0, 7.0), (c.FaixaDeErroParaNaoMostrarNaTela, c.FaixaDeErroParaNaoRegistrarNaTelemetria));
            // The product screen is left with Cancelar, but the ranges were already stored by the
            // inner Confirmar.
            Tocar(produto, "Cancelar");
            await fim;
        }

        [Fact]
        public async Task ATelaDeEnderecoGravaOModuloEASaidaDoComando()
        {
            foreach (var botao in new[] { "Cancelar", "Confirmar" })
            {
                var (app, root, tela) = await AbrirPeloMenu(typeof(ComandoAvancadoPopUp), "Endereço");
                Assert.IsType<ConfiguracaoDeEnderecoDoComando>(tela);
                var listas = tela.Descendants().OfType<ListaSelecaoBorda>().ToArray();
                // Both lists start on the integer 1, for module and for output.
                Assert.Equal(new object[] { 1, 1 }, listas.Select(l => l.ItemSelecionado));
                Escolher(listas[0], "12");
                Escolher(listas[1], "3");
                await Sair(app, root, tela, botao);
                var gravado = Servico<ConfiguracaoDoComando>(app).EnderecoDoComando;
                // Only Confirmar stores module 12 and output 3; Cancelar keeps 1 and 1.
                Assert.Equal(botao == "Confirmar" ? (12, 3) : (1, 1), (gravado.EnderecoModulo, gravado.EnderecoSaida));
            }
        }

        [Theory]
        [InlineData("Não", 1.5)]
        [InlineData("Confirmar", 0)]
        public async Task ZerarDoSensorDePressaoPerguntaAntesEZeraPelaLeituraAtual(string botao, double pressao)
        {
            var (app, root, aviso) = await AbrirPeloMenu(typeof(SensorDePressaoPopUp), "Zerar");
            var controlador = Servico<ControladorPulverizador>(app);
            // Turning the command on gives a pressure reading of 1.5, which is the reading that
            // zeroing acts on.
            controlador.Modo = ModoDoComando.Ligado;
            Assert.IsType<AvisoZerarSensorPressaoPopUp>(aviso);
            Assert.Equal(1.5, controlador.Pressao, 6);
            // Saiu is started before the tap so the warning's departure is not missed.
            var fechado = Saiu(app, aviso);
            Assert.True(PopUpsTests.Item(aviso, botao).SendTap());
            await fechado;
            Assert.Empty(PopupNavigation.Instance.PopupStack);
            // Não keeps 1.5. Confirmar makes the current reading the new zero, so the same
            // pressure now reads 0, to six decimals.
            Assert.Equal(pressao, controlador.Pressao, 6);
            // The warning closes back to the Root, with no popup left on the stack.
            Assert.Same(root, Atual(app));
        }

        [Theory]
        [InlineData("Cancelar", null)]
        [InlineData("Confirmar", "Não")]
        [InlineData("Confirmar", "Zerar")]
        public async Task ConfiguracaoSensorPressaoGravaAFaixaEOEnderecoEPerguntaSeZera(string botao, string respostaDoAviso)
        {
            var (app, root, pagina) = await AbrirPeloMenu(typeof(SensorDePressaoPopUp), "Configurar");
            var controlador = Servico<ControladorPulverizador>(app);
            controlador.Modo = ModoDoComando.Ligado;
            var tela = Assert.IsType<ConfiguracaoSensorPressao>(pagina);
            var entrada = Entradas(tela).Single();
            // The sensor screen's single entry is the reading range, which starts at 20.
            Assert.Equal("20", entrada.Text);
            entrada.Text = "25";

            // The Configurar button opens the sensor's address screen. Its Confirmar stores module
            // 4 and output 2 before the sensor screen is left, whichever button leaves it.
            var configurar = Executando(PopUpsTests.Item(tela, "Configurar"));
            var endereco = Assert.IsType<ConfiguracaoEnderecoSensorDePressao>(Atual(app));
            var listas = endereco.Descendants().OfType<ListaSelecaoBorda>().ToArray();
            Escolher(listas[0], "4");
            Escolher(listas[1], "2");
            Tocar(endereco, "Confirmar");
            await configurar;
            var c = Servico<ConfiguracaoDoComando>(app);
            Assert.Equal((4, 2), (c.EnderecoDoSensorDePressao.EnderecoModulo, c.EnderecoDoSensorDePressao.EnderecoSaida));

            var saiu = Saiu(app, tela);
            // Cancelar leaves without a question. Confirmar shows a warning asking whether to
            // zero, which is answered with Não or Zerar.
            Tocar(tela, botao);
            if (respostaDoAviso != null)
            {
                var aviso = Assert.IsType<AvisoSensorDePressaoPopUp>(PopupNavigation.Instance.PopupStack.Single());
                Assert.True(PopUpsTests.Item(aviso, respostaDoAviso).SendTap());
            }
            await saiu;
            Assert.Same(root, Atual(app));
            Assert.Empty(PopupNavigation.Instance.PopupStack);
            // The range becomes 25 only after Confirmar, and zeroing happens only with Zerar,
            // which drops the 1.5 reading to 0.
            Assert.Equal(botao == "Confirmar" ? 25 : 20, c.FaixaLeituraDoSensorDePressao);
            Assert.Equal(respostaDoAviso == "Zerar" ? 0 : 1.5, controlador.Pressao, 6);
        }

        [Fact]
        public async Task CalcularPulsosCalculaPelosPulsosDoPeriodoEOVolumeEGravaDepoisDoAviso()
        {
            var (app, root) = PopUpsTests.Iniciar();
            var tela = Abrir<CalcularPulsosFluxometroComando, Core.ViewModel.Configuracao.CalcularPulsosFluxometroComandoViewModel>(app, out var fim);
            var controlador = Servico<ControladorPulverizador>(app);
            controlador.Modo = ModoDoComando.Ligado; // 60 L/min, 325 pulsos/L no fluxômetro
            // With 10 nozzles and a constant of 600, the device's 60 L/min is 60 × 325 = 19500
            // pulses per minute. That is read as 19500 / 600 = 32.5 L/min.
            Servico<ConfiguracaoPulverizador>(app).QuantidadeDeBicos = 10;
            var comando = Servico<ConfiguracaoDoComando>(app);
            comando.PulsosPorLitroDoFluxometro = 600;
            controlador.Avancar(TimeSpan.FromSeconds(1)); // a tela acompanha o aparelho

            // A 30 s period gives 9750 pulses. With 3 L for each of the 10 nozzles, that is 30 L,
            // so the new constant is 9750 / 30 = 325. The bold labels show the flow, the current
            // constant and the new constant.
            Escolher(tela.Descendants().OfType<ListaSelecaoBorda>().Single(), "30");
            Entradas(tela).Single().Text = "3";
            Assert.Equal(new[] { "32,50", "600", "325" }, tela.Descendants().OfType<Label>().Where(l => l.FontAttributes == FontAttributes.Bold).Select(l => l.Text));

            foreach (var resposta in new[] { "Voltar", "Confirmar" })
            {
                // Confirmar in the header first shows a warning whose last span is the new value.
                // Voltar keeps 600 and leaves the screen open; Confirmar then stores 325 and
                // closes the screen.
                var confirmar = ExecutandoParte(tela, "Confirmar");
                var aviso = Assert.IsType<AvisoNovoValorDePulsosDoFluxometroPopUp>(PopupNavigation.Instance.PopupStack.Single());
                Assert.Contains(aviso.Descendants().OfType<Label>(), l => l.FormattedText?.Spans.Last().Text == "325");
                Assert.True(PopUpsTests.Item(aviso, resposta).SendTap());
                await confirmar;
                Assert.Equal(resposta == "Voltar" ? 600 : 325, comando.PulsosPorLitroDoFluxometro);
                await Confirmado(app, root, tela, resposta, fim);
            }
        }

        [Fact]
        public async Task CalcularPulsosSemVolumeAvisaEVoltarFicaNaTela()
        {
            var (app, root) = PopUpsTests.Iniciar();
            var tela = Abrir<CalcularPulsosFluxometroComando, Core.ViewModel.Configuracao.CalcularPulsosFluxometroComandoViewModel>(app, out var fim);
            foreach (var resposta in new[] { "Voltar", "Confirmar" })
            {
                // With no collected volume entered, Confirmar shows a different warning. Neither
                // answer changes the constant from 325.
                var confirmar = ExecutandoParte(tela, "Confirmar");
                var aviso = Assert.IsType<AvisoVolumeColetadoNaoInformadoPopUp>(PopupNavigation.Instance.PopupStack.Single());
                Assert.True(PopUpsTests.Item(aviso, resposta).SendTap());
                await confirmar;
                await Confirmado(app, root, tela, resposta, fim);
            }
            Assert.Equal(325, Servico<ConfiguracaoDoComando>(app).PulsosPorLitroDoFluxometro);
        }

        [Theory]
        [InlineData(typeof(SistemaPopUp), "Configuração", "Confirmar")]
        [InlineData(typeof(RoverPopUp), "Item 1", "Cancelar")]
        [InlineData(typeof(PilotoPopUp), "Item 6", "Confirmar")]
        public async Task ConfiguracaoDeInstalacaoAbreDosMenusGravaOInstaladoEAbreAsSuasTelas(Type menu, string item, string botao)
        {
            // Sistema, Rover and Piloto each lead to the same installation screen.
            var (app, root, pagina) = await AbrirPeloMenu(menu, item);
            var tela = Assert.IsType<ConfiguracaoDeInstalacao>(pagina);
            var caixas = tela.Descendants().OfType<CheckBox>().ToArray();
            Assert.Equal(5, caixas.Length);
            Assert.All(caixas, c => Assert.False(c.IsChecked));
            // The screen has five check boxes, all starting unchecked; the first and the fifth are
            // checked here.
            caixas[0].IsChecked = caixas[4].IsChecked = true;

            // The first four tappable frames open these screens in this order, and each is left
            // with Cancelar before the next one opens.
            var telas = new[] { typeof(ConfigurarProduto), typeof(ConfigurarBotoeiraDeTrabalho), typeof(ConfigurarGuiaDeNavegacao), typeof(ConfigurarVelocidadeSimulacaoStart) };
            var botoes = tela.Descendants().OfType<Frame>().Where(f => f.GestureRecognizers.Count > 0).ToArray();
            for (int i = 0; i < telas.Length; i++)
            {
                var aberta = Executando(botoes[i]);
                Assert.IsType(telas[i], Atual(app));
                Tocar(Atual(app), "Cancelar");
                await aberta;
            }

            await Sair(app, root, tela, botao);
            var instalado = Servico<Instalacao>(app);
            bool gravou = botao == "Confirmar";
            // The boxes map in order to PilotoAutomatico, SensoresDaAtividade, ControleTaxaFixa,
            // ControleTaxaVariadaMapas and Licencas. Only Confirmar stores the two checked ones.
            Assert.Equal(new[] { gravou, false, false, false, gravou },
                new[] { instalado.PilotoAutomatico, instalado.SensoresDaAtividade, instalado.ControleTaxaFixa, instalado.ControleTaxaVariadaMapas, instalado.Licencas });
        }

        [Theory]
        [InlineData("Confirmar")]
        [InlineData("Cancelar")]
        public async Task ConfigurarBotoeiraGravaTipoEnderecoEInversaoEOAvisoAbreJuntoAoIcone(string botao)
        {
            var (app, root, instalacao) = await AbrirPeloMenu(typeof(SistemaPopUp), "Configuração");
            // The second tappable frame of the installation screen opens the switch screen.
            var aberta = Executando(instalacao.Descendants().OfType<Frame>().Where(f => f.GestureRecognizers.Count > 0).ElementAt(1));
            var tela = Assert.IsType<ConfigurarBotoeiraDeTrabalho>(Atual(app));
            var listas = tela.Descendants().OfType<ListaSelecaoBorda>().ToArray();
            // The lists start on Interruptor and address 1.
            Assert.Equal(new object[] { TipoDeBotoeira.Interruptor, 1 }, listas.Select(l => l.ItemSelecionado));
            Escolher(listas[0], "Pedal");
            Escolher(listas[1], "5");
            tela.Descendants().OfType<CheckBox>().Single().IsChecked = true;

            // A 1280 × 800 layout gives the elements real positions, so the warning can be placed
            // next to its icon with a non-zero TranslationY.
            app.MainPage.Layout(new Rectangle(0, 0, 1280, 800));
            var icone = (Xamarin.Forms.View)tela.FindByName("FrameAvisoInverterLeituraDoSensorPopUp");
            Assert.True(icone.SendTap());
            var aviso = Assert.IsType<AvisoInverterLeituraDoSensorPopUp>(PopupNavigation.Instance.PopupStack.Single());
            Assert.NotEqual(0, aviso.Content.TranslationY);
            // While the warning is open, the switch screen's UI is not free.
            Assert.False(tela.ModeloApresentacao.UILivre);
            var fechado = Saiu(app, aviso);
            // A tap outside the popup closes it; Saiu was started first so the close can be
            // awaited.
            await aviso.SendBackgroundClick();
            await fechado;
            Assert.Empty(PopupNavigation.Instance.PopupStack);

            var controlador = Servico<ControladorPulverizador>(app);
            // The power button switches spraying on at once: the screen's AplicacaoLigada and the
            // controller's mode change before Confirmar or Cancelar is tapped.
            Assert.True(tela.Descendants().OfType<Solribex.Presentation.View.Layout.XamarinForms.Controls.Figma.BotoesPower.BotaoPower>().Single().SendTap());
            Assert.True(tela.ModeloApresentacao.AplicacaoLigada);
            Assert.Equal(ModoDoComando.Ligado, controlador.Modo);

            Tocar(tela, botao);
            await aberta;
            Assert.Same(instalacao, Atual(app));
            var b = Servico<BotoeiraDeTrabalho>(app);
            // Only Confirmar stores Pedal, address 5 and the inverted reading; Cancelar keeps
            // Interruptor, 1 and false.
            Assert.Equal(botao == "Confirmar" ? (TipoDeBotoeira.Pedal, 5, true) : (TipoDeBotoeira.Interruptor, 1, false), (b.Tipo, b.Endereco, b.InverterLeituraDoSensor));
        }

        // --- como os testes chegam às telas ---

        /// <summary>
        /// Abre o menu sobre o Root (ComandoAvancadoPopUp e SensorDePressaoPopUp pelo item do ComandoPopUp) e toca o item:
        /// devolve, quando o menu já saiu, o que o item abriu (o popup ou a tela).
        /// </summary>
        internal static async Task<(App, Root, Page)> AbrirPeloMenu(Type menu, string item)
        {
            // Each call starts a new app and Root, so tests do not share settings.
            var (app, root) = PopUpsTests.Iniciar();
            var navegacao = PopUpsTests.Navegacao(app);
            PopupPage popup;
            if (menu == typeof(ComandoPopUp) || menu == typeof(ComandoAvancadoPopUp) || menu == typeof(SensorDePressaoPopUp))
            {
                var comando = (ComandoPopUp)app.Servicos.GetService(typeof(ComandoPopUp));
                // The command menu is pushed with the Root's user session. The push is not
                // awaited, and the menu is read from the stack straight away.
                _ = navegacao.PushAsync(comando, root.ModeloApresentacao.SessaoUsuario);
                popup = comando;
                if (menu != typeof(ComandoPopUp))
                {
                    // The submenus are reached through the command menu's own items. Once that
                    // menu has left, the single popup on the stack is the submenu.
                    Assert.True(PopUpsTests.Item(popup, menu == typeof(ComandoAvancadoPopUp) ? "Configuração avançada" : "Sensor de pressão").SendTap());
                    await Saiu(app, popup);
                    popup = PopupNavigation.Instance.PopupStack.Single();
                    Assert.IsType(menu, popup);
                }
            }
            else
            {
                popup = (PopupPage)app.Servicos.GetService(menu);
                // Other menus are pushed through dynamic, so the PushAsync overload is chosen at
                // run time from the popup's actual type.
                _ = (Task)navegacao.PushAsync((dynamic)popup);
            }
            Assert.True(PopUpsTests.Item(popup, item).SendTap());
            await Saiu(app, popup);
            // If the item opened a popup, that popup is returned; otherwise the page that is now
            // current is returned.
            return (app, root, PopupNavigation.Instance.PopupStack.SingleOrDefault() ?? Atual(app));
        }

        /// <summary>Depois da resposta ao aviso de Confirmar: Voltar deixa a tela; Confirmar a fecha e volta ao Root.</summary>
        static async Task Confirmado(App app, Root root, Page tela, string resposta, Task fim)
        {
            if (resposta != "Voltar") await fim;
            Assert.Same(resposta == "Voltar" ? tela : root, Atual(app));
        }

        /// <summary>
        /// Taps the single label with that text in the list; Single fails when no label or more
        /// than one label matches.
        /// </summary>
        internal static void Escolher(ListaSelecaoBorda lista, string item) =>
            Assert.True(lista.Descendants().OfType<Label>().Single(l => l.Text == item).SendTap());

        /// <summary>Toca a parte <paramref name="parte"/> da tela (do cabeçalho) e devolve a execução do seu comando.</summary>
        internal static Task ExecutandoParte(Element tela, string parte) =>
            ConfiguracaoTests.Executando(tela.Descendants().OfType<Xamarin.Forms.View>().Single(v => v.StyleId == parte));
    }
}
