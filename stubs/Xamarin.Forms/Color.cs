// Stand-in for Xamarin.Forms (written from how this code calls it, no renderer): RGBA colours and their string forms.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Xamarin.Forms
{
    public readonly struct Color : IEquatable<Color>
    {
        readonly bool isDefault;

        public Color(double r, double g, double b, double a)
        {
            R = Clamp(r); G = Clamp(g); B = Clamp(b); A = Clamp(a);
            isDefault = false;
        }

        Color(bool isDefault) { R = G = B = A = -1; this.isDefault = isDefault; }

        static double Clamp(double v) => v < 0 ? 0 : v > 1 ? 1 : v;

        public double R { get; }
        public double G { get; }
        public double B { get; }
        public double A { get; }
        public bool IsDefault => isDefault;

        public static Color FromRgb(int r, int g, int b) => FromRgba(r, g, b, 255);
        public static Color FromRgba(int r, int g, int b, int a) => new Color(r / 255.0, g / 255.0, b / 255.0, a / 255.0);
        public static Color FromUint(uint argb)
            => FromRgba((int)((argb >> 16) & 0xff), (int)((argb >> 8) & 0xff), (int)(argb & 0xff), (int)(argb >> 24));

        /// <summary>"#RGB", "#ARGB", "#RRGGBB" or "#AARRGGBB" (the '#' is optional). An unreadable string gives Color.Default.</summary>
        public static Color FromHex(string hex) => TryParseHex(hex, out var c) ? c : Default;

        static bool TryParseHex(string hex, out Color color)
        {
            color = Default;
            if (hex == null) return false;
            hex = hex.Trim();
            if (hex.StartsWith("#")) hex = hex.Substring(1);
            if (hex.Length != 3 && hex.Length != 4 && hex.Length != 6 && hex.Length != 8) return false;
            if (!uint.TryParse(hex, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out _)) return false;
            if (hex.Length <= 4) hex = string.Concat(hex.Select(ch => new string(ch, 2)));
            if (hex.Length == 6) hex = "FF" + hex;
            color = FromUint(uint.Parse(hex, NumberStyles.HexNumber, CultureInfo.InvariantCulture));
            return true;
        }

        public string ToHex()
        {
            int C(double v) => (int)Math.Round(v * 255);
            return IsDefault ? "Default" : $"#{C(A):X2}{C(R):X2}{C(G):X2}{C(B):X2}";
        }

        /// <summary>Reads the XAML forms: hex, a colour name ("Red", "Color.Red"), "rgb(r,g,b)", "rgba(r,g,b,a)".</summary>
        public static Color Parse(string value)
        {
            if (TryParse(value, out var color)) return color;
            throw new FormatException($"Cannot convert \"{value}\" into {typeof(Color)}");
        }

        public static bool TryParse(string value, out Color color)
        {
            color = Default;
            if (string.IsNullOrWhiteSpace(value)) return false;
            value = value.Trim();
            if (value.StartsWith("#")) return TryParseHex(value, out color);
            if (value.StartsWith("Color.", StringComparison.Ordinal)) value = value.Substring(6);
            var lower = value.ToLowerInvariant();
            // Only rgb and rgba are read here, with alpha from 0 to 1. The Xamarin.Forms colour
            // string form also accepts hsl and hsla.
            if (lower.StartsWith("rgb"))
            {
                int open = value.IndexOf('('), close = value.LastIndexOf(')');
                if (open < 0 || close < open) return false;
                var parts = value.Substring(open + 1, close - open - 1).Split(',')
                    .Select(p => double.Parse(p.Trim(), CultureInfo.InvariantCulture)).ToArray();
                if (parts.Length < 3) return false;
                color = new Color(parts[0] / 255, parts[1] / 255, parts[2] / 255, parts.Length > 3 ? parts[3] : 1);
                return true;
            }
            if (string.Equals(value, "Default", StringComparison.OrdinalIgnoreCase)) return true;
            if (string.Equals(value, "Accent", StringComparison.OrdinalIgnoreCase)) { color = Accent; return true; }
            if (Named.TryGetValue(value, out var argb)) { color = FromUint(argb); return true; }
            return TryParseHex(value, out color);
        }

        public bool Equals(Color other) => isDefault == other.isDefault && R == other.R && G == other.G && B == other.B && A == other.A;
        public override bool Equals(object obj) => obj is Color c && Equals(c);
        public override int GetHashCode() => (R, G, B, A, isDefault).GetHashCode();
        public static bool operator ==(Color a, Color b) => a.Equals(b);
        public static bool operator !=(Color a, Color b) => !a.Equals(b);
        /// <summary>
        /// This gives the hex form here. Xamarin.Forms returns a bracketed list of the A, R, G, B,
        /// hue, saturation and luminosity values.
        /// </summary>
        public override string ToString() => ToHex();

        /// <summary>
        /// Only these colours exist as static fields here. Xamarin.Forms declares a field for every
        /// named web colour, so here any other name is reachable only through the string forms.
        /// </summary>
        public static readonly Color Default = new Color(true);
        public static readonly Color Accent = FromRgb(0x34, 0x98, 0xDB);
        public static readonly Color Black = FromUint(0xFF000000);
        public static readonly Color Blue = FromUint(0xFF0000FF);
        public static readonly Color Gray = FromUint(0xFF808080);
        public static readonly Color Green = FromUint(0xFF008000);
        public static readonly Color Orange = FromUint(0xFFFFA500);
        public static readonly Color Red = FromUint(0xFFFF0000);
        public static readonly Color Silver = FromUint(0xFFC0C0C0);
        public static readonly Color White = FromUint(0xFFFFFFFF);

        // The usual web colour names, for the XAML string form.
        static readonly Dictionary<string, uint> Named = (
            "AliceBlue F0F8FF AntiqueWhite FAEBD7 Aqua 00FFFF Aquamarine 7FFFD4 Azure F0FFFF Beige F5F5DC Bisque FFE4C4 Black 000000 " +
            "BlanchedAlmond FFEBCD Blue 0000FF BlueViolet 8A2BE2 Brown A52A2A BurlyWood DEB887 CadetBlue 5F9EA0 Chartreuse 7FFF00 " +
            "Chocolate D2691E Coral FF7F50 CornflowerBlue 6495ED Cornsilk FFF8DC Crimson DC143C Cyan 00FFFF DarkBlue 00008B " +
            "DarkCyan 008B8B DarkGoldenrod B8860B DarkGray A9A9A9 DarkGreen 006400 DarkKhaki BDB76B DarkMagenta 8B008B " +
            "DarkOliveGreen 556B2F DarkOrange FF8C00 DarkOrchid 9932CC DarkRed 8B0000 DarkSalmon E9967A DarkSeaGreen 8FBC8F " +
            "DarkSlateBlue 483D8B DarkSlateGray 2F4F4F DarkTurquoise 00CED1 DarkViolet 9400D3 DeepPink FF1493 DeepSkyBlue 00BFFF " +
            "DimGray 696969 DodgerBlue 1E90FF Firebrick B22222 FloralWhite FFFAF0 ForestGreen 228B22 Fuchsia FF00FF Gainsboro DCDCDC " +
            "GhostWhite F8F8FF Gold FFD700 Goldenrod DAA520 Gray 808080 Green 008000 GreenYellow ADFF2F Honeydew F0FFF0 HotPink FF69B4 " +
            "IndianRed CD5C5C Indigo 4B0082 Ivory FFFFF0 Khaki F0E68C Lavender E6E6FA LavenderBlush FFF0F5 LawnGreen 7CFC00 " +
            "LemonChiffon FFFACD LightBlue ADD8E6 LightCoral F08080 LightCyan E0FFFF LightGoldenrodYellow FAFAD2 LightGray D3D3D3 " +
            "LightGreen 90EE90 LightPink FFB6C1 LightSalmon FFA07A LightSeaGreen 20B2AA LightSkyBlue 87CEFA LightSlateGray 778899 " +
            "LightSteelBlue B0C4DE LightYellow FFFFE0 Lime 00FF00 LimeGreen 32CD32 Linen FAF0E6 Magenta FF00FF Maroon 800000 " +
            "MediumAquamarine 66CDAA MediumBlue 0000CD MediumOrchid BA55D3 MediumPurple 9370DB MediumSeaGreen 3CB371 " +
            "MediumSlateBlue 7B68EE MediumSpringGreen 00FA9A MediumTurquoise 48D1CC MediumVioletRed C71585 MidnightBlue 191970 " +
            "MintCream F5FFFA MistyRose FFE4E1 Moccasin FFE4B5 NavajoWhite FFDEAD Navy 000080 OldLace FDF5E6 Olive 808000 " +
            "OliveDrab 6B8E23 Orange FFA500 OrangeRed FF4500 Orchid DA70D6 PaleGoldenrod EEE8AA PaleGreen 98FB98 PaleTurquoise AFEEEE " +
            "PaleVioletRed DB7093 PapayaWhip FFEFD5 PeachPuff FFDAB9 Peru CD853F Pink FFC0CB Plum DDA0DD PowderBlue B0E0E6 " +
            "Purple 800080 Red FF0000 RosyBrown BC8F8F RoyalBlue 4169E1 SaddleBrown 8B4513 Salmon FA8072 SandyBrown F4A460 " +
            "SeaGreen 2E8B57 SeaShell FFF5EE Sienna A0522D Silver C0C0C0 SkyBlue 87CEEB SlateBlue 6A5ACD SlateGray 708090 Snow FFFAFA " +
            "SpringGreen 00FF7F SteelBlue 4682B4 Tan D2B48C Teal 008080 Thistle D8BFD8 Tomato FF6347 Turquoise 40E0D0 Violet EE82EE " +
            "Wheat F5DEB3 White FFFFFF WhiteSmoke F5F5F5 Yellow FFFF00 YellowGreen 9ACD32 Transparent 00FFFFFF")
            .Split(' ').Select((w, i) => (w, i)).GroupBy(x => x.i / 2, x => x.w)
            .ToDictionary(g => g.First(), g => { var h = g.Last(); return h.Length == 6 ? 0xFF000000 | uint.Parse(h, NumberStyles.HexNumber) : uint.Parse(h, NumberStyles.HexNumber); },
                StringComparer.OrdinalIgnoreCase);
    }
}
