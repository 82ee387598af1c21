// Stand-in for Xamarin.Forms (written from how this code calls it, no renderer): templates, item views and bindable layouts.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;

namespace Xamarin.Forms
{
    public class ElementTemplate
    {
        protected ElementTemplate() { }
        protected ElementTemplate(Func<object> loadTemplate) => LoadTemplate = loadTemplate ?? throw new ArgumentNullException(nameof(loadTemplate));

        /// <summary>Builds one fresh content tree (the XAML loader sets it for templates written in XAML).</summary>
        public Func<object> LoadTemplate { get; set; }

        public virtual object CreateContent()
        {
            if (LoadTemplate == null) throw new InvalidOperationException("LoadTemplate should not be null");
            return LoadTemplate();
        }
    }

    public class DataTemplate : ElementTemplate
    {
        public DataTemplate() { }
        public DataTemplate(Type type) : base(() => Activator.CreateInstance(type)) => Type = type;
        public DataTemplate(Func<object> loadTemplate) : base(loadTemplate) { }

        internal Type Type { get; }
        public IDictionary<BindableProperty, BindingBase> Bindings { get; } = new Dictionary<BindableProperty, BindingBase>();
        public IDictionary<BindableProperty, object> Values { get; } = new Dictionary<BindableProperty, object>();

        public void SetBinding(BindableProperty property, BindingBase binding) { Values.Remove(property); Bindings[property] = binding; }
        public void SetValue(BindableProperty property, object value) { Bindings.Remove(property); Values[property] = value; }

        public override object CreateContent()
        {
            var content = base.CreateContent();
            if (content is BindableObject bindable)
            {
                foreach (var pair in Values) bindable.SetValue(pair.Key, pair.Value);
                foreach (var pair in Bindings) bindable.SetBinding(pair.Key, pair.Value);
            }
            return content;
        }
    }

    public abstract class DataTemplateSelector : DataTemplate
    {
        public DataTemplate SelectTemplate(object item, BindableObject container)
        {
            var template = OnSelectTemplate(item, container);
            if (template is DataTemplateSelector) throw new NotSupportedException("DataTemplateSelector.OnSelectTemplate must not return another DataTemplateSelector");
            return template;
        }

        protected abstract DataTemplate OnSelectTemplate(object item, BindableObject container);
    }

    public class ControlTemplate : ElementTemplate
    {
        public ControlTemplate() { }
        public ControlTemplate(Type type) : base(() => Activator.CreateInstance(type)) { }
        public ControlTemplate(Func<object> createTemplate) : base(createTemplate) { }
    }

    internal static class ItemViewFactory
    {
        /// <summary>The view for one item: from the selector's or the template's content (a cell gives its view), or a label
        /// showing the item; its binding context is the item.</summary>
        public static View Create(object item, DataTemplate template, BindableObject container)
        {
            if (template is DataTemplateSelector selector) template = selector.SelectTemplate(item, container);
            var content = template?.CreateContent();
            var view = content is ViewCell cell ? cell.View : content as View;
            if (view == null) view = new Label { Text = item?.ToString() };
            view.BindingContext = item;
            return view;
        }
    }

    /// <summary>Fills a layout with one child per item of ItemsSource, built from ItemTemplate (or ItemTemplateSelector),
    /// and keeps it in step when the source is an INotifyCollectionChanged.</summary>
    public static class BindableLayout
    {
        public static readonly BindableProperty ItemsSourceProperty = BindableProperty.CreateAttached("ItemsSource", typeof(IEnumerable), typeof(BindableLayout), null,
            propertyChanged: (b, o, n) => Controller(b).SetSource(o as IEnumerable, n as IEnumerable));
        public static readonly BindableProperty ItemTemplateProperty = BindableProperty.CreateAttached("ItemTemplate", typeof(DataTemplate), typeof(BindableLayout), null,
            propertyChanged: (b, o, n) => Controller(b).Rebuild());
        public static readonly BindableProperty ItemTemplateSelectorProperty = BindableProperty.CreateAttached("ItemTemplateSelector", typeof(DataTemplateSelector), typeof(BindableLayout), null,
            propertyChanged: (b, o, n) => Controller(b).Rebuild());
        public static readonly BindableProperty EmptyViewProperty = BindableProperty.CreateAttached("EmptyView", typeof(object), typeof(BindableLayout), null,
            propertyChanged: (b, o, n) => Controller(b).Rebuild());
        static readonly BindableProperty ControllerProperty = BindableProperty.CreateAttached("Controller", typeof(LayoutController), typeof(BindableLayout), null);

