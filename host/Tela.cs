// Prints a page (and the popups on top of it) as text (a machine map with its zoom, modes and rotation; each element a
// line can act on numbered, [n]), and runs the host's commands on it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Solribex.Presentation.View.Components.XamarinForms.Maquina.Components;
using Solribex.Presentation.View.Layout.XamarinForms.Controls.Figma.BotoesPower;
using Xamarin.Essentials;
using Xamarin.Forms;
using Visao = Xamarin.Forms.View;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.Host
{
    public static class Tela
    {
        /// <summary>The files that answer the next file pickers (`arquivo` lines), the first one first.</summary>
        static readonly Queue<string> arquivos = new Queue<string>();

        /// <summary>The elements a line can act on, in the order the last print numbered them ([1], [2], ...).</summary>
        static readonly List<Visao> numerados = new List<Visao>();

        /// <summary>The platform's file picker: the next file given with `arquivo`; none left, null (as a user who cancels).</summary>
        public static Task<FileResult> Escolher(PickOptions opcoes)
        {
            // Each queued path answers one pick only, in the order given.
            string caminho = arquivos.Count > 0 ? arquivos.Dequeue() : null;
            Console.WriteLine($"seletor \"{opcoes.PickerTitle}\": {caminho ?? "(cancelado)"}");
            return Task.FromResult(caminho == null ? null : new FileResult(caminho));
        }

        public static Page PaginaAtual(Application app)
        {
            Page pagina = app.MainPage;
            // A modal page, if there is one, hides the main page. Nested NavigationPages are then
            // unwrapped to the innermost current page, so a navigation page inside another ends at
            // its inner page.
            if (pagina?.Navigation.ModalStack.Count > 0) pagina = pagina.Navigation.ModalStack.Last();
            while (pagina is NavigationPage navegacao) pagina = navegacao.CurrentPage;
            return pagina;
        }

        /// <summary>The page on top: the last popup, else the current page.</summary>
        public static Page Topo(Application app) => Popups(app).LastOrDefault() ?? PaginaAtual(app);

        static IEnumerable<Page> Popups(Application app) => PopupNavigation.Instance.PopupStack;

        public static string Imprimir(Application app)
        {
            var texto = new StringBuilder();
            // Numbers restart at 1 on each print and follow the depth-first order of Escrever: the
            // page first, then each popup in stack order. So @n only holds until the next print.
            numerados.Clear();
            Escrever(texto, PaginaAtual(app), 0);
            foreach (var popup in Popups(app))
            {
                texto.AppendLine("── popup ──");
                Escrever(texto, popup, 0);
            }
            return texto.ToString();
        }

        public static string Executar(Application app, string linha)
        {
            // At most three parts: `digite obs muito bom` gives digite, obs and `muito bom`, so
            // typed text keeps its spaces, while extra spaces between the first words are dropped.
            var partes = linha.Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
            if (partes.Length == 0) return "";
            // Taps, typing, fundo and voltar all act on this page, so while a popup is open
            // nothing on the page beneath it can be found.
            var topo = Topo(app);
            switch (partes[0])
            {
                case "toque":
                case "toque2":
                    var alvo = Achar(topo, string.Join(" ", partes.Skip(1)));
                    if (alvo == null) return "não achei: " + string.Join(" ", partes.Skip(1));
                    int toques = partes[0] == "toque2" ? 2 : 1;
                    // Walks from the found element up through its parents until one takes the tap,
                    // so a Label inside a frame with a tap recognizer reaches the frame. A Button
                    // is clicked and a CheckBox flipped whatever toques is.
                    for (var e = alvo; e != null; e = e.Parent as Visao)
                    {
                        if (e is Button botao) { botao.SendClicked(); return "ok"; }
                        if (e is CheckBox caixa) { caixa.IsChecked = !caixa.IsChecked; return "ok"; }
                        if (e.SendTap(toques)) return "ok";
                    }
                    return "nada a tocar em " + Nome(alvo);
                case "digite" when partes.Length > 1:
                    if (Achar(topo, partes[1]) is InputView entrada) { entrada.Text = partes.Length == 3 ? partes[2] : ""; return "ok"; }
                    return "não achei a entrada " + partes[1];
                case "fundo":
                    if (topo is not PopupPage popup) return "não há popup";
                    // The task is not awaited, so `ok` is returned before the popup reacts; the
                    // host pumps the rest afterwards.
                    _ = popup.SendBackgroundClick();
                    return "ok";
                case "arquivo" when partes.Length > 1:
                    // Takes everything after the first space instead of partes, so a path with
                    // spaces is kept whole: `arquivo dados do talhão.csv` queues `dados do
                    // talhão.csv`.
                    string caminho = linha.Substring(linha.IndexOf(' ')).Trim();
                    if (!File.Exists(caminho)) return "não existe o arquivo " + caminho;
                    arquivos.Enqueue(caminho);
                    return "ok";
                case "voltar":
                    // o botão voltar vai primeiro ao popup de cima; se ele não o trata, o popup fecha
                    if (!topo.SendBackButtonPressed()) _ = topo is PopupPage aberto ? PopupNavigation.Instance.RemovePageAsync(aberto) : topo.Navigation.PopAsync();
                    return "ok";
                default:
                    // Also reached by digite or arquivo with no argument, since their when clauses
                    // then fail.
                    return "comandos: toque <nome|texto|@n>, toque2 <nome|texto|@n>, digite <nome|@n> [texto], fundo, voltar, arquivo <caminho>";
            }
        }

        static Visao Achar(Element raiz, string chave) => chave.StartsWith('@') && int.TryParse(chave.Substring(1), out int n)
            ? numerados.ElementAtOrDefault(n - 1) is Visao numerado && raiz.Descendants().Contains(numerado) ? numerado : null
            : raiz.Descendants().OfType<Visao>().Where(v => v.IsVisible).FirstOrDefault(v => v.StyleId == chave || Texto(v) == chave);

        static string Nome(Element e) => e.GetType().Name + (string.IsNullOrEmpty(e.StyleId) ? "" : " #" + e.StyleId);

        static string Texto(Element e) => e switch
        {
            Label l when l.FormattedText != null => string.Concat(l.FormattedText.Spans.Select(s => s.Text)),
            Label l => l.Text,
            Button b => b.Text,
            InputView i => i.Text,
            _ => null
        };

        static void Escrever(StringBuilder texto, Element e, int nivel)
        {
            // Returning here skips an invisible element's whole subtree, so hidden elements are
            // neither printed nor numbered.
            if (e == null || (e is VisualElement v && !v.IsVisible)) return;
            texto.Append(' ', nivel * 2).Append(Nome(e));
            bool tocavel = e is Visao view && view.GestureRecognizers.OfType<TapGestureRecognizer>().Any();
            // Only elements a command can act on get a number: buttons, entries, checkboxes and
            // views with a tap recognizer.
            if (e is Button or InputView or CheckBox || tocavel)
            {
                numerados.Add((Visao)e);
                texto.Append(" [").Append(numerados.Count).Append(']');
            }
            if (e is Page p && !string.IsNullOrEmpty(p.Title)) texto.Append(" \"").Append(p.Title).Append('"');
            var t = Texto(e);
            if (!string.IsNullOrEmpty(t)) texto.Append(" \"").Append(t).Append('"');
            if (e is Image img && img.Source != null) texto.Append(" [").Append(img.Source).Append(']');
            if (e is MapaShapeMaquinaUI m)
                texto.Append($" [zoom {m.Zoom}, navegação {m.NavigationMode}, perspectiva {m.PerspectiveMode}, aérea {m.Aerea}, imagens {m.ImagensVisiveis}, rotação {m.Rotation}°]");
            if (e is CheckBox marca) texto.Append(marca.IsChecked ? " (marcado)" : " (desmarcado)");
            if (e is BotaoPower power) texto.Append(power.Ligado ? " (ligado)" : " (desligado)");
            if (e is VisualElement ve)
            {
                if (ve.BackgroundColor != Color.Default) texto.Append(" fundo=").Append(ve.BackgroundColor.ToHex());
                if (!ve.IsEnabled) texto.Append(" (desabilitado)");
            }
            if (tocavel) texto.Append(" (tocável)");
            texto.AppendLine();
            // Children are printed two spaces deeper per level, in LogicalChildren order.
            foreach (var filho in e.LogicalChildren) Escrever(texto, filho, nivel + 1);
        }
    }
}
