// Stand-in for Xamarin.Forms (written from how this code calls it, no renderer): templates, item views and bindable layouts.
using System;
using System.Collections;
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
        public DataTemplate(Func<object> loadTemplate) : base(loadTemplate) { }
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

    internal static class ItemViewFactory
    {
        /// <summary>The view for one item: from the selector's or the template's content, or a label
        /// showing the item; its binding context is the item.</summary>
        public static View Create(object item, DataTemplate template, BindableObject container)
        {
            if (template is DataTemplateSelector selector) template = selector.SelectTemplate(item, container);
            var view = template?.CreateContent() as View;
            if (view == null) view = new Label { Text = item?.ToString() };
            view.BindingContext = item;
            return view;
        }
    }

    /// <summary>Fills a layout with one child per item of ItemsSource, built from ItemTemplate,
    /// and keeps it in step when the source is an INotifyCollectionChanged.</summary>
    public static class BindableLayout
    {
        /// <summary>
        /// This stub has no GetItemsSource or SetItemsSource accessors, nor the
        /// ItemTemplateSelector and EmptyView properties of Xamarin.Forms.
        /// </summary>
        public static readonly BindableProperty ItemsSourceProperty = BindableProperty.CreateAttached("ItemsSource", typeof(IEnumerable), typeof(BindableLayout), null,
            propertyChanged: (b, o, n) => Controller(b).SetSource(o as IEnumerable, n as IEnumerable));
        public static readonly BindableProperty ItemTemplateProperty = BindableProperty.CreateAttached("ItemTemplate", typeof(DataTemplate), typeof(BindableLayout), null,
            propertyChanged: (b, o, n) => Controller(b).Rebuild());
        static readonly BindableProperty ControllerProperty = BindableProperty.CreateAttached("Controller", typeof(LayoutController), typeof(BindableLayout), null);

        public static DataTemplate GetItemTemplate(BindableObject b) => (DataTemplate)b.GetValue(ItemTemplateProperty);
        public static void SetItemTemplate(BindableObject b, DataTemplate value) => b.SetValue(ItemTemplateProperty, value);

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

            /// <summary>
            /// Any change, even a single added item, clears and rebuilds every child, so existing
            /// item views are replaced, while Xamarin.Forms applies adds, removes and moves to the
            /// children one by one.
            /// </summary>
            void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e) => Rebuild();

            public void Rebuild()
            {
                if (!(owner is Layout<View> layout)) return;
                layout.Children.Clear();
                if (source == null) return;
                var template = GetItemTemplate(owner);
                foreach (var item in source.Cast<object>().ToList()) layout.Children.Add(ItemViewFactory.Create(item, template, layout));
            }
        }
    }
}
