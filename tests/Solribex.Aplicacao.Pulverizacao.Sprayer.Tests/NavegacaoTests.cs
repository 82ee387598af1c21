/*
 * Checks the navigation map views as each controller page shows them at its center, or as the
 * App's container resolves them when no page does. The tank and indices follow the controller
 * service, the actuator frames open and close its sections, and the view buttons change the map.
 * On the maps with a guide, the compass, realignment and flags reach the guide model. Abrir
 * returns the content with its single map, Botao and Atuador find controls by text, and Tocar taps
 * only what Visivel reports as shown.
 */
using System;
using System.Linq;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.Modelos;
using Solribex.Aplicacao.Pulverizacao.Sprayer.View.ConteudosCentral;
using Solribex.Aplicacao.Pulverizacao.Sprayer.View.ConteudosCentral.ConteudoIsoBus;
using Solribex.Aplicacao.Pulverizacao.Sprayer.View.ConteudosCentral.ConteudoPonteH;
using Solribex.Aplicacao.Pulverizacao.Sprayer.View.ConteudosCentral.ConteudoTransistor;
using Solribex.Maquina.Controladores;
using Solribex.Maquina.Controladores.ModeloApresentacao;
using Solribex.Presentation.View.Components.XamarinForms.Maquina.Components;
using Solribex.Presentation.View.Layout.XamarinForms.Seletor;
using Xamarin.Forms;
using Xunit;
using static Solribex.Aplicacao.Pulverizacao.Sprayer.Tests.ConfiguracaoTests;
using static Solribex.Aplicacao.Pulverizacao.Sprayer.Tests.InformacaoTests;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.Tests
{
    /// <summary>Os mapas de navegação, cada um no centro da página do controlador que o mostra (o do Root, no Root; o que nenhuma
    /// página mostra, pelo contêiner do App): o menu de vista age no mapa, os índices e o tanque seguem o controlador, os atuadores abrem e
    /// fecham as seções dele; nos mapas com guia, a bússola, o realinhamento e as bandeiras chegam à guia.</summary>
    public class NavegacaoTests
    {
        [Theory]
        [InlineData(typeof(ConteudoCentralNavegacao), null)]
        [InlineData(typeof(ConteudoCentralNavegacaoIsoBus), "Pulverizacao iso Bus")]
        [InlineData(typeof(ConteudoCentralNavegacao2), null)]
        public void MapaComTanqueIndicesEAtuadoresDoControlador(Type tipo, string pagina)
        {
            var (app, conteudo, mapa) = Abrir(tipo, pagina);
            var controlador = Servico<ControladorPulverizador>(app);
            // A 500 L tank reads 25 %, so a full tank holds 2000 L.
            Servico<Tanque>(app).Quantidade = 500;
            Assert.Contains("500 L", Textos(conteudo));
            Assert.Contains("25 %", Textos(conteudo));

            Assert.True(Atuador(conteudo, "1").SendTap());
            // Tapping actuator 1 and toggling section 2 directly on the controller both close
            // those sections. Section 3 stays open, and only its frame keeps the open color.
            controlador.AlternarSecao(2);
            Assert.Equal(new[] { false, false, true }, new[] { 1, 2, 3 }.Select(controlador.SecaoAberta));
            Assert.Equal(new[] { "#FF323232", "#FF323232", "#FF789720" }, new[] { "1", "2", "3" }.Select(n => Atuador(conteudo, n).BackgroundColor.ToHex()));

            // uma hora andando com a aplicação desligada não conta no rendimento
            controlador.Velocidade = 18;
            controlador.Avancar(TimeSpan.FromHours(1));
            controlador.Modo = ModoDoComando.Ligado;
            controlador.Avancar(TimeSpan.FromHours(2));
            // At 18 km/h the first index reads 36,00, which matches the two hours applied (2 × 18)
            // and not the three hours driven. The value is the second label of each index.
            Assert.Equal(new[] { "36,00", "18,00" }, conteudo.Descendants().OfType<IndiceMetaOperacao>().Select(i => i.Descendants().OfType<Label>().ElementAt(1).Text));

            Tocar(conteudo, "Vista");
            // "Vista" shows the view menu, whose "3D" button is hidden before it.
            Assert.True(Visivel(Botao(conteudo, "3D")));
            Tocar(conteudo, "3D");
            Tocar(conteudo, "Zoom +");
            Tocar(conteudo, "Girar -");
            // After 3D, one "Zoom +" and one "Girar -", the map is in perspective and navigation
            // mode with zoom 2 and rotation -15.
            Assert.Equal((true, true, 2.0, -15.0), (mapa.PerspectiveMode, mapa.NavigationMode, mapa.Zoom, mapa.Rotation));
            Tocar(conteudo, "2D");
            Tocar(conteudo, "Centralizar");
            // 2D turns perspective off, and navigation mode stays on after "Centralizar".
            Assert.Equal((false, true), (mapa.PerspectiveMode, mapa.NavigationMode));
            Tocar(conteudo, "Fechar");
            Assert.False(Visivel(Botao(conteudo, "3D")));
        }

        [Theory]
        [InlineData(typeof(ConteudoCentralNavegacaoTransistor), "Válvula 3 fios")]
        [InlineData(typeof(ConteudoCentralNavegacaoPonteH), "Ponte H")]
        public void MapaComGuiaAgeNaGuiaENoMapa(Type tipo, string pagina)
        {
            var (app, conteudo, mapa) = Abrir(tipo, pagina);
            var guia = Servico<ModeloAplicacaoControladorVeiculoGuia>(app);

            Tocar(conteudo, "Vista");
            // On these maps the "Vista" button hides while its menu is open, and shows again after
            // "3D".
            Assert.False(Visivel(Botao(conteudo, "Vista")));
            Tocar(conteudo, "Zoom +");
            Tocar(conteudo, "3D");
            Assert.Equal((2.0, true, true), (mapa.Zoom, mapa.PerspectiveMode, mapa.NavigationMode));
            Assert.True(Visivel(Botao(conteudo, "Vista")));
            Tocar(conteudo, "Vista");
            Tocar(conteudo, "Aérea");
            // "Aérea" turns aerial view on and navigation mode off.
            Assert.Equal((true, false), (mapa.Aerea, mapa.NavigationMode));

            guia.ComandoSelecionarTipoDeLinha.Execute(TipoLinhaGuia.TiroReto);
            guia.ComandoAbrirBussola.Execute(null);
            var bussola = Botao(conteudo, "Confirmar");
            Assert.True(Visivel(bussola));
            Tocar(conteudo, "Confirmar");
            // With a straight line type chosen, confirming the compass creates the line and hides
            // the compass.
            Assert.Equal((true, false), (guia.LinhaCriada, Visivel(bussola)));
            Tocar(conteudo, "Realinhar à direita");
            // One right realignment moves the offset by exactly one realignment step.
            Assert.Equal(guia.PassoRealinhamento, guia.Deslocamento);

            guia.ComandoAbrirBussola.Execute(null);
            // Tapping the compass's container instead of its Confirmar closes the compass and
            // keeps the line, and the offset then reads 0.1.
            Assert.True(((Xamarin.Forms.View)bussola.Parent).SendTap());
            Assert.Equal((false, true, 0.1), (guia.BussolaAberta, guia.LinhaCriada, guia.Deslocamento));

            // outra view do mesmo modelo de apresentação (como o conversor de outra página a faz) segue as bandeiras da guia com esta
            guia.ComandoOcultarExibirBandeiras.Execute(null);
            var construtor = tipo.GetConstructors().Single();
            // The content type must have a single constructor with a single parameter. That
            // parameter is resolved from the app's services, which gives a second view of the same
            // guide model.
            var outra = (ContentView)construtor.Invoke(new[] { app.Servicos.GetService(construtor.GetParameters().Single().ParameterType) });
            var outroMapa = outra.Descendants().OfType<MapaShapeMaquinaUI>().Single();
            Assert.Equal((false, false), (mapa.ImagensVisiveis, outroMapa.ImagensVisiveis));
            guia.ComandoOcultarExibirBandeiras.Execute(null);
            Assert.Equal((true, true), (mapa.ImagensVisiveis, outroMapa.ImagensVisiveis));
        }

        /// <summary>O conteúdo que o centro da <paramref name="pagina"/> mostra na Navegação (ConteudoCentralNavegacao: o do Root; sem página, o do contêiner do App) e o seu mapa.</summary>
        static (App, ContentView, MapaShapeMaquinaUI) Abrir(Type tipo, string pagina)
        {
            // The Root's own navigation content is reached by tapping its navigation button, not
            // through a page.
            if (tipo == typeof(ConteudoCentralNavegacao))
            {
                // o centro do Root na Navegação
                var (appRoot, root) = RootTests.Iniciar();
                Assert.True(((Xamarin.Forms.View)root.FindByName("btnNavegacao")).SendTap());
                var doRoot = root.Descendants().OfType<ConteudoCentralNavegacao>().Single();
                return (appRoot, doRoot, doRoot.Descendants().OfType<MapaShapeMaquinaUI>().Single());
            }
            // Without a page name the app comes from a bare Root start and the content is resolved
            // from the container on the next line. With a name, the center of that page is opened
            // on "Navegação".
            var (app, conteudo) = pagina == null ? (RootTests.Iniciar().Item1, null) : ConfiguracaoCentralTests.AbrirConteudo(pagina, "Navegação");
            conteudo ??= (ContentView)app.Servicos.GetService(tipo);
            Assert.IsType(tipo, conteudo);
            return (app, conteudo, conteudo.Descendants().OfType<MapaShapeMaquinaUI>().Single());
        }

        static Frame Atuador(Element conteudo, string numero) =>
            conteudo.Descendants().OfType<Frame>().Single(f => f.GestureRecognizers.Count > 0 && f.Descendants().OfType<Label>().Single().Text == numero);

        static Xamarin.Forms.View Botao(Element conteudo, string texto) =>
            conteudo.Descendants().OfType<Xamarin.Forms.View>().Single(v => v is Button b ? b.Text == texto
                : v is BotaoInterativoBase && v.Descendants().OfType<Label>().Any(l => l.Text == texto));

        static void Tocar(Element conteudo, string texto)
        {
            var botao = Botao(conteudo, texto);
            // A hidden control fails with its text as the message, so Tocar never taps a control
            // that Visivel reports hidden.
            Assert.True(Visivel(botao), texto);
            if (botao is Button b) b.SendClicked();
            else Assert.True(botao.SendTap());
        }

        static bool Visivel(Element elemento) =>
            elemento is not VisualElement v || (v.IsVisible && (v.Parent == null || Visivel(v.Parent)));
    }
}
