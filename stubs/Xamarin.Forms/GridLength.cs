// Stand-in for Xamarin.Forms (written from how this code calls it, no renderer): grid row/column sizes and their string forms.
using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;

namespace Xamarin.Forms
{
    public enum GridUnitType { Absolute, Star, Auto }

    /// <summary>
    /// Unlike Xamarin.Forms, this stub has no implicit conversion from double, so code here must
    /// write new GridLength(85) where the library accepts a bare 85.
    /// </summary>
    public struct GridLength : IEquatable<GridLength>
    {
        public static readonly GridLength Auto = new GridLength(1, GridUnitType.Auto);
        public static readonly GridLength Star = new GridLength(1, GridUnitType.Star);

        public GridLength(double value) : this(value, GridUnitType.Absolute) { }

        public GridLength(double value, GridUnitType type)
        {
            if (value < 0 || double.IsNaN(value)) throw new ArgumentException("value is less than 0 or is not a number", nameof(value));
            Value = value;
            GridUnitType = type;
        }

        public double Value { get; }
        public GridUnitType GridUnitType { get; }
        public bool IsAbsolute => GridUnitType == GridUnitType.Absolute;
        public bool IsAuto => GridUnitType == GridUnitType.Auto;
        public bool IsStar => GridUnitType == GridUnitType.Star;

        /// <summary>"*", "2*", "0.5*", "Auto" or an absolute number such as "85".</summary>
        public static GridLength Parse(string value)
        {
            var text = (value ?? "").Trim();
            if (text.Equals("auto", StringComparison.OrdinalIgnoreCase)) return Auto;
            if (text == "*") return Star;
            if (text.EndsWith("*") && double.TryParse(text.Substring(0, text.Length - 1), NumberStyles.Number, CultureInfo.InvariantCulture, out var star))
                return new GridLength(star, GridUnitType.Star);
            if (double.TryParse(text, NumberStyles.Number, CultureInfo.InvariantCulture, out var absolute)) return new GridLength(absolute);
            throw new FormatException($"Cannot convert \"{value}\" into {typeof(GridLength)}");
        }

        public bool Equals(GridLength other) => Value == other.Value && GridUnitType == other.GridUnitType;
        public override bool Equals(object obj) => obj is GridLength g && Equals(g);
        public override int GetHashCode() => (Value, GridUnitType).GetHashCode();

        /// <summary>
        /// Gives the XAML form ("*", "2*", "Auto", "85"), while the GridLength.ToString of
        /// Xamarin.Forms joins the value and unit with a dot, such as "1.Star", so text built from
        /// it differs in the library.
        /// </summary>
        public override string ToString() => IsAuto ? "Auto"
            : IsStar ? (Value == 1 ? "*" : Value.ToString(CultureInfo.InvariantCulture) + "*")
            : Value.ToString(CultureInfo.InvariantCulture);
    }

    public sealed class RowDefinition : BindableObject
    {
        public static readonly BindableProperty HeightProperty = BindableProperty.Create(nameof(Height), typeof(GridLength), typeof(RowDefinition), GridLength.Star);

        public RowDefinition() { }
        public RowDefinition(GridLength height) => Height = height;

        public GridLength Height { get => (GridLength)GetValue(HeightProperty); set => SetValue(HeightProperty, value); }
        public override string ToString() => Height.ToString();
    }

    public sealed class ColumnDefinition : BindableObject
    {
        public static readonly BindableProperty WidthProperty = BindableProperty.Create(nameof(Width), typeof(GridLength), typeof(ColumnDefinition), GridLength.Star);

        public ColumnDefinition() { }
        public ColumnDefinition(GridLength width) => Width = width;

        public GridLength Width { get => (GridLength)GetValue(WidthProperty); set => SetValue(WidthProperty, value); }
        public override string ToString() => Width.ToString();
    }

    public class DefinitionCollection<T> : ObservableCollection<T>
    {
        public override string ToString() => string.Join(",", this);
    }

    [System.ComponentModel.TypeConverter(typeof(RowDefinitionCollectionTypeConverter))]
    public sealed class RowDefinitionCollection : DefinitionCollection<RowDefinition> { }

    [System.ComponentModel.TypeConverter(typeof(ColumnDefinitionCollectionTypeConverter))]
    public sealed class ColumnDefinitionCollection : DefinitionCollection<ColumnDefinition> { }

    /// <summary>Reads "*,Auto,2*,85" into row definitions.</summary>
    public sealed class RowDefinitionCollectionTypeConverter : TypeConverter
    {
        public override object ConvertFromInvariantString(string value)
        {
            var rows = new RowDefinitionCollection();
            foreach (var length in (value ?? "").Split(',').Select(GridLength.Parse)) rows.Add(new RowDefinition(length));
            return rows;
        }
    }

    /// <summary>Reads "*,Auto,2*,85" into column definitions.</summary>
    public sealed class ColumnDefinitionCollectionTypeConverter : TypeConverter
    {
        public override object ConvertFromInvariantString(string value)
        {
            var columns = new ColumnDefinitionCollection();
            foreach (var length in (value ?? "").Split(',').Select(GridLength.Parse)) columns.Add(new ColumnDefinition(length));
            return columns;
        }
    }
}
