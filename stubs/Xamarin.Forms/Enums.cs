// Stand-in for Xamarin.Forms (written from how this code calls it, no renderer): small enums and the keyboard kinds.
using System;

namespace Xamarin.Forms
{
    [Flags] public enum FontAttributes { None = 0, Bold = 1, Italic = 2 }
    [Flags] public enum TextDecorations { None = 0, Underline = 1, Strikethrough = 2 }
    public enum TextAlignment { Start, Center, End }
    public enum LineBreakMode { NoWrap, WordWrap, CharacterWrap, HeadTruncation, TailTruncation, MiddleTruncation }
    public enum StackOrientation { Vertical, Horizontal }
    public enum ScrollOrientation { Vertical, Horizontal, Both, Neither }
    public enum Aspect { AspectFit, AspectFill, Fill }
    public enum NamedSize { Default, Micro, Small, Medium, Large, Body, Header, Title, Subtitle, Caption }
    public enum TargetIdiom { Unsupported, Phone, Tablet, Desktop, TV, Watch }
    public enum SwipeDirection { Right = 1, Left = 2, Up = 4, Down = 8 }
    public enum GestureStatus { Started, Running, Completed, Canceled }
    public enum ClearButtonVisibility { Never, WhileEditing }
    public enum ReturnType { Default, Done, Go, Next, Search, Send }
    public enum ScrollBarVisibility { Default, Always, Never }
    [Flags] public enum AbsoluteLayoutFlags
    {
        None = 0, XProportional = 1, YProportional = 2, WidthProportional = 4, HeightProportional = 8,
        PositionProportional = 3, SizeProportional = 12, All = 15
    }
    public enum FlexDirection { Row, RowReverse, Column, ColumnReverse }
    public enum FlexWrap { NoWrap, Wrap, Reverse }
    public enum FlexJustify { Start = 1, Center, End, SpaceBetween, SpaceAround, SpaceEvenly }
    public enum FlexAlignItems { Stretch, Center, Start, End }
    public enum FlexAlignContent { Stretch, Center, Start, End, SpaceBetween, SpaceAround, SpaceEvenly }

    [Flags] public enum KeyboardFlags { None = 0, CapitalizeSentence = 1, Spellcheck = 2, Suggestions = 4, CapitalizeWord = 8, CapitalizeCharacter = 16, All = -1 }

    /// <summary>The kind of on-screen keyboard an entry asks for; "Numeric", "Text", ... in XAML.</summary>
    [System.ComponentModel.TypeConverter(typeof(KeyboardTypeConverter))]
    public class Keyboard
    {
        readonly string name;
        Keyboard(string name) => this.name = name;

        public static Keyboard Default { get; } = new Keyboard(nameof(Default));
        public static Keyboard Chat { get; } = new Keyboard(nameof(Chat));
        public static Keyboard Email { get; } = new Keyboard(nameof(Email));
        public static Keyboard Numeric { get; } = new Keyboard(nameof(Numeric));
        public static Keyboard Plain { get; } = new Keyboard(nameof(Plain));
        public static Keyboard Telephone { get; } = new Keyboard(nameof(Telephone));
        public static Keyboard Text { get; } = new Keyboard(nameof(Text));
        public static Keyboard Url { get; } = new Keyboard(nameof(Url));

        public static Keyboard Create(KeyboardFlags flags) => new Keyboard("Custom:" + flags);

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

    /// <summary>Named font sizes ("Large", "Medium", ...) as numbers.</summary>
    public sealed class FontSizeConverter : TypeConverter
    {
        public override object ConvertFromInvariantString(string value)
        {
            var text = (value ?? "").Trim();
            if (double.TryParse(text, System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out var size)) return size;
            if (text.StartsWith("NamedSize.", StringComparison.Ordinal)) text = text.Substring(10);
            if (Enum.TryParse(text, true, out NamedSize named)) return Device.GetNamedSize(named, (Type)null);
            throw new FormatException($"Cannot convert \"{value}\" into a font size");
        }
    }
}
