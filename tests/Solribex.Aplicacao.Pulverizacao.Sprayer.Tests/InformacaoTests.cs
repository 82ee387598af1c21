/*
 * Opens the information, electronics address, calibration test and manual drive screens the way
 * the app does, through an item of a popup over the Root. Each screen is checked against the
 * controller service taken from the app: the values shown, the values the controller takes after
 * taps, and the screens each button opens and returns from. AbrirPeloItem opens a screen, and Item
 * with SendTap or ConfiguracaoTests.Executando runs its commands. Voltar closes the screen back to
 * the Root. Textos reads every label, while Valores reads only the bold ones, which hold the
 * figures.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.Estados;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.Modelos;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.Teste;
using Solribex.Aplicacao.Pulverizacao.Sprayer.View;
using Solribex.Aplicacao.Pulverizacao.Sprayer.View.Configuracao;
using Solribex.Aplicacao.Pulverizacao.Sprayer.View.PopUp.Avisos;
using Solribex.Aplicacao.Pulverizacao.Sprayer.View.Teste;
using Solribex.Aplicacao.Pulverizacao.Sprayer.View.Acionamento;
using Solribex.Aplicacao.Pulverizacao.Sprayer.View.Informacao;
using Solribex.Aplicacao.Pulverizacao.Sprayer.View.PopUp;
using Solribex.Presentation.View.Layout.XamarinForms.Controls.DataGrid;
using Solribex.Presentation.View.Layout.XamarinForms.Pages.ListaSelecao;
using Solribex.Maquina.Controladores;
using Xamarin.Forms;
using Xunit;
using static Solribex.Aplicacao.Pulverizacao.Sprayer.Tests.PopUpsTests;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.Tests
{
    /// <summary>As telas da informação, do endereço da eletrônica, do teste de calibração e do acionamento manual, abertas
    /// pelos itens dos popups como o programa as abre, com o que o controlador (stand-in) informa.</summary>
    public class InformacaoTests
    {
        [Fact]
        public async Task InformacaoDoSistemaMostraSerieEVersaoDoControladorEVoltaAoRoot()
        {
            var (app, root, tela) = await AbrirPeloItem<InformacaoDoSistema>(typeof(SistemaPopUp), "Informação");
            var textos = Textos(tela);
            Assert.Contains("7232738557952", textos);
            Assert.Contains("15.2.1", textos);
            await Voltar(app, root, tela);
        }

        [Fact]
        public async Task InformacaoDoGpsAcompanhaOGpsDoControlador()
        {
            var (app, root, tela) = await AbrirPeloItem<InformacaoDoGps>(typeof(GpsPopUp), "Informação");
            // The screen reads this same controller service, so changing its speed and advancing
            // its time updates the screen without reopening it.
            var controlador = ConfiguracaoTests.Servico<ControladorPulverizador>(app);
            Assert.Contains("25°25'42.2'S", Textos(tela));
            Assert.Contains("0", Textos(tela));
            Assert.Contains("99,99", Textos(tela));

            controlador.Velocidade = 8.32;
            // Thirty seconds at 8.32 km/h must change the speed text, which now carries its unit,
            // and the position read before.
            controlador.Avancar(TimeSpan.FromSeconds(30));
            var textos = Textos(tela);
            Assert.Contains("8,32 km/h", textos);
            Assert.Contains("15", textos);
            Assert.Contains("0,67", textos);
            Assert.Contains("25°25'40.0'S", textos);
            await Voltar(app, root, tela);
        }

        [Fact]
        public async Task NoAcionamentoManualOControladorSegueModoDoseEValvula()
        {
            var (app, root, tela) = await AbrirPeloItem<AcionamentoManualDoComando>(typeof(ComandoPopUp), "Acionamento manual");
            var controlador = ConfiguracaoTests.Servico<ControladorPulverizador>(app);
            // Before any tap the valve shows 50 % and the flow is zero, because the command is
            // off.
            Assert.Contains("50 %", Textos(tela));
            Assert.Contains("0,00 L/min", Textos(tela));

            Assert.True(Item(tela, "Ligado").SendTap());
            Assert.Equal(ModoDoComando.Ligado, controlador.Modo);
            // Switching on at 50 % gives 60 L/min. The later 80 % gives 96 L/min, the same 1.2
            // L/min per percent.
            Assert.Contains("60,00 L/min", Textos(tela));
            // The frame of the chosen mode is painted with the highlight color.
            Assert.Equal(Color.FromHex("#F6A500"), ((Frame)Item(tela, "Ligado")).BackgroundColor);

            Assert.True(Item(tela, "Dose 2").SendTap());
            // "Mais" acts on the dose selected just before it, so with Dose 2 chosen the valve
            // opening moves to 80.
            Assert.True(Item(tela, "Mais").SendTap());
            Assert.Equal(80, controlador.AberturaValvula);
            Assert.Contains("96,00 L/min", Textos(tela));
            Assert.True(Item(tela, "Dose 1").SendTap());
            Assert.True(Item(tela, "Menos").SendTap());
            // After Dose 1 and "Menos" the valve opening is 45, while the Dose 2 opening stays at
            // 80, so each dose keeps its own opening.
            Assert.Equal((45, 80), (controlador.AberturaValvula, controlador.AberturaDose2));

            Assert.True(Item(tela, "Desligado").SendTap());
            // Switching off brings the flow back to zero.
            Assert.Equal(0, controlador.Vazao);
            await Voltar(app, root, tela);
        }

        [Fact]
        public async Task AsInformacoesDoTesteMostramOGravadoEAbremAsTelasQueOEditam()
        {
            var (app, root, tela) = await AbrirPeloItem<TesteDeCalibracaoDoComandoInformacao>(typeof(ComandoPopUp), "Teste de calibração");
            // The width is changed directly in the configuration service, and the values right
            // after it are still the old ones. The new total only shows once the screen refreshes
            // on returning from the speed screen.
            ConfiguracaoTests.Servico<ConfiguracaoPulverizador>(app).LargurasDasSecoes[0] = 4;
            Assert.Equal(new[] { "5,00", "250,00", "12,00", "325", "0" }, Valores(tela));

            // Executando starts the button's command and returns its task, which ends only when
            // the screen it opened closes. The test therefore fills that screen first and awaits
            // the task afterwards.
            var aberta = ConfiguracaoTests.Executando(Item(tela, "Velocidade de simulação"));
            var velocidade = Assert.IsType<ConfigurarVelocidadeSimulacaoStart>(ConfiguracaoTests.Atual(app));
            ConfiguracaoTests.Entradas(velocidade).Single().Text = "8";
            ConfiguracaoTests.Tocar(velocidade, "Confirmar");
            await aberta;
            // The third value goes from 12,00 to 15,00: twelve sections of 1 m become 4 + 11 × 1 =
            // 15 m with the width changed above. The first value takes the 8 typed as simulation
            // speed.
            Assert.Equal(new[] { "8,00", "250,00", "15,00", "325", "0" }, Valores(tela));

            // "Confirmar informações" opens the calibration test screen, and leaving it with
            // Voltar ends the command.
            aberta = ConfiguracaoTests.Executando(Item(tela, "Confirmar informações"));
            ConfiguracaoTests.Tocar(Assert.IsType<TesteDeCalibracaoDoComando>(ConfiguracaoTests.Atual(app)), "Voltar");
            await aberta;
            await Voltar(app, root, tela);
        }

        [Theory]
        [InlineData("Pulsos do fluxômetro", typeof(PulsosFluxometroDoComando), "Confirmar", "650")]
        [InlineData("Dose teórica", typeof(DoseTeorica), "Voltar", "325")]
        public async Task OsBotoesDasInformacoesDoTesteAbremOsPulsosDoFluxometroEADoseTeorica(string botao, Type tipoTela, string saida, string pulsos)
        {
            var (app, root, tela) = await AbrirPeloItem<TesteDeCalibracaoDoComandoInformacao>(typeof(ComandoPopUp), "Teste de calibração");
            var aberta = ConfiguracaoTests.Executando(Item(tela, botao));
            var pagina = ConfiguracaoTests.Atual(app);
            Assert.IsType(tipoTela, pagina);
            // Every entry of the opened page gets 650, whichever screen it is.
            foreach (var entrada in ConfiguracaoTests.Entradas(pagina)) entrada.Text = "650";
            ConfiguracaoTests.Tocar(pagina, saida);
            await aberta;
            // On the pulses screen 650 is confirmed, so the fourth bold value becomes 650. The
            // theoretical dose screen is left with Voltar, so that value stays 325 despite the
            // typed 650.
            Assert.Equal(pulsos, Valores(tela)[3]);
            await Voltar(app, root, tela);
        }

        [Theory]
        [InlineData("Não", 50, EstadosDoTesteDeCalibracao.ParadoTempoDoTeste)]
        [InlineData("Ligar", 50, EstadosDoTesteDeCalibracao.CalculandoPulsos)]
        [InlineData("Ligar", 0, EstadosDoTesteDeCalibracao.Falha)]
        public async Task OTesteDeCalibracaoLigaDepoisDoAvisoEstabilizaColetaEDesliga(string resposta, double abertura, EstadosDoTesteDeCalibracao fim)
        {
            // Iniciar comes from PopUpsTests through the static import.
            var (app, root) = Iniciar();
            var controlador = ConfiguracaoTests.Servico<ControladorPulverizador>(app);
            // The valve opening is set before the screen opens. The case with 0 expects Falha
            // after the stabilization wait.
            controlador.AberturaValvula = abertura;
            var tela = ConfiguracaoTests.Abrir<TesteDeCalibracaoDoComando, TesteDeCalibracaoDoComandoViewModel>(app, out var saiu);
            var modelo = tela.ModeloApresentacao;
            Assert.Contains("250.00", Textos(tela));

            var ligar = ConfiguracaoTests.Executando(Item(tela, "Ligar pulverização"));
            // The warning must be the only popup. Answering "Não" leaves the test stopped in
            // ParadoTempoDoTeste without switching on.
            Assert.True(Item(Assert.IsType<AvisoTesteDeCalibracaoComandoPopUp>(PopupNavigation.Instance.PopupStack.Single()), resposta).SendTap());
            await ligar;
            if (resposta == "Ligar")
            {
                // Answering "Ligar" switches the command on, sets the controller speed to 5.0 and
                // puts the state in flowmeter stabilization.
                Assert.Equal((EstadosDoTesteDeCalibracao.EstabilizandoFluxometro, ModoDoComando.Ligado, 5.0), (modelo.Estado, controlador.Modo, controlador.Velocidade));
                // The loop advances at most ten one-second steps and stops as soon as the state
                // leaves stabilization, so a case that does not stabilize still ends.
                for (int i = 0; i < 10 && modelo.Estado == EstadosDoTesteDeCalibracao.EstabilizandoFluxometro; i++) controlador.Avancar(TimeSpan.FromSeconds(1));
            }
            if (modelo.Estado == EstadosDoTesteDeCalibracao.ColetandoPulsos)
            {
                Assert.Contains("Coleta do produto liberada", Textos(tela));
                Assert.Contains("600.00", Textos(tela));
                // Ten seconds of collection give 3250 pulses, which the model keeps, together with
                // the 10 s collection time, when the spray is switched off.
                controlador.Avancar(TimeSpan.FromSeconds(10));
                await ConfiguracaoTests.Executando(Item(tela, "Desligar pulverização"));
                Assert.Equal((3250L, TimeSpan.FromSeconds(10)), (modelo.PulsosColetados, modelo.TempoDeColeta));
            }
            Assert.Equal(fim, modelo.Estado);
            // "Calcular pulsos" is enabled only when the test ends in CalculandoPulsos.
            Assert.Equal(fim == EstadosDoTesteDeCalibracao.CalculandoPulsos, Item(tela, "Calcular pulsos").IsEnabled);
            if (fim == EstadosDoTesteDeCalibracao.CalculandoPulsos)
            {
                // o cálculo usa a coleta (3250 pulsos em 10 s; o comando já desligou): em 60 s, 19500 pulsos; 60 L coletados
                var calcular = ConfiguracaoTests.Executando(Item(tela, "Calcular pulsos"));
                var pagina = Assert.IsType<CalcularPulsosFluxometroComando>(ConfiguracaoTests.Atual(app));
                ConfiguracaoTests.Entradas(pagina).Single().Text = "60";
                // With 60 typed, both pulse figures read 325, that is 19500 / 60.
                Assert.Equal(new[] { "60,00", "325", "325" }, Valores(pagina));
                ConfiguracaoTests.Tocar(pagina, "Cancelar");
                await calcular;
            }
            // On every path the command ends off with speed 0.0, so the controller is idle before
            // the screen is left.
            Assert.Equal((ModoDoComando.Desligado, 0.0), (controlador.Modo, controlador.Velocidade));
            ConfiguracaoTests.Tocar(tela, "Voltar");
            await saiu;
        }

        [Theory]
        [InlineData("FrameComando", typeof(EnderecoDaEletronicaComandoPopUp), "Controle", typeof(ConfiguracaoAvancadaDeControle))]
        [InlineData("FrameComando", typeof(EnderecoDaEletronicaComandoPopUp), "Pulsos do fluxômetro", typeof(PulsosFluxometroDoComando))]
        [InlineData("FrameComando", typeof(EnderecoDaEletronicaComandoPopUp), "Endereço", typeof(ConfiguracaoDeEnderecoDoComando))]
        [InlineData("FrameSensores", typeof(EnderecoDaEletronicaSensorDePressaoPopUp), "Zerar", typeof(AvisoZerarSensorPressaoPopUp))]
        [InlineData("FrameSensores", typeof(EnderecoDaEletronicaSensorDePressaoPopUp), "Configurar", typeof(ConfiguracaoSensorPressao))]
        [InlineData("FrameSensores", typeof(EnderecoDaEletronicaSensorDePressaoPopUp), "Endereço", typeof(ConfiguracaoEnderecoSensorDePressao))]
        [InlineData("FrameSecoes", typeof(EnderecoDaEletronicaCorteDasSecoesPopUp), "Inércia no corte de seção", typeof(InerciaDoCorteDasSecoes))]
        [InlineData("FrameAtuadores", typeof(EnderecoDaEletronicaAtuadorDaSecaoPopUp), "Inércia no corte de seção", typeof(InerciaDoCorteDeSecaoAtuador))]
        [InlineData("FrameAtuadores", typeof(EnderecoDaEletronicaAtuadorDaSecaoPopUp), "Endereço", typeof(ConfiguracaoDeEnderecoAtuador))]
        public async Task OEnderecoDaEletronicaMostraOsComponentesEAbreOPopupDeCadaParte(string parte, Type popup, string item, Type telaDoItem)
        {
            var (app, root, tela) = await AbrirPeloItem<EnderecoDaEletronica>(typeof(ControleDeSecaoPopUp), "Endereço");
            var controlador = ConfiguracaoTests.Servico<ControladorPulverizador>(app);
            // The grid has five cells per row: a header row plus one row for each item in the
            // controller's electronics list.
            var tabela = tela.Descendants().OfType<DataGrid>().Single();
            Assert.Equal(5 * (1 + controlador.Eletronica.Count), tabela.Children.Count);
            // Skipping 15 cells lands on the fourth row (the header plus two rows), which must be
            // the pressure sensor.
            Assert.Equal(new[] { "Sensor", "Sensor de pressão", "1", "3", "C1-3" }, tabela.Children.Skip(5 * 3).Take(5).Select(c => ((Label)c).Text));
            // The command part's indicator dots are the BoxViews inside FrameComando, and there
            // must be exactly two.
            var pontos = ((Element)tela.FindByName("FrameComando")).Descendants().OfType<BoxView>().ToArray();
            Assert.Equal(2, pontos.Length);
            Assert.All(pontos, p => Assert.Equal(Color.FromHex("#323232"), p.BackgroundColor));
            // With the command switched on, one second of controller time turns both dots from
            // #323232 to #789720.
            controlador.Modo = ModoDoComando.Ligado;
            controlador.Avancar(TimeSpan.FromSeconds(1));
            Assert.All(pontos, p => Assert.Equal(Color.FromHex("#789720"), p.BackgroundColor));

            var (menu, aberta) = AbrirDoMapa(tela, parte, popup, item);
            await menu;
            // An item opens either a popup or a pushed page, so the last popup is taken when there
            // is one, and otherwise the current page.
            var pagina = PopupNavigation.Instance.PopupStack.LastOrDefault() ?? ConfiguracaoTests.Atual(app);
            Assert.IsType(telaDoItem, pagina);
            // Pressing back must close it and end the item's command. Afterwards no popup remains,
            // the address screen is current again and its model reports the UI free.
            pagina.SendBackButtonPressed();
            await aberta;
            Assert.True(PopupNavigation.Instance.PopupStack.Count == 0 && ConfiguracaoTests.Atual(app) == tela && tela.ModeloApresentacao.UILivre);
            await Voltar(app, root, tela);
        }

        [Theory]
        [InlineData("FrameComando", typeof(EnderecoDaEletronicaComandoPopUp), "Válvula reguladora")]
        [InlineData("FrameSensores", typeof(EnderecoDaEletronicaSensorDePressaoPopUp), "Sensor de pressão")]
        public async Task OEnderecoQueATelaDeEnderecoGravaEOQueOMapaMostra(string parte, Type popup, string componente)
        {
            var (app, root, tela) = await AbrirPeloItem<EnderecoDaEletronica>(typeof(ControleDeSecaoPopUp), "Endereço");
            var (menu, aberta) = AbrirDoMapa(tela, parte, popup, "Endereço");
            await menu;
            var endereco = ConfiguracaoTests.Atual(app);
            var listas = endereco.Descendants().OfType<ListaSelecaoBorda>().ToArray();
            // The first list picks 12 and the second 3. After Confirmar, these are the two cells
            // that follow the component's name in the grid.
            ComandoEInstalacaoTests.Escolher(listas[0], "12");
            ComandoEInstalacaoTests.Escolher(listas[1], "3");
            ConfiguracaoTests.Tocar(endereco, "Confirmar");
            await aberta;

            var celulas = tela.Descendants().OfType<DataGrid>().Single().Children.Select(c => ((Label)c).Text).ToList();
            // IndexOf finds the component's name cell, and the next two cells hold its address
            // values.
            int linha = celulas.IndexOf(componente);
            Assert.Equal(new[] { "12", "3" }, celulas.Skip(linha + 1).Take(2));
            await Voltar(app, root, tela);
        }

        /// <summary>Toca a parte do esquema e, no popup que ela abre, o item: as execuções dos dois comandos (a do item termina quando a tela que ele abriu sai).</summary>
        static (Task Menu, Task Aberta) AbrirDoMapa(Page tela, string parte, Type popup, string item)
        {
            // Tapping the named part must leave exactly one popup, of the expected type. Its item
            // is then run, and callers await the part's task before the item's.
            var menu = ConfiguracaoTests.Executando((Xamarin.Forms.View)tela.FindByName(parte));
            var aberto = PopupNavigation.Instance.PopupStack.Single();
            Assert.IsType(popup, aberto);
            return (menu, ConfiguracaoTests.Executando(Item(aberto, item)));
        }

        // --- como os testes abrem as telas ---

        /// <summary>Abre o popup sobre o Root e toca o item: a tela que ele nomeia abre e o popup fecha.</summary>
        internal static async Task<(App, Root, T)> AbrirPeloItem<T>(Type popup, string item) where T : Page
        {
            // The screen comes from ComandoEInstalacaoTests.AbrirPeloMenu, and IsType both checks
            // it and casts it to T.
            var (app, root, tela) = await ComandoEInstalacaoTests.AbrirPeloMenu(popup, item);
            return (app, root, Assert.IsType<T>(tela));
        }

        /// <summary>O Voltar do cabeçalho fecha a tela e volta ao Root.</summary>
        internal static Task Voltar(App app, Page anterior, Page tela) => ConfiguracaoTests.Sair(app, anterior, tela, "Voltar");

        /// <summary>
        /// Only bold labels are kept, in tree order, which is why tests compare them by position,
        /// such as index 3 for the pulses.
        /// </summary>
        static string[] Valores(Page tela) => tela.Descendants().OfType<Label>().Where(l => l.FontAttributes == FontAttributes.Bold).Select(l => l.Text).ToArray();

        /// <summary>
        /// Takes every label's Text in tree order, nulls included, from any element, whether a page
        /// or a popup.
        /// </summary>
        internal static string[] Textos(Element tela) => tela.Descendants().OfType<Label>().Select(l => l.Text).ToArray();
    }
}
