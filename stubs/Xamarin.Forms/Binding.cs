// Stand-in for Xamarin.Forms (written from how this code calls it, no renderer): bindings and the engine that runs them.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace Xamarin.Forms
{
    public enum BindingMode { Default, TwoWay, OneWay, OneWayToSource, OneTime }

    public interface IValueConverter
    {
        object Convert(object value, Type targetType, object parameter, CultureInfo culture);
        object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture);
    }

    public interface IMultiValueConverter
    {
        object Convert(object[] values, Type targetType, object parameter, CultureInfo culture);
        object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture);
    }

    public abstract class BindingBase
    {
        /// <summary>
        /// Mode and StringFormat can be changed at any time here. Xamarin.Forms throws
        /// InvalidOperationException once the binding has been applied.
        /// </summary>
        public BindingMode Mode { get; set; }
        public string StringFormat { get; set; }

        internal abstract BindingExpressionBase CreateExpression(BindableObject target, BindableProperty property);
    }

    public sealed class Binding : BindingBase
    {
        public const string SelfPath = ".";

        public Binding() { }

        public Binding(string path, BindingMode mode = BindingMode.Default, IValueConverter converter = null, object converterParameter = null,
            string stringFormat = null, object source = null)
        {
            // A null or blank path is accepted here and read as the self path. Xamarin.Forms
            // throws ArgumentNullException for a null path and ArgumentException for an empty or
            // whitespace one.
            Path = path;
            Mode = mode;
            Converter = converter;
            ConverterParameter = converterParameter;
            StringFormat = stringFormat;
            Source = source;
        }

        public string Path { get; set; } = SelfPath;
        public object Source { get; set; }
        public IValueConverter Converter { get; set; }
        public object ConverterParameter { get; set; }

        internal override BindingExpressionBase CreateExpression(BindableObject target, BindableProperty property)
            => new BindingExpression(this, target, property);

        public override string ToString() => $"{{Binding {Path}}}";
    }

    /// <summary>One binding applied to one target property.</summary>
    internal abstract class BindingExpressionBase
    {
        protected BindingExpressionBase(BindingBase binding, BindableObject target, BindableProperty property)
        {
            Binding = binding;
            Target = target;
            Property = property;
        }

        public BindingBase Binding { get; }
        protected BindableObject Target { get; }
        protected BindableProperty Property { get; }
        protected bool UpdatingTarget { get; private set; }

        public BindingMode Mode => Binding.Mode == BindingMode.Default ? Property.DefaultBindingMode : Binding.Mode;
        public bool KeepsOnLocalSet => Mode == BindingMode.TwoWay || Mode == BindingMode.OneWayToSource;

        public abstract void Apply(object context);
        public abstract void Unapply();
        /// <summary>The target property changed by other means than this binding: TwoWay/OneWayToSource write it back.</summary>
        public abstract void TargetChanged();

        /// <summary>Puts a source value (already through the converter) on the target, or clears it when it could not be read.</summary>
        protected void SetTarget(bool found, object value, bool format = true)
        {
            if (Target == null) return;
            if (!found || ReferenceEquals(value, BindableProperty.UnsetValue))
            {
                Set(null, clear: true);
                return;
            }
            if (value != null && format && Binding.StringFormat != null) value = string.Format(CultureInfo.CurrentCulture, Binding.StringFormat, value);
            Push(value);
        }

        void Push(object value)
        {
            if (TypeConversion.TryConvert(value, Property.ReturnType, out var converted)) Set(converted, clear: false);
        }

        void Set(object value, bool clear)
        {
            UpdatingTarget = true;
            try { Target.SetValueFromBinding(Property, value, clear); }
            finally { UpdatingTarget = false; }
        }
    }

    internal sealed class BindingExpression : BindingExpressionBase
    {
        readonly Binding binding;
        readonly string[] steps;
        readonly List<(INotifyPropertyChanged source, PropertyChangedEventHandler handler)> subscriptions = new List<(INotifyPropertyChanged, PropertyChangedEventHandler)>();
        readonly Action<bool, object> sink;
        object context;
        bool updatingSource, applied;

        public BindingExpression(Binding binding, BindableObject target, BindableProperty property, Action<bool, object> sink = null)
            : base(binding, target, property)
        {
            this.binding = binding;
            this.sink = sink;
            var path = (binding.Path ?? SelfPathText).Trim();
            steps = path == SelfPathText || path.Length == 0 ? new string[0]
                : path.Split('.').Select(s => s.Trim()).Where(s => s.Length > 0).ToArray();
        }

        const string SelfPathText = Xamarin.Forms.Binding.SelfPath;

        object SourceObject => binding.Source ?? context;

        public override void Apply(object newContext)
        {
            context = newContext;
            Unsubscribe();
            if (Mode == BindingMode.OneWayToSource) { applied = true; TargetChanged(); return; }
            if (Mode == BindingMode.OneTime && applied && binding.Source != null) return;
            applied = true;
            Refresh();
        }

        void Refresh()
        {
            Unsubscribe();
            bool subscribe = Mode != BindingMode.OneTime;
            var found = TryRead(SourceObject, steps.Length, subscribe, out var value);
            if (found && binding.Converter != null)
                value = binding.Converter.Convert(value, Property?.ReturnType ?? typeof(object), binding.ConverterParameter, CultureInfo.CurrentUICulture);
            if (sink != null) sink(found, value);
            else SetTarget(found, value);
        }

        /// <summary>Walks the first <paramref name="count"/> steps of the path from <paramref name="source"/>.</summary>
        bool TryRead(object source, int count, bool subscribe, out object value)
        {
            value = source;
            if (source == null) return false;
            for (int i = 0; i < count; i++)
            {
                if (subscribe) Subscribe(value, steps[i]);
                var property = FindProperty(value.GetType(), steps[i]);
                // An indexer step fails here, and paths are split only on '.', so a path such as
                // "Items[0]" reads nothing. Xamarin.Forms resolves indexers in binding paths.
                if (property == null || property.GetIndexParameters().Length > 0) return false;
                value = property.GetValue(value);
                if (value == null && i < count - 1) return false;
            }
            return true;
        }

        void Subscribe(object source, string name)
        {
            if (!(source is INotifyPropertyChanged notifier)) return;
            PropertyChangedEventHandler handler = (s, e) =>
            {
                if (updatingSource) return;
                if (string.IsNullOrEmpty(e.PropertyName) || e.PropertyName == name) Refresh();
            };
            notifier.PropertyChanged += handler;
            subscriptions.Add((notifier, handler));
        }

        void Unsubscribe()
        {
            foreach (var (source, handler) in subscriptions) source.PropertyChanged -= handler;
            subscriptions.Clear();
        }

        public override void Unapply()
        {
            Unsubscribe();
            context = null;
        }

        public override void TargetChanged()
        {
            if (UpdatingTarget || sink != null || Target == null) return;
            if (Mode != BindingMode.TwoWay && Mode != BindingMode.OneWayToSource) return;
            if (steps.Length == 0 || !TryRead(SourceObject, steps.Length - 1, false, out var owner) || owner == null) return;
            var property = FindProperty(owner.GetType(), steps[steps.Length - 1]);
            if (property == null || !property.CanWrite) return;
            var value = Target.GetValue(Property);
            if (binding.Converter != null)
                value = binding.Converter.ConvertBack(value, property.PropertyType, binding.ConverterParameter, CultureInfo.CurrentUICulture);
            if (!TypeConversion.TryConvert(value, property.PropertyType, out var converted)) return;
            updatingSource = true;
            try { property.SetValue(owner, converted); }
            finally { updatingSource = false; }
        }

        static readonly ConcurrentDictionary<(Type, string), PropertyInfo> Properties = new ConcurrentDictionary<(Type, string), PropertyInfo>();

        /// <summary>The most derived public instance property of that name (a property hidden with 'new' is skipped).</summary>
        internal static PropertyInfo FindProperty(Type type, string name)
            => Properties.GetOrAdd((type, name), key =>
            {
                for (var t = key.Item1; t != null; t = t.BaseType)
                {
                    var p = t.GetProperty(key.Item2, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                    if (p != null) return p;
                }
                return key.Item1.GetInterfaces().Select(i => i.GetProperty(key.Item2)).FirstOrDefault(p => p != null);
            });
    }
}
