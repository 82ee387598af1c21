// Stand-in for Xamarin.Forms (written from how this code calls it, no renderer): points, sizes and rectangles.
using System;
using System.Globalization;
using System.Linq;

namespace Xamarin.Forms
{
    public struct Point : IEquatable<Point>
    {
        public Point(double x, double y) { X = x; Y = y; }
        public double X { get; set; }
        public double Y { get; set; }
        public bool Equals(Point other) => X == other.X && Y == other.Y;
        public override bool Equals(object obj) => obj is Point p && Equals(p);
        public override int GetHashCode() => (X, Y).GetHashCode();
        public override string ToString() => FormattableString.Invariant($"{{X={X} Y={Y}}}");
    }

    /// <summary>
    /// Holds only the coordinates, equality and text of the Xamarin.Forms Rectangle; none of its
    /// geometry, such as Contains, IntersectsWith, Intersect or Center, is in this stub.
    /// </summary>
    public struct Rectangle : IEquatable<Rectangle>
    {
        public Rectangle(double x, double y, double width, double height) { X = x; Y = y; Width = width; Height = height; }
        public double X { get; set; }
        public double Y { get; set; }
        public double Width { get; set; }
        public double Height { get; set; }
        public bool Equals(Rectangle other) => X == other.X && Y == other.Y && Width == other.Width && Height == other.Height;
        public override bool Equals(object obj) => obj is Rectangle r && Equals(r);
        public override int GetHashCode() => (X, Y, Width, Height).GetHashCode();
        public override string ToString() => FormattableString.Invariant($"{{X={X} Y={Y} Width={Width} Height={Height}}}");

        internal static double[] Numbers(string value, Type type, params int[] counts)
        {
            var parts = (value ?? "").Split(',').Select(p => double.Parse(p.Trim(), CultureInfo.InvariantCulture)).ToArray();
            if (!counts.Contains(parts.Length)) throw new FormatException($"Cannot convert \"{value}\" into {type}");
            return parts;
        }
    }
}
