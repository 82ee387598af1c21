/*
 * Drives the app through the host's text interface and checks what it reports: Tela.Imprimir
 * prints the screen and Tela.Executar runs one command line. The tests cover an element's printed
 * number used as an "@" address, a checkbox mark that survives a reopen, an empty "digite" that
 * clears an entry, the answer for a missing file, and "voltar" closing a popup before the page
 * under it. Each test prints the screen first and reads the number with Numero, so no number is
 * written into the test.
 */
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Services;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.Configuracao;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Host;
using Solribex.Aplicacao.Pulverizacao.Sprayer.View.Configuracao;
using Solribex.Presentation.View.Layout.XamarinForms.Seletor;
using Xamarin.Essentials;
using Xunit;
using static Solribex.Aplicacao.Pulverizacao.Sprayer.Tests.ConfiguracaoTests;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.Tests
{
    /// <summary>As linhas do host: o número que a tela impressa dá a cada elemento, a caixa, a entrada vazia, o voltar sobre um popup.</summary>
    public class HostTests
    {
        [Fact]
        public async Task ACaixaTocadaPeloNumeroFicaMarcadaEVoltaMarcadaAoReabrir()
        {
            Abrir<ConfiguracaoDeInstalacao, ConfiguracaoDeInstalacaoViewModel>(out var app, out var fim);
            // The number read here is reused after the reopen, so the test also relies on the same
            // element keeping the same printed number.
            string caixa = Numero(Tela.Imprimir(app), "CheckBox");
            Assert.Equal("ok", Tela.Executar(app, "toque @" + caixa));
            Assert.Contains("CheckBox [" + caixa + "] (marcado)", Tela.Imprimir(app));
            Tela.Executar(app, "toque Confirmar");
            // Awaiting the exit task makes sure the screen has closed before it is reopened on the
            // same app, where the mark must still be printed.
            await fim;

            Abrir<ConfiguracaoDeInstalacao, ConfiguracaoDeInstalacaoViewModel>(app, out _);
            Assert.Contains("CheckBox [" + caixa + "] (marcado)", Tela.Imprimir(app));
        }

        [Fact]
        public async Task DigiteSemTextoEsvaziaAEntradaSemNomeEUmArquivoQueNaoExisteNaoResponde()
        {
            var tela = Abrir<ConfigurarProduto, ConfigurarProdutoViewModel>(out var app, out _);
            string nome = "@" + Numero(Tela.Imprimir(app), "Entry");
            Tela.Executar(app, "digite " + nome + " Glifosato");
            Assert.Equal("Glifosato", tela.ModeloApresentacao.NomeDoProduto);
            // "digite" with an address and no text sets the entry to the empty string instead of
            // keeping the previous value.
            Tela.Executar(app, "digite " + nome);
            Assert.Equal("", tela.ModeloApresentacao.NomeDoProduto);

            // A path that does not exist gets an answer starting with "não existe", and a later
            // Tela.Escolher call then yields null.
            Assert.StartsWith("não existe", Tela.Executar(app, "arquivo /nao/existe.shp"));
            Assert.Null(await Tela.Escolher(new PickOptions { PickerTitle = "shp" }));
        }

        [Fact]
        public async Task OVoltarComUmPopupEmCimaFechaOPopupENaoAPagina()
        {
            var (app, _) = RootTests.Iniciar();
            foreach (var linha in new[] { "toque bntTelaConfiguracao", "toque bntTelaConfiguracao", "toque Válvula 3 fios", "toque Configuração" })
                Tela.Executar(app, linha);
            var pagina = Atual(app);
            Tela.Executar(app, "toque @" + Numero(Tela.Imprimir(app), "BotaoInterativoModulo"));
            var menu = Assert.IsType<MenuContexto>(Assert.Single(PopupNavigation.Instance.PopupStack));

            // Both exit tasks are created before "voltar" so neither event is missed. WhenAny lets
            // the await finish whichever one leaves, and the assertions that follow show which one
            // did.
            var saiu = Task.WhenAny(Saiu(app, menu), Saiu(app, pagina));
            Tela.Executar(app, "voltar");
            await saiu;
            Assert.Empty(PopupNavigation.Instance.PopupStack);
            Assert.Same(pagina, Atual(app));
        }

        /// <summary>O número impresso na primeira linha da tela que traz <paramref name="tipo"/>.</summary>
        static string Numero(string tela, string tipo) =>
            Regex.Match(tela.Split('\n').First(l => l.TrimStart().StartsWith(tipo + " ")), @"\[(\d+)\]").Groups[1].Value;
    }
}
