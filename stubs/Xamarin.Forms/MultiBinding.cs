// Stand-in for Xamarin.Forms (written from how this code calls it, no renderer): one target fed by several bindings.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Xamarin.Forms
{
    [ContentProperty(nameof(Bindings))]
    public sealed class MultiBinding : BindingBase
    {
        public IList<BindingBase> Bindings { get; set; } = new List<BindingBase>();
        public IMultiValueConverter Converter { get; set; }

        internal override BindingExpressionBase CreateExpression(BindableObject target, BindableProperty property)
            => new MultiBindingExpression(this, target, property);
    }

    internal sealed class MultiBindingExpression : BindingExpressionBase
    {
        readonly MultiBinding multi;
        readonly List<BindingExpression> children = new List<BindingExpression>();
        readonly object[] values;
        bool applying;

        public MultiBindingExpression(MultiBinding multi, BindableObject target, BindableProperty property) : base(multi, target, property)
        {
            this.multi = multi;
            var bindings = multi.Bindings.OfType<Binding>().ToList();
            values = new object[bindings.Count];
            for (int i = 0; i < bindings.Count; i++)
            {
                int index = i;
                children.Add(new BindingExpression(bindings[i], null, property, (found, value) =>
                {
                    values[index] = found ? value : BindableProperty.UnsetValue;
                    if (!applying) Update();
                }));
            }
        }

        public override void Apply(object context)
        {
            applying = true;
            try { foreach (var child in children) child.Apply(context); }
            finally { applying = false; }
            Update();
        }

        void Update()
        {
            object value;
            bool formatted = false;
            // The converter always gets a null parameter here, while Xamarin.Forms passes the
            // binding's ConverterParameter.
            if (multi.Converter != null) // a source not reached yet reaches the converter as null, as in Xamarin.Forms
                value = multi.Converter.Convert(values.Select(v => ReferenceEquals(v, BindableProperty.UnsetValue) ? null : v).ToArray(), Property.ReturnType, null, CultureInfo.CurrentUICulture);
            else if (values.Any(v => ReferenceEquals(v, BindableProperty.UnsetValue)))
                value = BindableProperty.UnsetValue;
            else if (multi.StringFormat != null)
            {
                value = string.Format(CultureInfo.CurrentCulture, multi.StringFormat, values);
                formatted = true;
            }
            else
                value = values.FirstOrDefault();
            SetTarget(true, value, format: !formatted);
        }

        public override void Unapply()
        {
            foreach (var child in children) child.Unapply();
        }

        /// <summary>
        /// Changes to the target are never sent back to the sources here, while Xamarin.Forms calls
        /// the converter's ConvertBack for two-way multi bindings.
        /// </summary>
        public override void TargetChanged() { }
    }
}
