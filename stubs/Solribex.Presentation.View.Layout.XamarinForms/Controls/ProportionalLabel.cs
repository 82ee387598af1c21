// Stand-in for the maker's layout library: a Label whose font is scaled with the screen (no renderer here: a plain Label).
using Xamarin.Forms;

namespace Solribex.Presentation.View.Layout.XamarinForms.Controls
{
    public class ProportionalLabel : Label
    {
    }
}
