// Stand-in for Xamarin.Forms (written from how this code calls it, no renderer): keyed resources with merged dictionaries.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Xamarin.Forms
{
    /// <summary>
    /// Resources by key. Implicit styles are kept under their TargetType's full name; class styles under
    /// "Xamarin.Forms.StyleClass.&lt;Class&gt;" as a list. Lookups (indexer, TryGetValue) also search the merged
    /// dictionaries, the last merged first.
    /// </summary>
    public class ResourceDictionary : IEnumerable<KeyValuePair<string, object>>
    {
        internal const string StyleClassPrefix = "Xamarin.Forms.StyleClass.";

        readonly Dictionary<string, object> values = new Dictionary<string, object>();
        readonly ObservableCollection<ResourceDictionary> merged = new ObservableCollection<ResourceDictionary>();

        public ResourceDictionary()
        {
            merged.CollectionChanged += (s, e) =>
            {
                foreach (var old in e.OldItems?.OfType<ResourceDictionary>() ?? Enumerable.Empty<ResourceDictionary>()) old.ValuesChanged -= OnMergedChanged;
                foreach (var added in e.NewItems?.OfType<ResourceDictionary>() ?? Enumerable.Empty<ResourceDictionary>()) added.ValuesChanged += OnMergedChanged;
                OnValuesChanged();
            };
        }

        /// <summary>Raised when a value is added, replaced or removed, here or in a merged dictionary.</summary>
        public event EventHandler ValuesChanged;

        void OnMergedChanged(object sender, EventArgs e) => OnValuesChanged();
        void OnValuesChanged() => ValuesChanged?.Invoke(this, EventArgs.Empty);

        public ICollection<ResourceDictionary> MergedDictionaries => merged;

        /// <summary>The XAML file this dictionary was read from, as written in the Source attribute.</summary>
        public Uri Source { get; internal set; }

        public int Count => values.Count;

        /// <summary>
        /// This stub's indexer only reads, unlike Xamarin.Forms, where assigning through it adds or
        /// replaces a value.
        /// </summary>
        public object this[string index]
        {
            get
            {
                if (TryGetValue(index, out var value)) return value;
                throw new KeyNotFoundException($"The resource '{index}' is not present in the dictionary.");
            }
        }

        public void Add(string key, object value)
        {
            if (values.ContainsKey(key)) throw new ArgumentException($"A resource with the key '{key}' is already present in the ResourceDictionary.");
            values.Add(key, value);
            OnValuesChanged();
        }

        /// <summary>Adds a style without key: a class style when it has Class, an implicit style for its TargetType otherwise.</summary>
        public void Add(Style style)
        {
            if (style == null) throw new ArgumentNullException(nameof(style));
            if (!string.IsNullOrEmpty(style.Class))
            {
                var key = StyleClassPrefix + style.Class;
                if (!(values.TryGetValue(key, out var list) && list is List<Style> styles)) values[key] = styles = new List<Style>();
                styles.Add(style);
                OnValuesChanged();
                return;
            }
            if (style.TargetType == null) throw new ArgumentException("An implicit style needs a TargetType.", nameof(style));
            Add(style.TargetType.FullName, style);
        }

        public void Add(ResourceDictionary mergedResourceDictionary) => merged.Add(mergedResourceDictionary);

        /// <summary>Only this dictionary's own keys (not the merged ones), as in Xamarin.Forms.</summary>
        public bool ContainsKey(string key) => values.ContainsKey(key);

        public bool TryGetValue(string key, out object value)
        {
            if (key != null && values.TryGetValue(key, out value)) return true;
            foreach (var dictionary in merged.Reverse())
                if (dictionary.TryGetValue(key, out value)) return true;
            value = null;
            return false;
        }

        /// <summary>The class styles of that name, here and in the merged dictionaries (nearest first).</summary>
        internal IEnumerable<Style> ClassStyles(string name)
        {
            if (values.TryGetValue(StyleClassPrefix + name, out var list) && list is IEnumerable<Style> styles)
                foreach (var style in styles.Reverse()) yield return style;
            foreach (var dictionary in merged.Reverse())
                foreach (var style in dictionary.ClassStyles(name)) yield return style;
        }

        public IEnumerator<KeyValuePair<string, object>> GetEnumerator() => values.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
