// Stand-in for Xamarin.Forms (written from how this code calls it, no renderer): how a view places itself in its space.
using System;

namespace Xamarin.Forms
{
    public enum LayoutAlignment { Start, Center, End, Fill }

    /// <summary>
    /// This stub lacks the Start and End fields of the Xamarin.Forms LayoutOptions, though Parse
    /// still reads "Start" and "End" into those alignments.
    /// </summary>
    public struct LayoutOptions : IEquatable<LayoutOptions>
    {
        public static readonly LayoutOptions Center = new LayoutOptions(LayoutAlignment.Center, false);
        public static readonly LayoutOptions Fill = new LayoutOptions(LayoutAlignment.Fill, false);
        public static readonly LayoutOptions StartAndExpand = new LayoutOptions(LayoutAlignment.Start, true);
        public static readonly LayoutOptions CenterAndExpand = new LayoutOptions(LayoutAlignment.Center, true);
        public static readonly LayoutOptions EndAndExpand = new LayoutOptions(LayoutAlignment.End, true);
        public static readonly LayoutOptions FillAndExpand = new LayoutOptions(LayoutAlignment.Fill, true);

        public LayoutOptions(LayoutAlignment alignment, bool expands) { Alignment = alignment; Expands = expands; }

        public LayoutAlignment Alignment { get; set; }
        public bool Expands { get; set; }

        /// <summary>"Center", "CenterAndExpand", "LayoutOptions.Fill", ...</summary>
        public static LayoutOptions Parse(string value)
        {
            var name = (value ?? "").Trim();
            if (name.StartsWith("LayoutOptions.", StringComparison.Ordinal)) name = name.Substring(14);
            bool expands = name.EndsWith("AndExpand", StringComparison.OrdinalIgnoreCase);
            if (expands) name = name.Substring(0, name.Length - 9);
            if (!Enum.TryParse(name, true, out LayoutAlignment alignment) || int.TryParse(name, out _))
                throw new FormatException($"Cannot convert \"{value}\" into {typeof(LayoutOptions)}");
            return new LayoutOptions(alignment, expands);
        }

        public bool Equals(LayoutOptions other) => Alignment == other.Alignment && Expands == other.Expands;
        public override bool Equals(object obj) => obj is LayoutOptions o && Equals(o);
        public override int GetHashCode() => (Alignment, Expands).GetHashCode();
        public override string ToString() => Alignment + (Expands ? "AndExpand" : "");
    }
}
