using System;
using System.Linq;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Solribex.Aplicacao.Pulverizacao.Sprayer.View;
using Solribex.Aplicacao.Pulverizacao.Sprayer.View.Acionamento;
using Solribex.Aplicacao.Pulverizacao.Sprayer.View.Informacao;
using Solribex.Aplicacao.Pulverizacao.Sprayer.View.PopUp;
using Solribex.Maquina.Controladores;
using Xamarin.Forms;
using Xunit;
using static Solribex.Aplicacao.Pulverizacao.Sprayer.Tests.PopUpsTests;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.Tests
{
    /// <summary>As telas da issue 7 (informação, endereço da eletrônica, teste de calibração, acionamento manual), abertas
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
            var controlador = ConfiguracaoTests.Servico<ControladorPulverizador>(app);
            Assert.Contains("25°25'42.2'S", Textos(tela));
            Assert.Contains("0", Textos(tela));
            Assert.Contains("99,99", Textos(tela));

            controlador.Velocidade = 8.32;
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
            Assert.Contains("50 %", Textos(tela));
            Assert.Contains("0,00 L/min", Textos(tela));

            Assert.True(Item(tela, "Ligado").SendTap());
            Assert.Equal(ModoDoComando.Ligado, controlador.Modo);
            Assert.Contains("60,00 L/min", Textos(tela));
            Assert.Equal(Color.FromHex("#F6A500"), ((Frame)Item(tela, "Ligado")).BackgroundColor);

            Assert.True(Item(tela, "Dose 2").SendTap());
            Assert.True(Item(tela, "Mais").SendTap());
            Assert.Equal(80, controlador.AberturaValvula);
            Assert.Contains("96,00 L/min", Textos(tela));
            Assert.True(Item(tela, "Dose 1").SendTap());
            Assert.True(Item(tela, "Menos").SendTap());
            Assert.Equal((45, 80), (controlador.AberturaValvula, controlador.AberturaDose2));

            Assert.True(Item(tela, "Desligado").SendTap());
            Assert.Equal(0, controlador.Vazao);
            await Voltar(app, root, tela);
        }

        // --- como os testes abrem as telas ---

        /// <summary>Abre o popup sobre o Root e toca o item: a tela que ele nomeia abre e o popup fecha.</summary>
        internal static async Task<(App, Root, T)> AbrirPeloItem<T>(Type popup, string item) where T : Page
        {
            var (app, root) = Iniciar();
            var aberto = (PopupPage)app.Servicos.GetService(popup);
            var execucao = aberto is ComandoPopUp comando
                ? Navegacao(app).PushAsync(comando, root.ModeloApresentacao.SessaoUsuario)
                : (Task)Navegacao(app).PushAsync((dynamic)aberto);
            Assert.True(Item(aberto, item).SendTap());
            await execucao;
            await Ate(() => PopupNavigation.Instance.PopupStack.Count == 0);
            return (app, root, Assert.IsType<T>(ConfiguracaoTests.Atual(app)));
        }

        /// <summary>O Voltar do cabeçalho fecha a tela e volta ao Root.</summary>
        internal static async Task Voltar(App app, Root root, Page tela)
        {
            ConfiguracaoTests.Tocar(tela, "Voltar");
            await Ate(() => ConfiguracaoTests.Atual(app) == root);
        }

        internal static string[] Textos(Element tela) => tela.Descendants().OfType<Label>().Select(l => l.Text).ToArray();
    }
}
