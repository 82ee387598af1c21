// Stand-in for Xamarin.Forms (written from how this code calls it, no renderer): margins and paddings.
using System;
using System.Globalization;
using System.Linq;

namespace Xamarin.Forms
{
    /// <summary>
    /// Unlike Xamarin.Forms, this Thickness has no == or != operators and no implicit conversion
    /// from double or Size.
    /// </summary>
    public struct Thickness : IEquatable<Thickness>
    {
        public Thickness(double uniformSize) : this(uniformSize, uniformSize, uniformSize, uniformSize) { }
        public Thickness(double horizontalSize, double verticalSize) : this(horizontalSize, verticalSize, horizontalSize, verticalSize) { }
        public Thickness(double left, double top, double right, double bottom) { Left = left; Top = top; Right = right; Bottom = bottom; }

        public double Left { get; set; }
        public double Top { get; set; }
        public double Right { get; set; }
        public double Bottom { get; set; }
        public double HorizontalThickness => Left + Right;
        public double VerticalThickness => Top + Bottom;

        /// <summary>"10", "10,5" (horizontal, vertical) or "1,2,3,4" (left, top, right, bottom).</summary>
        public static Thickness Parse(string value)
        {
            var parts = (value ?? "").Split(',').Select(p => double.Parse(p.Trim(), CultureInfo.InvariantCulture)).ToArray();
            switch (parts.Length)
            {
                case 1: return new Thickness(parts[0]);
                case 2: return new Thickness(parts[0], parts[1]);
                case 4: return new Thickness(parts[0], parts[1], parts[2], parts[3]);
                default: throw new FormatException($"Cannot convert \"{value}\" into {typeof(Thickness)}");
            }
        }

        public bool Equals(Thickness other) => Left == other.Left && Top == other.Top && Right == other.Right && Bottom == other.Bottom;
        public override bool Equals(object obj) => obj is Thickness t && Equals(t);
        public override int GetHashCode() => (Left, Top, Right, Bottom).GetHashCode();
        public override string ToString() => FormattableString.Invariant($"{Left},{Top},{Right},{Bottom}");
    }
}