        public static IEnumerable GetItemsSource(BindableObject b) => (IEnumerable)b.GetValue(ItemsSourceProperty);
        public static void SetItemsSource(BindableObject b, IEnumerable value) => b.SetValue(ItemsSourceProperty, value);
        public static DataTemplate GetItemTemplate(BindableObject b) => (DataTemplate)b.GetValue(ItemTemplateProperty);
        public static void SetItemTemplate(BindableObject b, DataTemplate value) => b.SetValue(ItemTemplateProperty, value);
        public static DataTemplateSelector GetItemTemplateSelector(BindableObject b) => (DataTemplateSelector)b.GetValue(ItemTemplateSelectorProperty);
        public static void SetItemTemplateSelector(BindableObject b, DataTemplateSelector value) => b.SetValue(ItemTemplateSelectorProperty, value);
        public static object GetEmptyView(BindableObject b) => b.GetValue(EmptyViewProperty);
        public static void SetEmptyView(BindableObject b, object value) => b.SetValue(EmptyViewProperty, value);

        static LayoutController Controller(BindableObject layout)
        {
            var controller = (LayoutController)layout.GetValue(ControllerProperty);
            if (controller == null) layout.SetValue(ControllerProperty, controller = new LayoutController(layout));
            return controller;
        }

        sealed class LayoutController
        {
            readonly BindableObject owner;
            IEnumerable source;

            public LayoutController(BindableObject owner) => this.owner = owner;

            public void SetSource(IEnumerable oldSource, IEnumerable newSource)
            {
                if (oldSource is INotifyCollectionChanged oldNotifier) oldNotifier.CollectionChanged -= OnCollectionChanged;
                source = newSource;
                if (newSource is INotifyCollectionChanged newNotifier) newNotifier.CollectionChanged += OnCollectionChanged;
                Rebuild();
            }

            void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e) => Rebuild();

