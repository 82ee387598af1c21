// Stand-in for Rg.Plugins.Popup: what the platform passes on to the popups (the device's back button).
using System;
using System.Linq;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;

namespace Rg.Plugins.Popup
{
    public static class Popup
    {
        /// <summary>
        /// The back button while popups are shown: the top popup may handle it (OnBackButtonPressed true); if not, it is
        /// popped. With no popup, <paramref name="backAction"/> (the page's own back) runs. True when a popup took it.
        /// </summary>
        public static bool SendBackPressed(Action backAction = null)
        {
            PopupPage topo = PopupNavigation.Instance.PopupStack.LastOrDefault();
            if (topo == null)
            {
                backAction?.Invoke();
                return false;
            }

            if (!topo.SendBackButtonPressed())
            {
                PopupNavigation.Instance.PopAsync();
            }
            return true;
        }
    }
}
