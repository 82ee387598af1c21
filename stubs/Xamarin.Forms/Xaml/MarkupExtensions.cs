// Stand-in for Xamarin.Forms (written from how this code calls it, no renderer): XAML attributes, services and markup extensions.
using System;
using System.Linq;
using System.Reflection;
using System.Xml;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms.Xaml
{
    /// <summary>
    /// Xamarin.Forms also defines Skip (1 &lt;&lt; 0); this stub has only Compile.
    /// </summary>
    [Flags] public enum XamlCompilationOptions { Compile = 1 << 1 }

    // AllowMultiple: the pieces of one partial class (A.xaml.cs, A.Titulo.cs, ...) may each carry it; XAML is never compiled here.
    [AttributeUsage(AttributeTargets.Assembly | AttributeTargets.Module | AttributeTargets.Class, Inherited = false, AllowMultiple = true)]
    public sealed class XamlCompilationAttribute : Attribute
    {
        /// <summary>
        /// The options argument is dropped here; Xamarin.Forms keeps it in a XamlCompilationOptions
        /// property.
        /// </summary>
        public XamlCompilationAttribute(XamlCompilationOptions compilationOptions) { }
    }

    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public sealed class XamlFilePathAttribute : Attribute
    {
        public XamlFilePathAttribute(string filePath = "") { }
    }

    public class XamlParseException : Exception
    {
        public XamlParseException(string message) : base(message) { }
        public XamlParseException(string message, IXmlLineInfo xmlInfo, Exception innerException = null)
            : base(Format(message, xmlInfo), innerException) => XmlInfo = xmlInfo;

        public IXmlLineInfo XmlInfo { get; }

        static string Format(string message, IXmlLineInfo info)
            => info != null && info.HasLineInfo() ? $"Position {info.LineNumber}:{info.LinePosition}. {message}" : message;
    }

    public static class Extensions
    {
        /// <summary>Builds the XAML of <paramref name="callingType"/> (an embedded resource of its assembly) onto <paramref name="view"/>.</summary>
        public static TXaml LoadFromXaml<TXaml>(this TXaml view, Type callingType)
        {
            XamlLoader.Load(view, callingType);
            return view;
        }
    }

    public interface IMarkupExtension
    {
        object ProvideValue(IServiceProvider serviceProvider);
    }

    /// <summary>
    /// Xamarin.Forms declares a typed ProvideValue returning T on this interface; here it adds no
    /// member.
    /// </summary>
    public interface IMarkupExtension<out T> : IMarkupExtension
    {
    }

    /// <summary>
    /// Xamarin.Forms' resolver also has TryResolve; this stub offers only Resolve.
    /// </summary>
    public interface IXamlTypeResolver
    {
        Type Resolve(string qualifiedTypeName, IServiceProvider serviceProvider = null);
    }

    public interface IReferenceProvider
    {
        object FindByName(string name);
    }

    /// <summary>Finds a resource from where the XAML being read stands (its enclosing objects, then the application).</summary>
    internal interface IResourceLookup
    {
        bool TryFind(string key, out object value);
    }

    static class ServiceProviderExtensions
    {
        public static T Get<T>(this IServiceProvider provider) where T : class => provider?.GetService(typeof(T)) as T;
    }

    [ContentProperty(nameof(Key))]
    public sealed class StaticResourceExtension : IMarkupExtension
    {
        public string Key { get; set; }

        /// <summary>
        /// A null serviceProvider is not rejected here, unlike Xamarin.Forms, which throws
        /// ArgumentNullException; the lookup then goes straight to the application's resources.
        /// </summary>
        public object ProvideValue(IServiceProvider serviceProvider)
        {
            if (Key == null) throw new XamlParseException("you must specify a key in {StaticResource}");
            if (serviceProvider.Get<IResourceLookup>() is IResourceLookup lookup && lookup.TryFind(Key, out var value)) return value;
            if (Application.Current != null && Application.Current.Resources.TryGetValue(Key, out value)) return value;
            throw new XamlParseException($"StaticResource not found for key {Key}");
        }
    }

    [ContentProperty(nameof(Key))]
    public sealed class DynamicResourceExtension : IMarkupExtension<DynamicResource>
    {
        public string Key { get; set; }

        public DynamicResource ProvideValue(IServiceProvider serviceProvider)
            => Key != null ? new DynamicResource(Key) : throw new XamlParseException("DynamicResource markup require a Key");

        object IMarkupExtension.ProvideValue(IServiceProvider serviceProvider) => ProvideValue(serviceProvider);
    }

    /// <summary>
    /// Unlike Xamarin.Forms, this BindingExtension has no TargetNullValue, FallbackValue or
    /// UpdateSourceEventName properties.
    /// </summary>
    [ContentProperty(nameof(Path))]
    public sealed class BindingExtension : IMarkupExtension<BindingBase>
    {
        public string Path { get; set; } = Binding.SelfPath;
        public BindingMode Mode { get; set; } = BindingMode.Default;
        public IValueConverter Converter { get; set; }
        public object ConverterParameter { get; set; }
        public string StringFormat { get; set; }
        public object Source { get; set; }

        public BindingBase ProvideValue(IServiceProvider serviceProvider)
            => new Binding(Path, Mode, Converter, ConverterParameter, StringFormat, Source);

        object IMarkupExtension.ProvideValue(IServiceProvider serviceProvider) => ProvideValue(serviceProvider);
    }

    [ContentProperty(nameof(Name))]
    public sealed class ReferenceExtension : IMarkupExtension
    {
        public string Name { get; set; }

        public object ProvideValue(IServiceProvider serviceProvider)
        {
            var value = serviceProvider.Get<IReferenceProvider>()?.FindByName(Name);
            return value ?? throw new XamlParseException($"Can not find the object referenced by `{Name}`");
        }
    }

    /// <summary>{x:Static prefix:Type.Member}: a static property, field, constant or enum member (public or not).</summary>
    [ContentProperty(nameof(Member))]
    public sealed class StaticExtension : IMarkupExtension
    {
        public string Member { get; set; }

        public object ProvideValue(IServiceProvider serviceProvider)
        {
            int dot = Member?.LastIndexOf('.') ?? -1;
            if (dot < 0) throw new XamlParseException($"Syntax for x:Static is [Member=][prefix:]typeName.staticMemberName");
            var resolver = serviceProvider.Get<IXamlTypeResolver>() ?? throw new ArgumentException("No IXamlTypeResolver in IServiceProvider");
            var type = resolver.Resolve(Member.Substring(0, dot), serviceProvider);
            var name = Member.Substring(dot + 1);
            const BindingFlags flags = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.FlattenHierarchy;
            for (var t = type; t != null; t = t.BaseType)
            {
                var property = t.GetProperty(name, flags);
                if (property != null) return property.GetValue(null);
                var field = t.GetField(name, flags);
                if (field != null) return field.GetValue(null);
            }
            throw new XamlParseException($"No static member found for {Member}");
        }
    }

    [ContentProperty(nameof(TypeName))]
    public sealed class TypeExtension : IMarkupExtension<Type>
    {
        public string TypeName { get; set; }

        public Type ProvideValue(IServiceProvider serviceProvider)
        {
            if (string.IsNullOrEmpty(TypeName)) throw new InvalidOperationException("TypeName isn't set.");
            var resolver = serviceProvider.Get<IXamlTypeResolver>() ?? throw new ArgumentException("No IXamlTypeResolver in IServiceProvider");
            return resolver.Resolve(TypeName, serviceProvider);
        }

        object IMarkupExtension.ProvideValue(IServiceProvider serviceProvider) => ProvideValue(serviceProvider);
    }
}
