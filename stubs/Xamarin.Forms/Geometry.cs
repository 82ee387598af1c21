// Stand-in for Xamarin.Forms (written from how this code calls it, no renderer): points, sizes and rectangles.
using System;
using System.Globalization;
using System.Linq;

namespace Xamarin.Forms
{
    [System.ComponentModel.TypeConverter(typeof(PointTypeConverter))]
    public struct Point : IEquatable<Point>
    {
        public static readonly Point Zero = new Point();
        public Point(double x, double y) { X = x; Y = y; }
        public double X { get; set; }
        public double Y { get; set; }
        public double Distance(Point other) => Math.Sqrt((X - other.X) * (X - other.X) + (Y - other.Y) * (Y - other.Y));
        public Point Offset(double dx, double dy) => new Point(X + dx, Y + dy);
        public bool Equals(Point other) => X == other.X && Y == other.Y;
        public override bool Equals(object obj) => obj is Point p && Equals(p);
        public override int GetHashCode() => (X, Y).GetHashCode();
        public static bool operator ==(Point a, Point b) => a.Equals(b);
        public static bool operator !=(Point a, Point b) => !a.Equals(b);
        public override string ToString() => FormattableString.Invariant($"{{X={X} Y={Y}}}");
    }

    public struct Size : IEquatable<Size>
    {
        public static readonly Size Zero = new Size();
        public Size(double width, double height) { Width = width; Height = height; }
        public double Width { get; set; }
        public double Height { get; set; }
        public bool IsZero => Width == 0 && Height == 0;
        public bool Equals(Size other) => Width == other.Width && Height == other.Height;
        public override bool Equals(object obj) => obj is Size s && Equals(s);
        public override int GetHashCode() => (Width, Height).GetHashCode();
        public static bool operator ==(Size a, Size b) => a.Equals(b);
        public static bool operator !=(Size a, Size b) => !a.Equals(b);
        public override string ToString() => FormattableString.Invariant($"{{Width={Width} Height={Height}}}");
    }

    [System.ComponentModel.TypeConverter(typeof(RectangleTypeConverter))]
    public struct Rectangle : IEquatable<Rectangle>
    {
        public static readonly Rectangle Zero = new Rectangle();
        public Rectangle(double x, double y, double width, double height) { X = x; Y = y; Width = width; Height = height; }
        public Rectangle(Point location, Size size) : this(location.X, location.Y, size.Width, size.Height) { }
        public double X { get; set; }
        public double Y { get; set; }
        public double Width { get; set; }
        public double Height { get; set; }
        public double Left => X;
        public double Top => Y;
        public double Right => X + Width;
        public double Bottom => Y + Height;
        public Point Location => new Point(X, Y);
        public Point Center => new Point(X + Width / 2, Y + Height / 2);
        public Size Size => new Size(Width, Height);
        public bool Contains(Point p) => p.X >= X && p.X <= Right && p.Y >= Y && p.Y <= Bottom;
        public bool Equals(Rectangle other) => X == other.X && Y == other.Y && Width == other.Width && Height == other.Height;
        public override bool Equals(object obj) => obj is Rectangle r && Equals(r);
        public override int GetHashCode() => (X, Y, Width, Height).GetHashCode();
        public static bool operator ==(Rectangle a, Rectangle b) => a.Equals(b);
        public static bool operator !=(Rectangle a, Rectangle b) => !a.Equals(b);
        public override string ToString() => FormattableString.Invariant($"{{X={X} Y={Y} Width={Width} Height={Height}}}");

        internal static double[] Numbers(string value, Type type, params int[] counts)
        {
            var parts = (value ?? "").Split(',').Select(p => double.Parse(p.Trim(), CultureInfo.InvariantCulture)).ToArray();
            if (!counts.Contains(parts.Length)) throw new FormatException($"Cannot convert \"{value}\" into {type}");
            return parts;
        }
    }

    public sealed class RectangleTypeConverter : TypeConverter
    {
        public override object ConvertFromInvariantString(string value)
        {
            var n = Rectangle.Numbers(value, typeof(Rectangle), 4);
            return new Rectangle(n[0], n[1], n[2], n[3]);
        }
    }

    public sealed class PointTypeConverter : TypeConverter
    {
        public override object ConvertFromInvariantString(string value)
        {
            var n = Rectangle.Numbers(value, typeof(Point), 2);
            return new Point(n[0], n[1]);
        }
    }
}
