// Stand-in for Xamarin.Forms (written from how this code calls it, no renderer): styles, setters and how they reach elements.
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms
{
    /// <summary>
    /// Unlike Xamarin.Forms' Style, this stub has no BasedOn, BaseResourceKey, Triggers, Behaviors
    /// or CanCascade, so one style never inherits another's setters.
    /// </summary>
    [ContentProperty(nameof(Setters))]
    public sealed class Style
    {
        public Style(Type targetType) => TargetType = targetType ?? throw new ArgumentNullException(nameof(targetType));

        public Type TargetType { get; }
        public IList<Setter> Setters { get; } = new List<Setter>();
        public bool ApplyToDerivedTypes { get; set; }
        public string Class { get; set; }

        internal bool AppliesTo(Type type) => TargetType == type || (ApplyToDerivedTypes && TargetType.IsAssignableFrom(type));

        public override string ToString() => $"Style {TargetType?.Name}{(Class != null ? " ." + Class : "")}";
    }

    /// <summary>
    /// Xamarin.Forms' Setter also has TargetName; this stub has none, so a setter always acts on
    /// the element it is applied to.
    /// </summary>
    [ContentProperty(nameof(Value))]
    public sealed class Setter
    {
        public BindableProperty Property { get; set; }
        /// <summary>The value; a <see cref="DynamicResource"/> keeps it tied to a resource key.</summary>
        public object Value { get; set; }

        internal void Apply(BindableObject target)
        {
            if (Property == null) return;
            switch (Value)
            {
                case DynamicResource dynamic:
                    target.SetDynamicResource(Property, dynamic.Key, fromStyle: true);
                    break;
                case BindingBase binding:
                    if (!ReferenceEquals(target.GetBinding(Property), binding)) target.SetBinding(Property, binding);
                    break;
                default:
                    target.ClearStyleDynamicResource(Property);
                    target.SetValueCore(Property, Value, BindableObject.Layer.Style);
                    break;
            }
        }

        internal void Unapply(BindableObject target)
        {
            target.ClearStyleDynamicResource(Property);
            if (Value is BindingBase) target.RemoveBinding(Property);
            target.ClearLayer(Property, BindableObject.Layer.Style);
        }
    }

    public partial class VisualElement
    {
        Dictionary<BindableProperty, Setter> appliedSetters = new Dictionary<BindableProperty, Setter>();

        /// <summary>The implicit style (when no explicit style stops it), then the class styles, then the explicit style:
        /// later ones win, and every style value gives way to a value set on the element itself.</summary>
        internal void ApplyStyles()
        {
            var styles = new List<Style>();
            var dictionaries = ResourcesUpTheTree().ToList();
            var style = Style;
            if (style == null)
            {
                var implicitStyle = FindImplicitStyle(dictionaries);
                if (implicitStyle != null) styles.Add(implicitStyle);
            }
            foreach (var name in StyleClass)
            {
                var classStyle = dictionaries.SelectMany(d => d.ClassStyles(name)).FirstOrDefault(s => s.AppliesTo(GetType()));
                if (classStyle != null) styles.Add(classStyle);
            }
            if (style != null) styles.Add(style);

            var setters = new Dictionary<BindableProperty, Setter>();
            foreach (var setter in styles.SelectMany(s => s.Setters))
                if (setter.Property != null) setters[setter.Property] = setter;

            foreach (var old in appliedSetters)
                if (!setters.ContainsKey(old.Key)) old.Value.Unapply(this);
            appliedSetters = setters;
            foreach (var setter in setters.Values) setter.Apply(this);
        }

        Style FindImplicitStyle(List<ResourceDictionary> dictionaries)
        {
            for (var type = GetType(); type != null && type != typeof(Element); type = type.BaseType)
                foreach (var dictionary in dictionaries)
                    if (dictionary.TryGetValue(type.FullName, out var value) && value is Style s && (type == GetType() || s.ApplyToDerivedTypes))
                        return s;
            return null;
        }
    }
}

namespace Xamarin.Forms.Internals
{
    /// <summary>A setter value that stands for a resource looked up on the element (XAML's {DynamicResource Key}).</summary>
    public sealed class DynamicResource
    {
        public DynamicResource(string key) => Key = key;
        public string Key { get; }
        public override string ToString() => $"{{DynamicResource {Key}}}";
    }
}
