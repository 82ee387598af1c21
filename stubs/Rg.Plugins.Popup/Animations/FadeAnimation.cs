// Stand-in for Rg.Plugins.Popup: a popup whose background fades in and out. No renderer: the opacity jumps to its end value.
using System.Threading.Tasks;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;

namespace Rg.Plugins.Popup.Animations
{
    public class FadeAnimation : BaseAnimation
    {
        private double opacidadeOriginal = 1;

        /// <summary>Whether the page (the dimmed background) fades too.</summary>
        public bool HasBackgroundAnimation { get; set; } = true;

        /// <summary>
        /// Leaves the opacity as it is; Rg.Plugins.Popup also sets it to 0 here.
        /// </summary>
        public override void Preparing(View content, PopupPage page)
        {
            if (HasBackgroundAnimation && page != null)
            {
                opacidadeOriginal = page.Opacity;
            }
        }

        public override void Disposing(View content, PopupPage page)
        {
            if (HasBackgroundAnimation && page != null)
            {
                page.Opacity = opacidadeOriginal;
            }
        }

        public override Task Appearing(View content, PopupPage page)
        {
            if (HasBackgroundAnimation && page != null)
            {
                return page.FadeTo(opacidadeOriginal, DurationIn, EasingIn);
            }
            return Task.CompletedTask;
        }

        public override Task Disappearing(View content, PopupPage page)
        {
            if (HasBackgroundAnimation && page != null)
            {
                return page.FadeTo(0, DurationOut, EasingOut);
            }
            return Task.CompletedTask;
        }
    }
}
