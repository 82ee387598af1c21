/*
 * Tests the Root page of a freshly started app: its initial Operação content, the left-bar buttons
 * that switch the centre content, title and icons, the actuator toggle, the double tap on Sair,
 * and the simulated vehicle speed. Each test builds a new App through Iniciar or the constructor
 * and finds views by name with FindByName or by type through Descendants. Tocar asserts that the
 * tap was handled, and Centro picks the centre ContentView.
 */
using System.Linq;
using System.Threading.Tasks;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.Atuadores;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.Estados;
using Solribex.Aplicacao.Pulverizacao.Sprayer.View;
using Solribex.Presentation.View.Components.XamarinForms;
using Xamarin.Forms;
using Xunit;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.Tests
{
    public class RootTests
    {
        [Fact]
        public void OAplicativoMostraORootDaSessao()
        {
            var (app, root) = Iniciar();
            Assert.Same(root, ((NavigationPage)app.MainPage).CurrentPage);
            Assert.Equal("maria", root.ModeloApresentacao.SessaoUsuario.NomeUsuario);
            Assert.Equal("Operação", root.Title);
            Assert.Single(Centro(root).Content.Descendants().OfType<EditorSemEnter>());
            Assert.Single(Centro(root).Content.Descendants().OfType<View.ConteudosCentral.ConteudoCentralOperacao>());
        }

        [Theory]
        [InlineData("bntTelaConfiguracao", EnumTelaRoot.Configuracao, "Configuração", "engrenagem_chumbo.png")]
        [InlineData("btnNavegacao", EnumTelaRoot.Navegacao, "Navegação", "icone_navegacao_chumbo.png")]
        [InlineData("btnTelaOperacao", EnumTelaRoot.Operacao, "Operação", "operario_chumbo.png")]
        public void ABarraEsquerdaTrocaOCentroEAsImagens(string botao, EnumTelaRoot tela, string titulo, string imagem)
        {
            var (_, root) = Iniciar();
            // Operação is already the start screen. To see the switch to it, the test first leaves
            // it through Navegação.
            if (tela == EnumTelaRoot.Operacao) Tocar(root, "btnNavegacao");
            Tocar(root, botao);

            Assert.Equal(tela, root.ModeloApresentacao.CaminhoCompleto);
            Assert.Equal(titulo, root.Title);
            Assert.EndsWith(imagem, ((ResourceImageSource)Imagem(root, botao).Source).ResourceId);
            // The other button checked is Navegação, or Configuração when Navegação was tapped.
            // For example, tapping btnTelaOperacao checks btnNavegacao's icon for the suffix
            // "branco.png", while Configuração's icon must end in "branca.png".
            var outro = botao == "btnNavegacao" ? "bntTelaConfiguracao" : "btnNavegacao";
            Assert.EndsWith("branc" + (outro == "btnNavegacao" ? "o.png" : "a.png"), ((ResourceImageSource)Imagem(root, outro).Source).ResourceId);
            var conteudo = Centro(root).Content;
            Assert.Equal(tela == EnumTelaRoot.Navegacao, conteudo.Descendants().OfType<View.ConteudosCentral.ConteudoCentralNavegacao>().Any());
            // The Configuração view is expected as the direct Content of a ContentView. For other
            // screens the as-cast or the type test yields false, which must match the row.
            Assert.Equal(tela == EnumTelaRoot.Configuracao, (conteudo as ContentView)?.Content is View.ConteudosCentral.ConteudoCentralConfiguracao);
        }

        [Fact]
        public void UmToqueNoAtuadorOLigaEOutroODesliga()
        {
            var (_, root) = Iniciar();
            Tocar(root, "btnNavegacao");
            // The second child of the Navegação centre StackLayout is the first actuator frame.
            // Its BindingContext is the Atuador, and its single label reads "1".
            var frame = (Frame)((StackLayout)Centro(root).Content).Children[1];
            var atuador = (Atuador)frame.BindingContext;
            Assert.Equal("1", frame.Descendants().OfType<Label>().Single().Text);

            // Each tap toggles Estado between Pressionado and Normal. The frame's BackgroundColor
            // must follow the state, with one colour for each.
            Assert.True(frame.SendTap());
            Assert.Equal(EstadosDoBotao.Pressionado, atuador.Estado);
            Assert.Equal(Color.FromHex("#323232"), frame.BackgroundColor);
            Assert.True(frame.SendTap());
            Assert.Equal(EstadosDoBotao.Normal, atuador.Estado);
            Assert.Equal(Color.FromHex("#789720"), frame.BackgroundColor);
        }

        [Fact]
        public async Task SoOToqueDuploEmSairEncerraOAplicativo()
        {
            var (app, root) = Iniciar();
            // RunContinuationsAsynchronously keeps the code after the await from running inline
            // inside the QuitRequested handler.
            var encerrado = new TaskCompletionSource(TaskCreationOptions.RunContinuationsAsynchronously);
            app.QuitRequested += (s, e) => encerrado.TrySetResult();
            var sair = (Xamarin.Forms.View)root.FindByName("btnSair");

            // o toque simples não roda comando algum (o de Sair pede dois toques): nada há a esperar, o Root segue
            Assert.False(sair.SendTap(1));
            Assert.True(root.ModeloApresentacao.IsRunning);
            // The two-tap gesture runs the Sair command, which raises QuitRequested. Only after
            // that must IsRunning be false.
            Assert.True(sair.SendTap(2));
            await encerrado.Task;
            Assert.False(root.ModeloApresentacao.IsRunning);
        }

        [Theory]
        [InlineData(false, 0)]
        [InlineData(true, 5)]
        public void NaSimulacaoOVeiculoAndaNaVelocidadeDeSimulacao(bool simulacao, double velocidade)
        {
            // The second argument turns simulation on. Advancing one hour must then give the speed
            // and a distance of speed × 1000, so 5 gives 5000, checked to six decimals. Without
            // simulation both stay 0.
            var app = new App("maria", simulacao);
            app.SendStart();
            var controlador = (Solribex.Maquina.Controladores.ControladorPulverizador)app.Servicos.GetService(typeof(Solribex.Maquina.Controladores.ControladorPulverizador));
            controlador.Avancar(System.TimeSpan.FromHours(1));
            Assert.Equal(velocidade, controlador.Velocidade);
            Assert.Equal(velocidade * 1000, controlador.DistanciaPercorrida, 6);
        }

        /// <summary>
        /// Unlike PopUpsTests.Iniciar, this neither empties the popup stack nor lays out the page.
        /// </summary>
        internal static (App, Root) Iniciar()
        {
            var app = new App("maria");
            app.SendStart();
            return (app, (Root)((NavigationPage)app.MainPage).CurrentPage);
        }

        static void Tocar(Root root, string nome) => Assert.True(((Xamarin.Forms.View)root.FindByName(nome)).SendTap());

        static Image Imagem(Root root, string nome) => ((Xamarin.Forms.View)root.FindByName(nome)).Descendants().OfType<Image>().Single();

        /// <summary>
        /// Comparing the exact type skips subclasses of ContentView, so the first plain ContentView
        /// is taken as the centre. First throws if there is none.
        /// </summary>
        static ContentView Centro(Root root) => root.Descendants().OfType<ContentView>().First(c => c.GetType() == typeof(ContentView));
    }
}
