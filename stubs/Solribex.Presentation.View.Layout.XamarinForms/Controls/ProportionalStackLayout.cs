// Stand-in for the maker's layout library: a StackLayout scaled with the screen (no renderer here: a plain StackLayout).
using Xamarin.Forms;

namespace Solribex.Presentation.View.Layout.XamarinForms.Controls
{
    public class ProportionalStackLayout : StackLayout
    {
    }
}
