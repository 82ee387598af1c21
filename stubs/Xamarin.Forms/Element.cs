// Stand-in for Xamarin.Forms (written from how this code calls it, no renderer): the element tree, name scopes and resource lookup.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ContentPropertyAttribute : Attribute
    {
        public ContentPropertyAttribute(string name) => Name = name;
        public string Name { get; }
    }

    /// <summary>
    /// In this stub every element carries Resources, and resource lookup walks all ancestors. In
    /// Xamarin.Forms only VisualElement and Application have a Resources dictionary.
    /// </summary>
    public abstract class Element : BindableObject
    {
        readonly List<Element> logicalChildren = new List<Element>();
        readonly List<Element> attachedChildren = new List<Element>();
        Element parent;
        ResourceDictionary resources;

        public string StyleId { get; set; }

        public Element Parent
        {
            get => parent;
            set
            {
                if (ReferenceEquals(parent, value)) return;
                parent = value;
                if (parent != null) SetInheritedContext(parent.BindingContext);
                OnParentSet();
                OnPropertyChanged(nameof(Parent));
            }
        }

        /// <summary>The children in the tree (content, layout children, pages of a navigation stack).</summary>
        public IReadOnlyList<Element> LogicalChildren => logicalChildren;

        /// <summary>Logical children plus the elements that hang on this one without being children
        /// (gesture recognizers, formatted text): they all inherit the binding context.</summary>
        internal IEnumerable<Element> InheritingChildren => logicalChildren.Concat(attachedChildren);

        protected internal void AddLogicalChild(Element child, int index = -1)
        {
            if (child == null) return;
            if (index < 0 || index > logicalChildren.Count) logicalChildren.Add(child);
            else logicalChildren.Insert(index, child);
            OnChildAdded(child);
        }

        protected internal void RemoveLogicalChild(Element child)
        {
            if (child == null) return;
            int index = logicalChildren.IndexOf(child);
            if (index < 0) return;
            logicalChildren.RemoveAt(index);
            OnChildRemoved(child, index);
        }

        internal void Attach(Element child)
        {
            if (child == null || attachedChildren.Contains(child)) return;
            attachedChildren.Add(child);
            child.Parent = this;
        }

        internal void Detach(Element child)
        {
            if (child != null && attachedChildren.Remove(child) && ReferenceEquals(child.parent, this)) child.Parent = null;
        }

        protected virtual void OnChildAdded(Element child)
        {
            child.Parent = this;
        }

        protected virtual void OnChildRemoved(Element child, int oldLogicalIndex)
        {
            if (ReferenceEquals(child.parent, this)) child.Parent = null;
        }

        protected virtual void OnParentSet() => OnTreeChanged();

        protected override void OnBindingContextChanged()
        {
            var context = BindingContext;
            foreach (var child in InheritingChildren.ToList()) child.SetInheritedContext(context);
            base.OnBindingContextChanged();
        }

        /// <summary>The ancestors or their resources changed: dynamic resources and styles are looked up again, down the subtree.</summary>
        internal virtual void OnTreeChanged()
        {
            ApplyDynamicResources();
            foreach (var child in InheritingChildren.ToList()) child.OnTreeChanged();
        }

        /// <summary>The resources of this element (the application's, a page's, a view's); made on first read.</summary>
        public ResourceDictionary Resources
        {
            get
            {
                if (resources == null) Resources = new ResourceDictionary();
                return resources;
            }
            set
            {
                if (ReferenceEquals(resources, value)) return;
                if (resources != null) resources.ValuesChanged -= OnResourcesValuesChanged;
                resources = value;
                if (resources != null) resources.ValuesChanged += OnResourcesValuesChanged;
                OnTreeChanged();
            }
        }

        void OnResourcesValuesChanged(object sender, EventArgs e) => OnTreeChanged();

        /// <summary>The resources that this element itself holds, without making them (null when it has none).</summary>
        internal ResourceDictionary OwnResources => resources;

        internal override bool TryFindResource(string key, out object value)
        {
            for (var e = this; e != null; e = e.parent)
            {
                var resources = e.OwnResources;
                if (resources != null && resources.TryGetValue(key, out value)) return true;
            }
            return base.TryFindResource(key, out value);
        }

        /// <summary>Resource dictionaries from this element up to the application, nearest first.</summary>
        internal IEnumerable<ResourceDictionary> ResourcesUpTheTree()
        {
            for (var e = this; e != null; e = e.parent)
                if (e.OwnResources != null) yield return e.OwnResources;
            var app = Application.Current;
            if (app != null && !Ancestors().Contains(app)) yield return app.Resources;
        }

        IEnumerable<Element> Ancestors()
        {
            for (var e = this; e != null; e = e.parent) yield return e;
        }

        public object FindByName(string name)
        {
            for (var e = this; e != null; e = e.parent)
            {
                var scope = NameScope.GetNameScope(e);
                if (scope != null) return scope.FindByName(name);
            }
            return null;
        }

        /// <summary>This element and everything below it, depth first.</summary>
        public IEnumerable<Element> Descendants()
        {
            foreach (var child in logicalChildren.ToList())
            {
                yield return child;
                foreach (var d in child.Descendants()) yield return d;
            }
        }
    }

    public static class NameScopeExtensions
    {
        public static T FindByName<T>(this Element element, string name) => (T)element.FindByName(name);
    }
}

namespace Xamarin.Forms.Internals
{
    public interface INameScope
    {
        object FindByName(string name);
        void RegisterName(string name, object scopedElement);
    }

    public class NameScope : INameScope
    {
        public static readonly BindableProperty NameScopeProperty =
            BindableProperty.CreateAttached("NameScope", typeof(INameScope), typeof(NameScope), null);

        readonly Dictionary<string, object> names = new Dictionary<string, object>();

        /// <summary>The scope around this one (a template's scope sits in the scope of the file that holds it).</summary>
        internal INameScope Outer { get; set; }

        public object FindByName(string name) => names.TryGetValue(name, out var value) ? value : null;

        public void RegisterName(string name, object scopedElement)
        {
            if (names.ContainsKey(name)) throw new ArgumentException($"An element with the name \"{name}\" already exists in this NameScope", nameof(name));
            names[name] = scopedElement;
        }

        public static INameScope GetNameScope(BindableObject bindable) => (INameScope)bindable.GetValue(NameScopeProperty);
        public static void SetNameScope(BindableObject bindable, INameScope value)
        {
            if (bindable.GetValue(NameScopeProperty) == null) bindable.SetValue(NameScopeProperty, value);
        }
    }
}
