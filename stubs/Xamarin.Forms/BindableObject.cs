// Stand-in for Xamarin.Forms (written from how this code calls it, no renderer): objects with bindable property values.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Xamarin.Forms
{
    /// <summary>
    /// Holds bindable property values in layers: a local value (set directly or by a binding) wins over a style value,
    /// which wins over the default. Bindings and dynamic resources are kept per property.
    /// </summary>
    public abstract class BindableObject : INotifyPropertyChanged
    {
        public static readonly BindableProperty BindingContextProperty =
            BindableProperty.Create(nameof(BindingContext), typeof(object), typeof(BindableObject));

        sealed class Slot
        {
            public object Local, Style, Default;
            public bool HasLocal, HasStyle, HasDefault;
            public BindingExpressionBase Binding;
            public string DynamicKey;
            public bool DynamicFromStyle;
        }

        readonly Dictionary<BindableProperty, Slot> slots = new Dictionary<BindableProperty, Slot>();
        object inheritedContext;

        public event PropertyChangedEventHandler PropertyChanged;

        public object BindingContext
        {
            get => GetValue(BindingContextProperty);
            set => SetValue(BindingContextProperty, value);
        }

        public object GetValue(BindableProperty property)
        {
            if (property == null) throw new ArgumentNullException(nameof(property));
            slots.TryGetValue(property, out var slot);
            if (slot != null && slot.HasLocal) return slot.Local;
            if (ReferenceEquals(property, BindingContextProperty)) return inheritedContext;
            if (slot != null && slot.HasStyle) return slot.Style;
            return DefaultOf(property, slot);
        }

        object DefaultOf(BindableProperty property, Slot slot)
        {
            if (property.DefaultValueCreator == null) return property.DefaultValue;
            slot = slot ?? GetSlot(property);
            if (!slot.HasDefault) { slot.Default = property.DefaultValueCreator(this); slot.HasDefault = true; }
            return slot.Default;
        }

        public void SetValue(BindableProperty property, object value)
        {
            if (property == null) throw new ArgumentNullException(nameof(property));
            if (property.IsReadOnly) throw new InvalidOperationException($"The BindableProperty \"{property.PropertyName}\" is readonly.");
            SetValueCore(property, value, Layer.Local);
        }

        public void SetValue(BindablePropertyKey propertyKey, object value)
            => SetValueCore((propertyKey ?? throw new ArgumentNullException(nameof(propertyKey))).BindableProperty, value, Layer.Local);

        internal enum Layer { Local, Binding, Style, DynamicLocal }

        internal void SetValueCore(BindableProperty property, object value, Layer layer)
        {
            value = property.Convert(value);
            if (property.ValidateValue != null && !property.ValidateValue(this, value))
                throw new ArgumentException($"Value is an invalid value for {property.PropertyName}", nameof(value));
            if (property.CoerceValue != null) value = property.CoerceValue(this, value);

            var slot = GetSlot(property);
            if (layer == Layer.Local)
            {
                if (!slot.DynamicFromStyle) slot.DynamicKey = null;
                if (slot.Binding != null && !slot.Binding.KeepsOnLocalSet) RemoveBinding(property);
            }
            var old = GetValue(property);
            if (layer == Layer.Style) { slot.Style = value; slot.HasStyle = true; }
            else { slot.Local = value; slot.HasLocal = true; }
            Changed(property, old, layer);
        }

        internal void ClearLayer(BindableProperty property, Layer layer)
        {
            if (!slots.TryGetValue(property, out var slot)) return;
            var old = GetValue(property);
            if (layer == Layer.Style) { slot.HasStyle = false; slot.Style = null; }
            else { slot.HasLocal = false; slot.Local = null; }
            Changed(property, old, layer);
        }

        void Changed(BindableProperty property, object old, Layer layer)
        {
            var value = GetValue(property);
            bool same = ReferenceEquals(property, BindingContextProperty) ? ReferenceEquals(old, value) : Equals(old, value);
            if (same) return;
            // Only the property's own PropertyChanging delegate runs. This stub has no
            // object-level PropertyChanging event or OnPropertyChanging, which Xamarin.Forms
            // raises before this delegate.
            property.PropertyChanging?.Invoke(this, old, value);
            if (ReferenceEquals(property, BindingContextProperty)) ContextChanged();
            OnPropertyChanged(property.PropertyName);
            property.PropertyChanged?.Invoke(this, old, value);
            if (layer != Layer.Binding && slots.TryGetValue(property, out var slot)) slot.Binding?.TargetChanged();
        }

        Slot GetSlot(BindableProperty property)
        {
            if (!slots.TryGetValue(property, out var slot)) slots[property] = slot = new Slot();
            return slot;
        }

        // ---- bindings ----

        public void SetBinding(BindableProperty targetProperty, BindingBase binding)
        {
            if (targetProperty == null) throw new ArgumentNullException(nameof(targetProperty));
            if (binding == null) throw new ArgumentNullException(nameof(binding));
            RemoveBinding(targetProperty);
            var expression = binding.CreateExpression(this, targetProperty);
            GetSlot(targetProperty).Binding = expression;
            expression.Apply(ContextFor(targetProperty));
        }

        public void RemoveBinding(BindableProperty property)
        {
            if (!slots.TryGetValue(property, out var slot) || slot.Binding == null) return;
            var expression = slot.Binding;
            slot.Binding = null;
            expression.Unapply();
        }

        /// <summary>The binding set on a property, if any.</summary>
        public BindingBase GetBinding(BindableProperty property)
            => slots.TryGetValue(property, out var slot) ? slot.Binding?.Binding : null;

        internal void SetValueFromBinding(BindableProperty property, object value, bool clear)
        {
            if (clear) ClearLayer(property, Layer.Binding);
            else SetValueCore(property, value, Layer.Binding);
        }

        object ContextFor(BindableProperty property) => ReferenceEquals(property, BindingContextProperty) ? inheritedContext : BindingContext;

        internal void SetInheritedContext(object value)
        {
            if (ReferenceEquals(inheritedContext, value)) return;
            slots.TryGetValue(BindingContextProperty, out var slot);
            if (slot?.Binding != null) { inheritedContext = value; slot.Binding.Apply(value); return; }
            if (slot != null && slot.HasLocal) { inheritedContext = value; return; }
            var old = inheritedContext;
            inheritedContext = value;
            Changed(BindingContextProperty, old, Layer.Binding);
        }

        void ContextChanged()
        {
            var context = BindingContext;
            foreach (var pair in slots.ToList())
                if (pair.Value.Binding != null && !ReferenceEquals(pair.Key, BindingContextProperty)) pair.Value.Binding.Apply(context);
            OnBindingContextChanged();
        }

        protected virtual void OnBindingContextChanged() { }

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
            => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));

        // ---- dynamic resources ----

        /// <summary>Keeps the property tied to a resource key: it takes the resource's value now and whenever resources change.</summary>
        public void SetDynamicResource(BindableProperty property, string key) => SetDynamicResource(property, key, false);

        internal void SetDynamicResource(BindableProperty property, string key, bool fromStyle)
        {
            var slot = GetSlot(property);
            slot.DynamicKey = key;
            slot.DynamicFromStyle = fromStyle;
            ApplyDynamicResource(property, slot);
        }

        internal void ClearStyleDynamicResource(BindableProperty property)
        {
            if (slots.TryGetValue(property, out var slot) && slot.DynamicFromStyle) { slot.DynamicKey = null; slot.DynamicFromStyle = false; }
        }

        /// <summary>Looks a resource up for this object (elements walk up their parents, then the application).</summary>
        internal virtual bool TryFindResource(string key, out object value)
        {
            value = null;
            return Application.Current != null && Application.Current.Resources.TryGetValue(key, out value);
        }

        internal void ApplyDynamicResources()
        {
            foreach (var pair in slots.ToList())
                if (pair.Value.DynamicKey != null) ApplyDynamicResource(pair.Key, pair.Value);
        }

        void ApplyDynamicResource(BindableProperty property, Slot slot)
        {
            if (!TryFindResource(slot.DynamicKey, out var value)) return;
            if (value is Style && !typeof(Style).IsAssignableFrom(property.ReturnType)) return;
            SetValueCore(property, value, slot.DynamicFromStyle ? Layer.Style : Layer.DynamicLocal);
        }
    }
}
