/*
 * Checks that a menu popup item naming a screen pushes that screen and clears the popup stack, and
 * that pressing back on the screen returns to the Root. Iniciar starts a fresh app with its main
 * page laid out at a fixed size. Navegacao resolves the app's NavigationController from its
 * services. Item finds the tappable frame holding the label text, and ConfiguracaoTests.Executando
 * starts that item; the test awaits the item's task only after leaving the opened screen.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Solribex.Aplicacao.Pulverizacao.Sprayer.View;
using Solribex.Aplicacao.Pulverizacao.Sprayer.View.PopUp;
using Solribex.Presentation.View;
using Xamarin.Forms;
using Xunit;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.Tests
{
    /// <summary>
    /// Um item de menu que nomeia uma tela abre a tela e fecha o menu; sair da tela volta ao Root. (Os popups abertos
    /// pelos toques no Root, com os seus itens e submenus, estão em ConfiguracaoCentralTests.)
    /// </summary>
    public class PopUpsTests
    {
        [Theory]
        [InlineData(typeof(OperacaoTanquePopUp), "Encher", typeof(View.Configuracao.EncherTanque))]
        [InlineData(typeof(ConfiguracaoTanquePopUp), "Configurar", typeof(View.Configuracao.ConfigurarTanque))]
        [InlineData(typeof(SistemaPopUp), "Velocidade de simulação", typeof(View.Configuracao.ConfigurarVelocidadeSimulacaoStart))]
        [InlineData(typeof(ControleDeSecaoPopUp), "Inércia no corte de seção", typeof(View.Configuracao.InerciaDoCorteDasSecoes))]
        public async Task UmItemQueNomeiaUmaTelaAbreATelaEFechaOMenu(Type tipo, string item, Type tela)
        {
            var (app, root) = Iniciar();
            var popup = (PopupPage)app.Servicos.GetService(tipo);
            // The push is not awaited here. The dynamic cast lets the runtime choose the PushAsync
            // overload for the popup's concrete type, and the task is awaited only after the item
            // has been started.
            var execucao = (Task)Navegacao(app).PushAsync((dynamic)popup);

            var doItem = ConfiguracaoTests.Executando(Item(popup, item));
            await execucao;
            // PopupNavigation.Instance is process-wide, so this check only holds because Iniciar
            // empties the stack first.
            Assert.Empty(PopupNavigation.Instance.PopupStack);
            var aberta = ((NavigationPage)app.MainPage).CurrentPage;
            Assert.IsType(tela, aberta);

            aberta.SendBackButtonPressed();
            await doItem;
            Assert.Same(root, ((NavigationPage)app.MainPage).CurrentPage);
        }

        internal static (App, Root) Iniciar()
        {
            // Popups left by an earlier test would still sit on the shared stack. They are popped
            // synchronously, without animation, before the new app starts.
            if (PopupNavigation.Instance.PopupStack.Count > 0) PopupNavigation.Instance.PopAllAsync(false).Wait();
            var app = new App("maria");
            app.SendStart();
            // Gives the main page and its views bounds of 1280 by 800. RootTests.Iniciar does not
            // do this.
            app.MainPage.Layout(new Rectangle(0, 0, 1280, 800));
            return (app, (Root)((NavigationPage)app.MainPage).CurrentPage);
        }

        /// <summary>
        /// The cast throws if the registered service is not a NavigationController.
        /// </summary>
        internal static NavigationController Navegacao(App app) => (NavigationController)app.Servicos.GetService(typeof(NavigationController));

        /// <summary>O quadro do item cujo texto é <paramref name="texto"/>.</summary>
        internal static Xamarin.Forms.View Item(Page popup, string texto) =>
            popup.Descendants().OfType<Frame>().Last(f => f.GestureRecognizers.Count > 0 && f.Descendants().OfType<Label>().Any(l => l.Text == texto));
    }
}
