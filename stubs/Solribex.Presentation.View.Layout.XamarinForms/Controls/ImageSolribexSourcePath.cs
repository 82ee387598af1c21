// Stand-in for the maker's layout library: ImageSolribex.SourcePath, the id of an embedded image of the app.
using Xamarin.Forms;

namespace Solribex.Presentation.View.Layout.XamarinForms.Controls
{
    public partial class ImageSolribex
    {
        public static readonly BindableProperty SourcePathProperty =
            BindableProperty.Create(nameof(SourcePath), typeof(string), typeof(ImageSolribex),
                propertyChanged: (b, antigo, novo) => ((Image)b).Source = ImageSource.FromResource((string)novo, Application.Current?.GetType().Assembly));

        /// <summary>The embedded resource id of the image (kept by id; nothing is decoded here).</summary>
        public string SourcePath
        {
            get => (string)GetValue(SourcePathProperty);
            set => SetValue(SourcePathProperty, value);
        }
    }
}
