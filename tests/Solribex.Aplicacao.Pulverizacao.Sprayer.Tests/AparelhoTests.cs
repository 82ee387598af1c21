/*
 * Drives the sprayer app's screens against the simulated ControladorPulverizador taken from the
 * app's services, and checks both directions: what the device reports shows up on the screens, and
 * what a screen saves changes what the device does. Each test opens its screen through helpers
 * from InformacaoTests, ConfiguracaoTests, PopUpsTests and ComandoEInstalacaoTests. It then sets
 * device state such as mode, open sections, speed or rate, and calls Avancar so the simulation
 * runs and the screens refresh. Finally it reads texts, colours or device properties. Screens are
 * left through Voltar, Confirmar or Cancelar, and the returned navigation task is awaited before
 * the last assertions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Services;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.Configuracao;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.Teste;
using Solribex.Aplicacao.Pulverizacao.Sprayer.View.Acionamento;
using Solribex.Aplicacao.Pulverizacao.Sprayer.View.Configuracao;
using Solribex.Aplicacao.Pulverizacao.Sprayer.View.Informacao;
using Solribex.Aplicacao.Pulverizacao.Sprayer.View.PopUp;
using Solribex.Aplicacao.Pulverizacao.Sprayer.View.Teste;
using Solribex.Maquina.Controladores;
using Solribex.Presentation.View.Layout.XamarinForms.Controls.DataGrid;
using Solribex.Presentation.View.Layout.XamarinForms.Pages.ListaSelecao;
using Xamarin.Forms;
using Xunit;
using static Solribex.Aplicacao.Pulverizacao.Sprayer.Tests.ConfiguracaoTests;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.Tests
{
    /// <summary>O que o aplicativo e o aparelho (o controlador) têm em comum: as telas mostram o que o aparelho usa, e o que
    /// elas gravam o aparelho passa a usar.</summary>
    public class AparelhoTests
    {
        [Fact]
        public async Task OEnderecoDaEletronicaTemAsSecoesDaBarraESoAsAbertasTrabalham()
        {
            // Opens the Endereço item of the section-control popup. The returned tela is the
            // electronics address screen, whose grid and actuator schema are read below.
            var (app, root, tela) = await InformacaoTests.AbrirPeloItem<EnderecoDaEletronica>(typeof(ControleDeSecaoPopUp), "Endereço");
            var controlador = Servico<ControladorPulverizador>(app);
            var celulas = Celulas(tela);
            // Celulas flattens the grid in child order, so the four cells from a row's first label
            // make up that row. Section 12's actuator is on module 5, output 4, and its cable
            // reads C5-4, which is the module and the output joined after a C.
            Assert.Equal(new[] { "Atuador da seção 12", "5", "4", "C5-4" }, celulas.Skip(celulas.IndexOf("Atuador da seção 12")).Take(4));

            // Turning the command on and toggling section 3 closes that section. Avancar lets one
            // simulated second pass so the schema repaints from the device.
            controlador.Modo = ModoDoComando.Ligado;
            controlador.AlternarSecao(3);
            controlador.Avancar(TimeSpan.FromSeconds(1));
            // Only the third actuator's frame gets the fully transparent colour, alpha 00 in the
            // ARGB hex. The other eleven all keep one shared colour.
            Assert.Equal(Enumerable.Range(1, 12).Select(n => n == 3 ? Color.FromHex("#00FFFFFF") : Color.FromHex("#789720")),
                Atuadores(tela).Select(a => a.Descendants().OfType<Frame>().Single().BackgroundColor));
            await InformacaoTests.Voltar(app, root, tela);
        }

        [Fact]
        public async Task ORotuloDoAtuadorEOMapaDoCaboSeguemOEnderecoGravado()
        {
            var (app, root, tela) = await InformacaoTests.AbrirPeloItem<EnderecoDaEletronica>(typeof(ControleDeSecaoPopUp), "Endereço");
            // Tapping the actuator schema opens the actuator popup. This task is awaited before
            // Confirmar is tapped, while the task from the popup's Endereço item is awaited only
            // after Confirmar.
            var menu = Executando((Xamarin.Forms.View)tela.FindByName("FrameAtuadores"));
            var aberta = Executando(PopUpsTests.Item(Assert.IsType<EnderecoDaEletronicaAtuadorDaSecaoPopUp>(PopupNavigation.Instance.PopupStack.Single()), "Endereço"));
            await menu;
            var endereco = Assert.IsType<ConfiguracaoDeEnderecoAtuador>(Atual(app));
            var listas = endereco.Descendants().OfType<ListaSelecaoBorda>().ToArray();
            // The first list picks the module (12) and the second list picks the output (3) for
            // section 1's actuator.
            ComandoEInstalacaoTests.Escolher(listas[0], "12");
            ComandoEInstalacaoTests.Escolher(listas[1], "3");
            Tocar(endereco, "Confirmar");
            await aberta;

            var celulas = Celulas(tela);
            // After Confirmar, section 1's row shows the new module and output, and the cable
            // label follows them as C12-3.
            Assert.Equal(new[] { "Atuador da seção 1", "12", "3", "C12-3" }, celulas.Skip(celulas.IndexOf("Atuador da seção 1")).Take(4));
            // The first actuator's label in the schema is S followed by the recorded output, 3.
            Assert.Equal("S3", Atuadores(tela)[0].Descendants().OfType<Label>().Single().Text);
            await InformacaoTests.Voltar(app, root, tela);
        }

        [Fact]
        public async Task OAcionamentoManualAcompanhaOAparelhoACadaLeitura()
        {
            var (app, root, tela) = await InformacaoTests.AbrirPeloItem<AcionamentoManualDoComando>(typeof(ComandoPopUp), "Acionamento manual");
            var controlador = Servico<ControladorPulverizador>(app);
            // Automático is tapped before the device state is set, so the valve opening below is
            // checked in automatic mode.
            Assert.True(PopUpsTests.Item(tela, "Automático").SendTap());
            // a taxa variada regula a válvula no automático: 240 L/ha a 10 km/h nos 12 m da barra pedem 48 L/min, 40 % da válvula
            controlador.Velocidade = 10;
            // 240 L/ha × 10 km/h × 12 m / 600 gives 48 L/min. Since 50 % of the valve gives 60
            // L/min, 48 L/min corresponds to 40 %.
            controlador.SelecionarTaxaVariada(240);
            controlador.Avancar(TimeSpan.FromSeconds(1));
            // Assert.Subset only requires both strings to appear among the screen's texts, in any
            // order and alongside anything else shown.
            Assert.Subset(InformacaoTests.Textos(tela).ToHashSet(), new HashSet<string> { "40 %", "48,00 L/min" });
            await InformacaoTests.Voltar(app, root, tela);
        }

        [Theory]
        [InlineData("Confirmar", 8.5)]
        [InlineData("Cancelar", 5)]
        public async Task NaSimulacaoOVeiculoSegueAVelocidadeDeSimulacaoConfirmada(string botao, double velocidade)
        {
            // Creates a fresh app in simulation mode; SendStart runs its start-up before the speed
            // screen is opened.
            var app = new App("maria", simulacao: true);
            app.SendStart();
            // fim ends when the speed screen leaves, so awaiting it makes the speed check run
            // after Confirmar or Cancelar has been handled.
            var tela = Abrir<ConfigurarVelocidadeSimulacaoStart, ConfigurarVelocidadeSimulacaoStartViewModel>(app, out var fim);
            // The entry takes the comma decimal 8,5. Confirmar makes the simulated vehicle run at
            // 8.5, while Cancelar leaves the starting 5.
            Entradas(tela).Single().Text = "8,5";
            Tocar(tela, botao);
            await fim;
            Assert.Equal(velocidade, Servico<ControladorPulverizador>(app).Velocidade);
        }

        [Fact]
        public void OEnderecoDaAntenaDoGpsListaOsEnderecosDosModulos()
        {
            // On the GPS screen, the fourth selection list holds the antenna's address choices,
            // one label per module address from 1 to 16.
            var tela = Abrir<ConfiguracaoGpsSprayer, ConfiguracaoGpsSprayerViewModel>(out _, out _);
            var enderecos = tela.Descendants().OfType<ListaSelecaoBorda>().ElementAt(3);
            Assert.Equal(Enumerable.Range(1, 16).Select(n => n.ToString()), enderecos.Descendants().OfType<Label>().Select(l => l.Text));
        }

        [Fact]
        public async Task AConstanteDoFluxometroConfirmadaMedeAVazaoDoAparelhoECalibrarACorrige()
        {
            var (app, root, tela) = await ComandoEInstalacaoTests.AbrirPeloMenu(typeof(ComandoPopUp), "Pulsos do fluxômetro");
            var controlador = Servico<ControladorPulverizador>(app);
            controlador.Modo = ModoDoComando.Ligado; // a válvula a 50 % deixa passar 60 L/min; o fluxômetro dá 325 pulsos por litro
            Assert.Equal(60, controlador.Vazao);
            // Doubling the pulses per litre halves the flow computed from the same pulses: 60
            // L/min × 325 = 19500 pulses/min, and 19500 / 650 = 30 L/min.
            Entradas(tela).Single().Text = "650";
            await ConfiguracaoTests.Sair(app, root, tela, "Confirmar");
            Assert.Equal(30, controlador.Vazao);

            // The calculation screen is resolved from the services and pushed directly, not
            // through a menu.
            var calcular = (CalcularPulsosFluxometroComando)app.Servicos.GetService(typeof(CalcularPulsosFluxometroComando));
            _ = PopUpsTests.Navegacao(app).PushAsync(calcular);
            Entradas(calcular).Single().Text = "60"; // em 60 s passaram 60 L
            // The first bold label is the flow the device reports under the current constant of
            // 650, which is why it reads 30,00.
            Assert.Equal("30,00", calcular.Descendants().OfType<Label>().First(l => l.FontAttributes == FontAttributes.Bold).Text);
            // Confirmar in the header first asks through a popup. Only the popup's own Confirmar
            // writes the computed constant, and that brings the device's flow back to 60 L/min.
            var confirmar = ComandoEInstalacaoTests.ExecutandoParte(calcular, "Confirmar");
            Assert.True(PopUpsTests.Item(PopupNavigation.Instance.PopupStack.Single(), "Confirmar").SendTap());
            await confirmar;
            Assert.Equal(60, controlador.Vazao);
        }

        [Fact]
        public async Task ALarguraDasSecoesComecaComADoAparelhoEOQueATelaGravaOAparelhoUsa()
        {
            var (app, root, tela) = await InformacaoTests.AbrirPeloItem<TesteDeCalibracaoDoComandoInformacao>(typeof(ComandoPopUp), "Teste de calibração");
            var controlador = Servico<ControladorPulverizador>(app);
            // The total width starts from the device's 12 sections of 1 m each, shown as 12,00.
            Assert.Contains("12,00", InformacaoTests.Textos(tela));

            var aberta = Executando(PopUpsTests.Item(tela, "Largura das seções"));
            var larguras = Assert.IsType<LarguraDasSecoes>(Atual(app));
            Assert.Equal(Enumerable.Repeat("1", 12), Entradas(larguras).Select(e => e.Text));
            // Widening section 1 from 1 to 4 m gives 4 + 11 × 1 = 15 m. After Confirmar, both the
            // test screen and the controller's LargurasDasSecoes must reflect that.
            Entradas(larguras)[0].Text = "4";
            Tocar(larguras, "Confirmar");
            await aberta;
            Assert.Contains("15,00", InformacaoTests.Textos(tela));
            Assert.Equal(15, controlador.LargurasDasSecoes.Sum());
            await InformacaoTests.Voltar(app, root, tela);
        }

        [Fact]
        public async Task ADoseRealDoTesteDeCalibracaoEADoAparelhoPelasSecoesAbertas()
        {
            var (app, _) = PopUpsTests.Iniciar();
            // Section 3 is closed before the screen opens, so the open width is 11 m instead of
            // 12.
            Servico<ControladorPulverizador>(app).AlternarSecao(3);
            var tela = Abrir<TesteDeCalibracaoDoComando, TesteDeCalibracaoDoComandoViewModel>(app, out var saiu);
            var ligar = Executando(PopUpsTests.Item(tela, "Ligar pulverização"));
            // Ligar pulverização asks for confirmation in a popup; tapping its Ligar completes the
            // tap's task.
            Assert.True(PopUpsTests.Item(PopupNavigation.Instance.PopupStack.Single(), "Ligar").SendTap());
            await ligar;
            // The rate in L/ha is L/min × 600 / (km/h × m): 60 × 600 / (5 × 11) = 654.545…, which
            // is shown with a point as 654.55.
            Assert.Contains("654.55", InformacaoTests.Textos(tela)); // 60 L/min a 5 km/h nos 11 m das seções abertas
            Tocar(tela, "Voltar");
            await saiu;
        }

        /// <summary>
        /// Reads every child of the screen's single DataGrid as a Label, in child order. The row
        /// lookups rely on that order running row by row, and the cast fails if any child is not a
        /// Label.
        /// </summary>
        static List<string> Celulas(Page tela) => tela.Descendants().OfType<DataGrid>().Single().Children.Select(c => ((Label)c).Text).ToList();

        /// <summary>Os atuadores do esquema do endereço da eletrônica, da seção 1 à última.</summary>
        static Element[] Atuadores(Page tela) =>
            ((Element)tela.FindByName("FrameAtuadores")).Descendants().OfType<StackLayout>().First().Children.Cast<Element>().ToArray();
    }
}
