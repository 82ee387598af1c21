// Stand-in for Xamarin.Forms (written from how this code calls it, no renderer): the grid layout and its attached properties.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Xamarin.Forms
{
    public class Grid : Layout<View>
    {
        public static readonly BindableProperty RowProperty = BindableProperty.CreateAttached("Row", typeof(int), typeof(Grid), 0, validateValue: (b, v) => (int)v >= 0, propertyChanged: Relayout);
        public static readonly BindableProperty ColumnProperty = BindableProperty.CreateAttached("Column", typeof(int), typeof(Grid), 0, validateValue: (b, v) => (int)v >= 0, propertyChanged: Relayout);
        public static readonly BindableProperty RowSpanProperty = BindableProperty.CreateAttached("RowSpan", typeof(int), typeof(Grid), 1, validateValue: (b, v) => (int)v >= 1, propertyChanged: Relayout);
        public static readonly BindableProperty ColumnSpanProperty = BindableProperty.CreateAttached("ColumnSpan", typeof(int), typeof(Grid), 1, validateValue: (b, v) => (int)v >= 1, propertyChanged: Relayout);
        public static readonly BindableProperty RowSpacingProperty = BindableProperty.Create(nameof(RowSpacing), typeof(double), typeof(Grid), 6.0);
        public static readonly BindableProperty ColumnSpacingProperty = BindableProperty.Create(nameof(ColumnSpacing), typeof(double), typeof(Grid), 6.0);
        public static readonly BindableProperty RowDefinitionsProperty = BindableProperty.Create(nameof(RowDefinitions), typeof(RowDefinitionCollection), typeof(Grid), null,
            defaultValueCreator: b => new RowDefinitionCollection());
        public static readonly BindableProperty ColumnDefinitionsProperty = BindableProperty.Create(nameof(ColumnDefinitions), typeof(ColumnDefinitionCollection), typeof(Grid), null,
            defaultValueCreator: b => new ColumnDefinitionCollection());

        static void Relayout(BindableObject bindable, object oldValue, object newValue) => ((bindable as Element)?.Parent as Grid)?.ForceLayout();

        readonly GridChildren gridChildren;

        public Grid() => gridChildren = new GridChildren(base.Children);

        public new IGridList<View> Children => gridChildren;

        public RowDefinitionCollection RowDefinitions { get => (RowDefinitionCollection)GetValue(RowDefinitionsProperty); set => SetValue(RowDefinitionsProperty, value); }
        public ColumnDefinitionCollection ColumnDefinitions { get => (ColumnDefinitionCollection)GetValue(ColumnDefinitionsProperty); set => SetValue(ColumnDefinitionsProperty, value); }
        public double RowSpacing { get => (double)GetValue(RowSpacingProperty); set => SetValue(RowSpacingProperty, value); }
        public double ColumnSpacing { get => (double)GetValue(ColumnSpacingProperty); set => SetValue(ColumnSpacingProperty, value); }

        public static int GetRow(BindableObject bindable) => (int)bindable.GetValue(RowProperty);
        public static void SetRow(BindableObject bindable, int value) => bindable.SetValue(RowProperty, value);
        public static int GetColumn(BindableObject bindable) => (int)bindable.GetValue(ColumnProperty);
        public static void SetColumn(BindableObject bindable, int value) => bindable.SetValue(ColumnProperty, value);
        public static int GetRowSpan(BindableObject bindable) => (int)bindable.GetValue(RowSpanProperty);
        public static void SetRowSpan(BindableObject bindable, int value) => bindable.SetValue(RowSpanProperty, value);
        public static int GetColumnSpan(BindableObject bindable) => (int)bindable.GetValue(ColumnSpanProperty);
        public static void SetColumnSpan(BindableObject bindable, int value) => bindable.SetValue(ColumnSpanProperty, value);

        /// <summary>Rows and columns: absolute sizes as given, Auto as the largest request in the track, stars share the rest.</summary>
        protected override void LayoutChildren(double x, double y, double width, double height)
        {
            var views = Children.Where(v => v.IsVisible).ToList();
            int rowCount = Math.Max(RowDefinitions.Count, views.Select(v => GetRow(v) + GetRowSpan(v)).DefaultIfEmpty(1).Max());
            int columnCount = Math.Max(ColumnDefinitions.Count, views.Select(v => GetColumn(v) + GetColumnSpan(v)).DefaultIfEmpty(1).Max());
            var rows = Tracks(Enumerable.Range(0, rowCount).Select(i => i < RowDefinitions.Count ? RowDefinitions[i].Height : GridLength.Star).ToList(),
                height, RowSpacing, i => views.Where(v => GetRow(v) == i && GetRowSpan(v) == 1).Select(v => v.HeightRequest + v.Margin.VerticalThickness));
            var columns = Tracks(Enumerable.Range(0, columnCount).Select(i => i < ColumnDefinitions.Count ? ColumnDefinitions[i].Width : GridLength.Star).ToList(),
                width, ColumnSpacing, i => views.Where(v => GetColumn(v) == i && GetColumnSpan(v) == 1).Select(v => v.WidthRequest + v.Margin.HorizontalThickness));
            foreach (var view in views)
            {
                int r = GetRow(view), c = GetColumn(view), rs = GetRowSpan(view), cs = GetColumnSpan(view);
                double top = y + rows.Take(r).Sum() + RowSpacing * r, left = x + columns.Take(c).Sum() + ColumnSpacing * c;
                double h = rows.Skip(r).Take(rs).Sum() + RowSpacing * (rs - 1), w = columns.Skip(c).Take(cs).Sum() + ColumnSpacing * (cs - 1);
                LayoutChildIntoBoundingRegion(view, new Rectangle(left, top, Math.Max(0, w), Math.Max(0, h)));
            }
        }

        static List<double> Tracks(List<GridLength> lengths, double available, double spacing, Func<int, IEnumerable<double>> requests)
        {
            // An Auto track here takes the largest HeightRequest or WidthRequest plus margin among
            // its single-span children, without measuring their content. Xamarin.Forms measures
            // the children to size an Auto track.
            var sizes = lengths.Select((l, i) => l.IsAbsolute ? l.Value : l.IsAuto ? Math.Max(0, requests(i).DefaultIfEmpty(0).Max()) : 0).ToList();
            double stars = lengths.Where(l => l.IsStar).Sum(l => l.Value);
            double rest = Math.Max(0, available - sizes.Sum() - spacing * (lengths.Count - 1));
            for (int i = 0; i < lengths.Count; i++)
                if (lengths[i].IsStar && stars > 0) sizes[i] = rest * lengths[i].Value / stars;
            return sizes;
        }

        public interface IGridList<T> : IList<T> where T : View
        {
            void Add(View view, int left, int top);
            void Add(View view, int left, int right, int top, int bottom);
        }

        sealed class GridChildren : IGridList<View>
        {
            readonly IList<View> inner;
            public GridChildren(IList<View> inner) => this.inner = inner;

            /// <summary>
            /// Only the row and column are set here, so any span already on the view stays.
            /// Xamarin.Forms adds through the five-argument overload with spans of 1, which resets
            /// them.
            /// </summary>
            public void Add(View view, int left, int top)
            {
                SetColumn(view, left);
                SetRow(view, top);
                inner.Add(view);
            }

            public void Add(View view, int left, int right, int top, int bottom)
            {
                if (right <= left) throw new ArgumentOutOfRangeException(nameof(right));
                if (bottom <= top) throw new ArgumentOutOfRangeException(nameof(bottom));
                SetColumn(view, left);
                SetRow(view, top);
                SetColumnSpan(view, right - left);
                SetRowSpan(view, bottom - top);
                inner.Add(view);
            }

            public View this[int index] { get => inner[index]; set => inner[index] = value; }
            public int Count => inner.Count;
            public bool IsReadOnly => false;
            public void Add(View item) => inner.Add(item);
            public void Clear() => inner.Clear();
            public bool Contains(View item) => inner.Contains(item);
            public void CopyTo(View[] array, int arrayIndex) => inner.CopyTo(array, arrayIndex);
            public IEnumerator<View> GetEnumerator() => inner.GetEnumerator();
            public int IndexOf(View item) => inner.IndexOf(item);
            public void Insert(int index, View item) => inner.Insert(index, item);
            public bool Remove(View item) => inner.Remove(item);
            public void RemoveAt(int index) => inner.RemoveAt(index);
            System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
        }
    }
}