            public void Rebuild()
            {
                if (!(owner is Layout<View> layout)) return;
                layout.Children.Clear();
                if (source == null) return;
                var template = (DataTemplate)GetItemTemplateSelector(owner) ?? GetItemTemplate(owner);
                var items = source.Cast<object>().ToList();
                foreach (var item in items) layout.Children.Add(ItemViewFactory.Create(item, template, layout));
                if (items.Count == 0 && GetEmptyView(owner) is object empty)
                    layout.Children.Add(empty as View ?? new Label { Text = empty.ToString() });
            }
        }
    }

    public abstract class Cell : Element
    {
        public static readonly BindableProperty IsEnabledProperty = BindableProperty.Create(nameof(IsEnabled), typeof(bool), typeof(Cell), true);
        public bool IsEnabled { get => (bool)GetValue(IsEnabledProperty); set => SetValue(IsEnabledProperty, value); }
    }

    [ContentProperty(nameof(View))]
    public class ViewCell : Cell
    {
        View view;
        public View View
        {
            get => view;
            set { RemoveLogicalChild(view); view = value; AddLogicalChild(view); }
        }
    }

    public enum SelectionMode { None, Single, Multiple }

    public class SelectionChangedEventArgs : EventArgs
    {
        public SelectionChangedEventArgs(IReadOnlyList<object> previousSelection, IReadOnlyList<object> currentSelection)
        {
            PreviousSelection = previousSelection;
            CurrentSelection = currentSelection;
        }
        public IReadOnlyList<object> PreviousSelection { get; }
        public IReadOnlyList<object> CurrentSelection { get; }
    }

    /// <summary>A list of items built from a template: its children are the item views (no virtualisation, no scrolling).</summary>
    public abstract class ItemsViewBase : View
    {
        public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(ItemsViewBase), null,
            propertyChanged: (b, o, n) => ((ItemsViewBase)b).SetSource(o as IEnumerable, n as IEnumerable));
        public static readonly BindableProperty ItemTemplateProperty = BindableProperty.Create(nameof(ItemTemplate), typeof(DataTemplate), typeof(ItemsViewBase), null,
            propertyChanged: (b, o, n) => ((ItemsViewBase)b).Rebuild());
        public static readonly BindableProperty SelectedItemProperty = BindableProperty.Create(nameof(SelectedItem), typeof(object), typeof(ItemsViewBase), null, BindingMode.TwoWay,
            propertyChanged: (b, o, n) => ((ItemsViewBase)b).OnSelectedItemChanged(o, n));

        readonly List<View> itemViews = new List<View>();

        public IEnumerable ItemsSource { get => (IEnumerable)GetValue(ItemsSourceProperty); set => SetValue(ItemsSourceProperty, value); }
        public DataTemplate ItemTemplate { get => (DataTemplate)GetValue(ItemTemplateProperty); set => SetValue(ItemTemplateProperty, value); }
        public object SelectedItem { get => GetValue(SelectedItemProperty); set => SetValue(SelectedItemProperty, value); }
        public IReadOnlyList<View> ItemViews => itemViews;

        void SetSource(IEnumerable oldSource, IEnumerable newSource)
        {
            if (oldSource is INotifyCollectionChanged o) o.CollectionChanged -= OnCollectionChanged;
            if (newSource is INotifyCollectionChanged n) n.CollectionChanged += OnCollectionChanged;
            Rebuild();
        }

        void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e) => Rebuild();

        void Rebuild()
        {
            foreach (var view in itemViews) RemoveLogicalChild(view);
            itemViews.Clear();
            if (ItemsSource == null) return;
            foreach (var item in ItemsSource)
            {
                var view = ItemViewFactory.Create(item, ItemTemplate, this);
                itemViews.Add(view);
                AddLogicalChild(view);
            }
        }

        protected virtual void OnSelectedItemChanged(object oldItem, object newItem) { }
    }

    public class CollectionView : ItemsViewBase
    {
        public static readonly BindableProperty SelectionModeProperty = BindableProperty.Create(nameof(SelectionMode), typeof(SelectionMode), typeof(CollectionView), SelectionMode.None);
        public static readonly BindableProperty EmptyViewProperty = BindableProperty.Create(nameof(EmptyView), typeof(object), typeof(CollectionView), null);

        public SelectionMode SelectionMode { get => (SelectionMode)GetValue(SelectionModeProperty); set => SetValue(SelectionModeProperty, value); }
        public object EmptyView { get => GetValue(EmptyViewProperty); set => SetValue(EmptyViewProperty, value); }
        public event EventHandler<SelectionChangedEventArgs> SelectionChanged;

        protected override void OnSelectedItemChanged(object oldItem, object newItem)
            => SelectionChanged?.Invoke(this, new SelectionChangedEventArgs(
                oldItem == null ? new object[0] : new[] { oldItem }, newItem == null ? new object[0] : new[] { newItem }));
    }

    public class ItemTappedEventArgs : EventArgs
    {
        public ItemTappedEventArgs(object group, object item, int itemIndex) { Group = group; Item = item; ItemIndex = itemIndex; }
        public object Group { get; }
        public object Item { get; }
        public int ItemIndex { get; }
    }

    public class SelectedItemChangedEventArgs : EventArgs
    {
        public SelectedItemChangedEventArgs(object selectedItem, int selectedItemIndex) { SelectedItem = selectedItem; SelectedItemIndex = selectedItemIndex; }
        public object SelectedItem { get; }
        public int SelectedItemIndex { get; }
    }

    public class ListView : ItemsViewBase
    {
        public static readonly BindableProperty HasUnevenRowsProperty = BindableProperty.Create(nameof(HasUnevenRows), typeof(bool), typeof(ListView), false);
        public static readonly BindableProperty RowHeightProperty = BindableProperty.Create(nameof(RowHeight), typeof(int), typeof(ListView), -1);

        public bool HasUnevenRows { get => (bool)GetValue(HasUnevenRowsProperty); set => SetValue(HasUnevenRowsProperty, value); }
        public int RowHeight { get => (int)GetValue(RowHeightProperty); set => SetValue(RowHeightProperty, value); }
        public event EventHandler<ItemTappedEventArgs> ItemTapped;
        public event EventHandler<SelectedItemChangedEventArgs> ItemSelected;

        /// <summary>What a tap on a row does: the item becomes the selection, then ItemTapped.</summary>
        public void SendItemTapped(object item)
        {
            if (!IsEnabledUpTheTree()) return;
            SelectedItem = item;
            ItemTapped?.Invoke(this, new ItemTappedEventArgs(null, item, ItemsSource?.Cast<object>().ToList().IndexOf(item) ?? -1));
        }

        protected override void OnSelectedItemChanged(object oldItem, object newItem)
            => ItemSelected?.Invoke(this, new SelectedItemChangedEventArgs(newItem, ItemsSource?.Cast<object>().ToList().IndexOf(newItem) ?? -1));
    }
}
