// Stand-in for Xamarin.Forms (written from how this code calls it, no renderer): small enums and the keyboard kinds.
using System;

namespace Xamarin.Forms
{
    [Flags] public enum FontAttributes { None = 0, Bold = 1, Italic = 2 }
    public enum TextAlignment { Start, Center, End }
    public enum LineBreakMode { NoWrap, WordWrap }
    public enum StackOrientation { Vertical, Horizontal }
    public enum Aspect { AspectFit }

    /// <summary>The kind of on-screen keyboard an entry asks for; "Numeric", "Text", ... in XAML.</summary>
    [System.ComponentModel.TypeConverter(typeof(KeyboardTypeConverter))]
    public class Keyboard
    {
        readonly string name;
        Keyboard(string name) => this.name = name;

        public static Keyboard Default { get; } = new Keyboard(nameof(Default));
        public static Keyboard Numeric { get; } = new Keyboard(nameof(Numeric));

        public override string ToString() => name;
    }

    public sealed class KeyboardTypeConverter : TypeConverter
    {
        public override object ConvertFromInvariantString(string value)
        {
            var name = (value ?? "").Trim();
            if (name.StartsWith("Keyboard.", StringComparison.Ordinal)) name = name.Substring(9);
            var property = typeof(Keyboard).GetProperty(name, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.IgnoreCase);
            return property?.GetValue(null) ?? throw new FormatException($"Cannot convert \"{value}\" into {typeof(Keyboard)}");
        }
    }
}
