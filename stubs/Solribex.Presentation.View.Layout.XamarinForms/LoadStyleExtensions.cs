// Stand-in for the maker's layout library: LoadStyle(), which puts the library's styles into a page's resources.
using Xamarin.Forms;

namespace Solribex.Presentation.View.Layout.XamarinForms
{
    public static class LoadStyleExtensions
    {
        /// <summary>Merges the layout library's style dictionary into the element's resources. The stand-in library has no styles of its own: nothing is merged.</summary>
        public static T LoadStyle<T>(this T element) where T : VisualElement => element;
    }
}
