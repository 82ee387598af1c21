// Stand-in for Xamarin.Forms (written from how this code calls it, no renderer): string forms and value conversion.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace Xamarin.Forms
{
    /// <summary>
    /// This stub's TypeConverter has only ConvertFromInvariantString, which throws
    /// NotSupportedException unless overridden; Xamarin.Forms' TypeConverter also has
    /// CanConvertFrom and ConvertFrom.
    /// </summary>
    public abstract class TypeConverter
    {
        public virtual object ConvertFromInvariantString(string value) => throw new NotSupportedException();
    }

    /// <summary>How values reach a property's type: strings through the type's string form, numbers and enums by
    /// change of type, and user-defined implicit conversions.</summary>
    internal static class TypeConversion
    {
        static readonly Dictionary<Type, Func<string, object>> Parsers = new Dictionary<Type, Func<string, object>>
        {
            [typeof(Color)] = s => Color.Parse(s),
            [typeof(Thickness)] = s => Thickness.Parse(s),
            [typeof(LayoutOptions)] = s => LayoutOptions.Parse(s),
            [typeof(GridLength)] = s => GridLength.Parse(s),
            [typeof(ImageSource)] = s => string.IsNullOrWhiteSpace(s) ? null : ImageSource.FromFile(s.Trim()),
            [typeof(IList<string>)] = s => s.Split(new[] { ',', ' ', '\t', '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries).ToList(),
        };

        /// <summary>Reads a string (from XAML or a setter) as a value of <paramref name="type"/>.</summary>
        public static object FromString(string value, Type type)
        {
            if (type == typeof(string) || type == typeof(object)) return value;
            var underlying = Nullable.GetUnderlyingType(type);
            if (underlying != null)
            {
                if (string.IsNullOrWhiteSpace(value) || value.Trim() == "null") return null;
                type = underlying;
            }
            var text = value.Trim();
            if (type.IsEnum)
            {
                var prefix = type.Name + ".";
                var names = string.Join(",", text.Split(',', '|').Select(p => p.Trim()).Select(p => p.StartsWith(prefix) ? p.Substring(prefix.Length) : p));
                return Enum.Parse(type, names, true);
            }
            if (type == typeof(bool)) return bool.Parse(text);
            if (type == typeof(char)) return text.Length == 0 ? '\0' : value[0];
            if (type.IsPrimitive || type == typeof(decimal))
                return Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
            if (Parsers.TryGetValue(type, out var parse)) return parse(value);

            var attribute = type.GetCustomAttribute<TypeConverterAttribute>();
            if (attribute != null)
            {
                var converter = Activator.CreateInstance(Type.GetType(attribute.ConverterTypeName, true));
                if (converter is TypeConverter forms) return forms.ConvertFromInvariantString(value);
                if (converter is System.ComponentModel.TypeConverter system) return system.ConvertFromInvariantString(value);
            }
            var implicitOperator = FindImplicit(typeof(string), type);
            if (implicitOperator != null) return implicitOperator.Invoke(null, new object[] { value });
            throw new FormatException($"Cannot convert \"{value}\" into {type}");
        }

        /// <summary>Converts or throws (used when a value is set on a bindable property).</summary>
        public static object ConvertTo(object value, Type type, BindableProperty property)
        {
            if (TryConvert(value, type, out var result)) return result;
            throw new ArgumentException($"Value of type {value?.GetType().ToString() ?? "null"} is an invalid value for {property?.PropertyName ?? type.Name}");
        }

        public static bool TryConvert(object value, Type type, out object result)
        {
            result = value;
            if (value == null) return !type.IsValueType || Nullable.GetUnderlyingType(type) != null;
            if (type.IsInstanceOfType(value)) return true;
            try
            {
                if (value is string text)
                {
                    result = FromString(text, type);
                    return true;
                }
                if (type == typeof(string))
                {
                    result = value is IFormattable f ? f.ToString(null, CultureInfo.InvariantCulture) : value.ToString();
                    return true;
                }
                var target = Nullable.GetUnderlyingType(type) ?? type;
                var implicitOperator = FindImplicit(value.GetType(), target);
                if (implicitOperator != null) { result = implicitOperator.Invoke(null, new[] { value }); return true; }
                if (target.IsEnum && value is IConvertible) { result = Enum.ToObject(target, value); return true; }
                if ((target.IsPrimitive || target == typeof(decimal)) && value is IConvertible)
                {
                    result = Convert.ChangeType(value, target, CultureInfo.InvariantCulture);
                    return true;
                }
                if (value is IConvertible && FindImplicit(typeof(double), target) is MethodInfo viaDouble && IsNumber(value))
                {
                    result = viaDouble.Invoke(null, new object[] { Convert.ToDouble(value, CultureInfo.InvariantCulture) });
                    return true;
                }
            }
            catch (Exception e) when (e is FormatException || e is InvalidCastException || e is OverflowException || e is ArgumentException)
            {
            }
            result = null;
            return false;
        }

        static bool IsNumber(object value) => value is int || value is long || value is float || value is double || value is decimal || value is short || value is byte;

        static MethodInfo FindImplicit(Type from, Type to)
        {
            foreach (var owner in new[] { to, from })
                foreach (var method in owner.GetMethods(BindingFlags.Public | BindingFlags.Static))
                {
                    if (method.Name != "op_Implicit" || method.ReturnType != to) continue;
                    var parameters = method.GetParameters();
                    if (parameters.Length == 1 && parameters[0].ParameterType.IsAssignableFrom(from)) return method;
                }
            return null;
        }
    }
}
