// Stand-in for Xamarin.Forms (written from how this code calls it, no renderer): background brushes.
namespace Xamarin.Forms
{
    public abstract class Brush : BindableObject
    {
    }

    public class SolidColorBrush : Brush
    {
        public static readonly BindableProperty ColorProperty = BindableProperty.Create(nameof(Color), typeof(Color), typeof(SolidColorBrush), Color.Default);

        /// <summary>
        /// Only this constructor exists here. Xamarin.Forms also gives SolidColorBrush a
        /// parameterless one.
        /// </summary>
        public SolidColorBrush(Color color) => Color = color;

        public Color Color { get => (Color)GetValue(ColorProperty); set => SetValue(ColorProperty, value); }
        public override bool Equals(object obj) => obj is SolidColorBrush other && other.Color == Color;
        public override int GetHashCode() => Color.GetHashCode();
        public override string ToString() => Color.ToHex();
    }
}
