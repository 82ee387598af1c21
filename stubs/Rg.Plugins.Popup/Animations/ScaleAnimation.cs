// Stand-in for Rg.Plugins.Popup: a popup whose content grows in and shrinks out. No renderer: the scale jumps to its end value.
using System.Threading.Tasks;
using Rg.Plugins.Popup.Enums;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;

namespace Rg.Plugins.Popup.Animations
{
    /// <summary>
    /// Shows the content growing from ScaleIn to its own scale (coming from PositionIn) and hides it shrinking to
    /// ScaleOut (going to PositionOut). With no frames the content is at its own scale once shown; the translation
    /// the page gave its content (e.g. a positioned popup) is kept.
    /// </summary>
    public class ScaleAnimation : FadeAnimation
    {
        private double escalaOriginal = 1;

        public ScaleAnimation()
            : this(MoveAnimationOptions.Center, MoveAnimationOptions.Center)
        {
        }

        public ScaleAnimation(MoveAnimationOptions positionIn, MoveAnimationOptions positionOut)
        {
            PositionIn = positionIn;
            PositionOut = positionOut;
            DurationIn = 300;
            DurationOut = 300;
            EasingIn = Easing.SinOut;
            EasingOut = Easing.SinIn;
        }

        public double ScaleIn { get; set; } = 0.8;

        public double ScaleOut { get; set; } = 0.8;

        public MoveAnimationOptions PositionIn { get; set; }

        public MoveAnimationOptions PositionOut { get; set; }

        public override void Preparing(View content, PopupPage page)
        {
            base.Preparing(content, page);
            if (content != null)
            {
                escalaOriginal = content.Scale;
            }
        }

        public override void Disposing(View content, PopupPage page)
        {
            base.Disposing(content, page);
            if (content != null)
            {
                content.Scale = escalaOriginal;
            }
        }

        public override async Task Appearing(View content, PopupPage page)
        {
            await base.Appearing(content, page).ConfigureAwait(true);
            if (content != null)
            {
                await content.ScaleTo(escalaOriginal, DurationIn, EasingIn).ConfigureAwait(true);
            }
        }

        public override async Task Disappearing(View content, PopupPage page)
        {
            if (content != null)
            {
                await content.ScaleTo(ScaleOut, DurationOut, EasingOut).ConfigureAwait(true);
            }
            await base.Disappearing(content, page).ConfigureAwait(true);
        }
    }
}
