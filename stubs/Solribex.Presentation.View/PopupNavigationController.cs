// Stand-in for Solribex.Presentation.View (the maker's framework): the NavigationController that shows popup pages (Rg.Plugins.Popup) on the popup stack.
using System.Linq;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;

namespace Solribex.Presentation.View
{
    /// <summary>
    /// A presenter that is a <see cref="PopupPage"/> goes onto the popup stack (over the current page, which stays on
    /// screen) and leaves it when its model finishes; every other page is shown as by <see cref="NavigationController"/>.
    /// XamarinFormsViewContainerBuilder registers it (with its abstractions) so it answers for NavigationController.
    /// </summary>
    public class PopupNavigationController : NavigationController
    {
        public PopupNavigationController()
            : this(false)
        {
        }

        protected PopupNavigationController(bool modal)
            : base(modal)
        {
        }

        protected override Task ShowAsync(Page page)
        {
            if (page is PopupPage popup)
            {
                return PopupNavigation.Instance.PushAsync(popup);
            }
            return base.ShowAsync(page);
        }

        /// <summary>Takes the popup off the stack; nothing when it is already gone (e.g. closed by a background tap).</summary>
        protected override Task HideAsync(Page page)
        {
            if (page is PopupPage popup)
            {
                return PopupNavigation.Instance.PopupStack.Contains(popup)
                    ? PopupNavigation.Instance.RemovePageAsync(popup)
                    : Task.CompletedTask;
            }
            return base.HideAsync(page);
        }
    }
}
