/*
 * Moves a popup's content so that its top-left corner sits at the centre of a reference element.
 * The popup flips up or left when the content would spill past the page edge. A null reference
 * leaves the current translation untouched.
 */
using Rg.Plugins.Popup.Pages;
using Solribex.Validation;
using Xamarin.Forms;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.View.PopUp
{
    public static class PosicionamentoPopUp
    {
        public static void Posicionar(PopupPage content, VisualElement referencedVisualElement)
        {
            if (referencedVisualElement == null)
            {
                return;
            }

            Requires.NotNull(content, nameof(content));

            // Translations are reset first because the code below adds to them, so repeated calls
            // would otherwise pile up offsets.
            content.Content.TranslationX = 0;
            content.Content.TranslationY = 0;

            var element = referencedVisualElement as Element;
            // Each X/Y is relative to its parent, so summing up the chain gives a page-relative
            // position; the walk includes the first ContentPage's own offset, then stops.
            do
            {
                if (element is VisualElement visual)
                {
                    content.Content.TranslationX += visual.X;
                    content.Content.TranslationY += visual.Y;
                }

                if (element is ContentPage)
                {
                    break;
                }

                element = element.Parent;
            } while (element != null);

            if (referencedVisualElement != null)
            {
                content.Content.TranslationX += referencedVisualElement.Width / 2;
                content.Content.TranslationY += referencedVisualElement.Height / 2;
            }

            // Example: page height 600, content 200, TranslationY 450 gives 650 > 590, so
            // TranslationY becomes 250 and the content sits above the point.
            if (content.Content.TranslationY + content.Content.Height > content.Height - 10)
            {
                content.Content.TranslationY -= content.Content.Height;
            }

            if (content.Content.TranslationX + content.Content.Width > content.Width - 10)
            {
                content.Content.TranslationX -= content.Content.Width;
            }
        }
    }
}
