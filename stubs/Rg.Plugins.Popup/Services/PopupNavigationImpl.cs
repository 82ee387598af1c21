// Stand-in for Rg.Plugins.Popup: the popup stack. No renderer: a pushed popup is a page on this stack, over Application.Current.MainPage.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Contracts;
using Rg.Plugins.Popup.Events;
using Rg.Plugins.Popup.Interfaces.Animations;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;

namespace Rg.Plugins.Popup.Services
{
    /// <summary>
    /// Pushing a popup hangs it under the application's main page (its Parent, as the platform does, so resources and
    /// Navigation reach the app), gives it the main page's size (OnSizeAllocated, on every push), shows it (Appearing)
    /// and runs its animation; removing it does the reverse. The page under the popups stays on screen.
    /// </summary>
    internal sealed class PopupNavigationImpl : IPopupNavigation
    {
        private readonly List<PopupPage> pilha = new List<PopupPage>();

        public event EventHandler<PopupNavigationEventArgs> Popped;

        public IReadOnlyList<PopupPage> PopupStack => pilha.ToList();

        public async Task PushAsync(PopupPage page, bool animate = true)
        {
            if (page == null) throw new ArgumentNullException(nameof(page));
            if (pilha.Contains(page))
            {
                throw new InvalidOperationException("The page has been pushed already. Pop or remove the page before to push it again");
            }

            IPopupAnimation animacao = animate ? page.Animation : null;
            animacao?.Preparing(page.Content, page);

            pilha.Add(page);
            Page principal = Application.Current?.MainPage;
            page.Parent = principal;
            Alocar(page, principal);
            page.SendAppearing();

            if (animacao != null)
            {
                await animacao.Appearing(page.Content, page).ConfigureAwait(true);
            }
        }

        public async Task PopAllAsync(bool animate = true)
        {
            if (pilha.Count == 0) throw new InvalidOperationException("PopupStack is empty");
            foreach (PopupPage page in pilha.AsEnumerable().Reverse().ToList())
            {
                await RemovePageAsync(page, animate).ConfigureAwait(true);
            }
        }

        public async Task RemovePageAsync(PopupPage page, bool animate = true)
        {
            if (page == null) throw new ArgumentNullException(nameof(page));
            if (!pilha.Contains(page))
            {
                throw new InvalidOperationException("The page has not been pushed yet or has been removed already");
            }

            IPopupAnimation animacao = animate ? page.Animation : null;
            if (animacao != null)
            {
                await animacao.Disappearing(page.Content, page).ConfigureAwait(true);
            }

            page.SendDisappearing();
            pilha.Remove(page);
            animacao?.Disposing(page.Content, page);
            page.Parent = null;
            Popped?.Invoke(this, new PopupNavigationEventArgs(page));
        }

        /// <summary>The popup covers the main page: it gets the main page's size (0 x 0 before that is laid out).</summary>
        private static void Alocar(PopupPage page, Page principal)
        {
            double largura = principal != null && principal.Width > 0 ? principal.Width : 0;
            double altura = principal != null && principal.Height > 0 ? principal.Height : 0;
            bool mesmoTamanho = page.Width == largura && page.Height == altura;
            page.Layout(new Rectangle(0, 0, largura, altura));
            if (mesmoTamanho)
            {
                page.ForceLayout();
            }
        }
    }
}
