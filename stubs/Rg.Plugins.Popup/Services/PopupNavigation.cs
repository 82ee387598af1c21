// Stand-in for Rg.Plugins.Popup: the one popup stack of the application (PopupNavigation.Instance).
using Rg.Plugins.Popup.Contracts;

namespace Rg.Plugins.Popup.Services
{
    public static class PopupNavigation
    {
        private static IPopupNavigation instancia;

        public static IPopupNavigation Instance => instancia ??= new PopupNavigationImpl();
    }
}
