// Stand-in for Xamarin.Forms (written from how this code calls it, no renderer): layouts and content holders.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Xamarin.Forms
{
    /// <summary>A list of child elements that parents what is put in it.</summary>
    public class ElementCollection<T> : ObservableCollection<T> where T : Element
    {
        readonly Element owner;
        public ElementCollection(Element owner) => this.owner = owner;

        protected override void InsertItem(int index, T item)
        {
            if (item == null) throw new ArgumentNullException(nameof(item));
            base.InsertItem(index, item);
            owner.AddLogicalChild(item, index);
        }

        protected override void RemoveItem(int index)
        {
            var item = this[index];
            base.RemoveItem(index);
            owner.RemoveLogicalChild(item);
        }

        protected override void SetItem(int index, T item)
        {
            var old = this[index];
            base.SetItem(index, item);
            owner.RemoveLogicalChild(old);
            owner.AddLogicalChild(item, index);
        }

        protected override void ClearItems()
        {
            var items = this.ToList();
            base.ClearItems();
            foreach (var item in items) owner.RemoveLogicalChild(item);
        }
    }

    public abstract class Layout : View
    {
        public static readonly BindableProperty PaddingProperty = BindableProperty.Create(nameof(Padding), typeof(Thickness), typeof(Layout), default(Thickness));
        public static readonly BindableProperty IsClippedToBoundsProperty = BindableProperty.Create(nameof(IsClippedToBounds), typeof(bool), typeof(Layout), false);

        public Thickness Padding { get => (Thickness)GetValue(PaddingProperty); set => SetValue(PaddingProperty, value); }
        public bool IsClippedToBounds { get => (bool)GetValue(IsClippedToBoundsProperty); set => SetValue(IsClippedToBoundsProperty, value); }

        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);
            UpdateChildrenLayout();
        }

        protected void UpdateChildrenLayout()
        {
            var p = Padding;
            LayoutChildren(p.Left, p.Top, Math.Max(0, Width - p.HorizontalThickness), Math.Max(0, Height - p.VerticalThickness));
        }

        public void ForceLayout() { if (Width >= 0 && Height >= 0) UpdateChildrenLayout(); }

        /// <summary>Places the children in the area given (a plain layout gives each visible child all of it).</summary>
        protected virtual void LayoutChildren(double x, double y, double width, double height)
        {
            foreach (var child in LogicalChildren.OfType<View>().Where(v => v.IsVisible))
                LayoutChildIntoBoundingRegion(child, new Rectangle(x, y, width, height));
        }

        /// <summary>Puts the child in the region, minus its margin, honouring its requested size and alignment.</summary>
        public static void LayoutChildIntoBoundingRegion(VisualElement child, Rectangle region)
        {
            if (child is View view)
            {
                var m = view.Margin;
                region = new Rectangle(region.X + m.Left, region.Y + m.Top, Math.Max(0, region.Width - m.HorizontalThickness), Math.Max(0, region.Height - m.VerticalThickness));
                double w = Fit(view.WidthRequest, region.Width, view.HorizontalOptions), h = Fit(view.HeightRequest, region.Height, view.VerticalOptions);
                region = new Rectangle(Align(region.X, region.Width, w, view.HorizontalOptions), Align(region.Y, region.Height, h, view.VerticalOptions), w, h);
            }
            child.Layout(region);
        }

        /// <summary>
        /// With no measuring here, a view without a size request fills the whole region on its axis
        /// whatever its alignment, while Xamarin.Forms measures such a view and sizes it to its
        /// content unless it is Fill.
        /// </summary>
        static double Fit(double request, double available, LayoutOptions options)
            => options.Alignment == LayoutAlignment.Fill || request < 0 ? available : Math.Min(request, available);

        static double Align(double start, double available, double size, LayoutOptions options)
        {
            switch (options.Alignment)
            {
                case LayoutAlignment.Center: return start + (available - size) / 2;
                case LayoutAlignment.End: return start + available - size;
                default: return start;
            }
        }
    }

    [ContentProperty(nameof(Children))]
    public abstract class Layout<T> : Layout where T : View
    {
        readonly ElementCollection<T> children;

        protected Layout()
        {
            children = new ElementCollection<T>(this);
            children.CollectionChanged += (s, e) =>
            {
                foreach (var old in e.OldItems?.OfType<T>() ?? Enumerable.Empty<T>()) OnRemoved(old);
                foreach (var added in e.NewItems?.OfType<T>() ?? Enumerable.Empty<T>()) OnAdded(added);
                ForceLayout();
            };
        }

        public IList<T> Children => children;

        protected virtual void OnAdded(T view) { }
        protected virtual void OnRemoved(T view) { }
    }

    [ContentProperty(nameof(Content))]
    public class ContentView : Layout
    {
        public static readonly BindableProperty ContentProperty = BindableProperty.Create(nameof(Content), typeof(View), typeof(ContentView), null,
            propertyChanged: (b, o, n) =>
            {
                var self = (ContentView)b;
                self.RemoveLogicalChild(o as Element);
                self.AddLogicalChild(n as Element);
                self.ForceLayout();
            });

        public View Content { get => (View)GetValue(ContentProperty); set => SetValue(ContentProperty, value); }
    }

    public class Frame : ContentView
    {
        public static readonly BindableProperty BorderColorProperty = BindableProperty.Create(nameof(BorderColor), typeof(Color), typeof(Frame), Color.Default);
        [Obsolete("OutlineColor is the old name of BorderColor")]
        public static readonly BindableProperty OutlineColorProperty = BorderColorProperty;
        public static readonly BindableProperty HasShadowProperty = BindableProperty.Create(nameof(HasShadow), typeof(bool), typeof(Frame), true);
        public static readonly BindableProperty CornerRadiusProperty = BindableProperty.Create(nameof(CornerRadius), typeof(float), typeof(Frame), -1.0f);

        public Frame() => Padding = new Thickness(20);

        public Color BorderColor { get => (Color)GetValue(BorderColorProperty); set => SetValue(BorderColorProperty, value); }
        [Obsolete("OutlineColor is the old name of BorderColor")]
        public Color OutlineColor { get => BorderColor; set => BorderColor = value; }
        public bool HasShadow { get => (bool)GetValue(HasShadowProperty); set => SetValue(HasShadowProperty, value); }
        public float CornerRadius { get => (float)GetValue(CornerRadiusProperty); set => SetValue(CornerRadiusProperty, value); }
    }

    [ContentProperty(nameof(Content))]
    public class ScrollView : Layout
    {
        /// <summary>
        /// Content here gets only the viewport-sized area that the plain layout rule gives, while
        /// Xamarin.Forms sizes content by measuring it, which can be larger than the viewport, and
        /// scrolls it.
        /// </summary>
        public static readonly BindableProperty ContentProperty = BindableProperty.Create(nameof(Content), typeof(View), typeof(ScrollView), null,
            propertyChanged: (b, o, n) => { var s = (ScrollView)b; s.RemoveLogicalChild(o as Element); s.AddLogicalChild(n as Element); });

        public View Content { get => (View)GetValue(ContentProperty); set => SetValue(ContentProperty, value); }
    }

    public class StackLayout : Layout<View>
    {
        public static readonly BindableProperty OrientationProperty = BindableProperty.Create(nameof(Orientation), typeof(StackOrientation), typeof(StackLayout), StackOrientation.Vertical);
        public static readonly BindableProperty SpacingProperty = BindableProperty.Create(nameof(Spacing), typeof(double), typeof(StackLayout), 6.0);

        public StackOrientation Orientation { get => (StackOrientation)GetValue(OrientationProperty); set => SetValue(OrientationProperty, value); }
        public double Spacing { get => (double)GetValue(SpacingProperty); set => SetValue(SpacingProperty, value); }

        /// <summary>Children one after the other: a requested size is kept, the rest share what is left.</summary>
        protected override void LayoutChildren(double x, double y, double width, double height)
        {
            var views = Children.Where(v => v.IsVisible).ToList();
            if (views.Count == 0) return;
            bool horizontal = Orientation == StackOrientation.Horizontal;
            double total = horizontal ? width : height, spacing = Spacing * (views.Count - 1);
            double Request(View v) => (horizontal ? v.WidthRequest : v.HeightRequest) is double r && r >= 0 ? r + (horizontal ? v.Margin.HorizontalThickness : v.Margin.VerticalThickness) : -1;
            double fixedSize = views.Select(Request).Where(r => r >= 0).Sum();
            int free = views.Count(v => Request(v) < 0);
            // Every visible child without a request gets an equal share of the leftover, expanding
            // or not, while Xamarin.Forms gives such children their measured size and spreads
            // leftover space only to AndExpand ones. Example: height 100, spacing 6, one child
            // requesting 20 and two with none: share = (100 - 12 - 20) / 2 = 34.
            double share = free == 0 ? 0 : Math.Max(0, total - spacing - fixedSize) / free, position = horizontal ? x : y;
            foreach (var view in views)
            {
                double size = Request(view) >= 0 ? Request(view) : share;
                LayoutChildIntoBoundingRegion(view, horizontal ? new Rectangle(position, y, size, height) : new Rectangle(x, position, width, size));
                position += size + Spacing;
            }
        }
    }

    /// <summary>
    /// This stub has none of the Direction, Wrap, JustifyContent or other flex properties of
    /// Xamarin.Forms, and each child is laid over the whole area by the plain layout rule.
    /// </summary>
    public class FlexLayout : Layout<View>
    {
    }
}
