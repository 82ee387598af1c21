// Stand-in for the maker's layout library: a Grid laid out in proportion to the size it was designed at.
using Xamarin.Forms;

namespace Solribex.Presentation.View.Layout.XamarinForms.Controls
{
    /// <summary>
    /// A Grid that remembers the size it was designed at (AlturaOriginal x LarguraOriginal) so it can be scaled to the
    /// screen; with no renderer here the sizes are only kept (nothing is scaled).
    /// </summary>
    public class ProportionalGrid : Grid
    {
        public static readonly BindableProperty AlturaOriginalProperty =
            BindableProperty.Create(nameof(AlturaOriginal), typeof(double), typeof(ProportionalGrid), 0d);

        public static readonly BindableProperty LarguraOriginalProperty =
            BindableProperty.Create(nameof(LarguraOriginal), typeof(double), typeof(ProportionalGrid), 0d);

        /// <summary>Designed height.</summary>
        public double AlturaOriginal
        {
            get => (double)GetValue(AlturaOriginalProperty);
            set => SetValue(AlturaOriginalProperty, value);
        }

        /// <summary>Designed width.</summary>
        public double LarguraOriginal
        {
            get => (double)GetValue(LarguraOriginalProperty);
            set => SetValue(LarguraOriginalProperty, value);
        }
    }
}
