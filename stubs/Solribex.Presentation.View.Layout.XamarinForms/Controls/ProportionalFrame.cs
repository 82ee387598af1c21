// Stand-in for the maker's layout library: a Frame scaled with the screen (no renderer here: a plain Frame).
using Xamarin.Forms;

namespace Solribex.Presentation.View.Layout.XamarinForms.Controls
{
    public class ProportionalFrame : Frame
    {
    }
}
