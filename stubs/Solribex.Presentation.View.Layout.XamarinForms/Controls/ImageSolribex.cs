// Stand-in for the maker's layout library: an Image whose source is an embedded image id.
using Xamarin.Forms;

namespace Solribex.Presentation.View.Layout.XamarinForms.Controls
{
    public partial class ImageSolribex : Image
    {
    }
}
