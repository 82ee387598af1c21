// Stand-in for Xamarin.Forms (written from how this code calls it, no renderer): builds an object tree from XAML at run time.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Xml;
using System.Xml.Linq;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms.Xaml
{
    /// <summary>
    /// Reads a XAML file onto an existing root object. Every object element is created first and its x:Name registered
    /// (so {x:Reference} can name what comes later), then properties are set in document order. Template content is
    /// kept as XML and built afresh by each CreateContent().
    /// </summary>
    public static class XamlLoader
    {
        /// <summary>Loads the embedded XAML whose x:Class is <paramref name="callingType"/> onto <paramref name="root"/>;
        /// returns the name scope of the file (what generated InitializeComponent() reads its x:Name fields from).</summary>
        public static INameScope Load(object root, Type callingType)
        {
            if (root == null) throw new ArgumentNullException(nameof(root));
            var className = callingType.FullName;
            var text = XamlFiles.Of(callingType.Assembly).TextOf(className)
                ?? throw new XamlParseException($"No embedded XAML resource with x:Class=\"{className}\" in {callingType.Assembly.GetName().Name}");
            return LoadText(root, text, callingType, className);
        }

        internal static INameScope LoadText(object root, string xaml, Type callingType, string className = null)
        {
            XDocument document;
            try { document = XDocument.Parse(xaml, LoadOptions.SetLineInfo | LoadOptions.PreserveWhitespace); }
            catch (XmlException e) { throw new XamlParseException($"{className}: {e.Message}", null, e); }
            var builder = new XamlBuilder(root, callingType, className ?? document.Root.Attribute(XName.Get("Class", XamlFiles.XamlNamespace2009))?.Value,
                new NameScope(), new List<object>());
            builder.BuildRoot(document.Root);
            return builder.Scope;
        }
    }

    internal sealed class XamlBuilder
    {
        const string FormsNamespace = "http://xamarin.com/schemas/2014/forms";

        static readonly Dictionary<string, Type> XTypes = new Dictionary<string, Type>
        {
            ["Static"] = typeof(StaticExtension), ["Reference"] = typeof(ReferenceExtension), ["Type"] = typeof(TypeExtension),
        };

        readonly object rootObject;
        readonly Type callingType;
        readonly string className;
        readonly List<object> parents;
        readonly Dictionary<XElement, object> instances = new Dictionary<XElement, object>();
        readonly HashSet<XAttribute> consumed = new HashSet<XAttribute>();

        public XamlBuilder(object rootObject, Type callingType, string className, NameScope scope, List<object> parents)
        {
            this.rootObject = rootObject;
            this.callingType = callingType;
            this.className = className;
            this.parents = parents;
            Scope = scope;
        }

        public NameScope Scope { get; }

        public void BuildRoot(XElement root)
        {
            instances[root] = rootObject;
            if (rootObject is BindableObject bindable) NameScope.SetNameScope(bindable, Scope);
            Register(root, rootObject);
            CreateChildren(root);
            Fill(root, rootObject);
        }

        /// <summary>Builds one element (and what it holds) that stands alone: template content.</summary>
        public object BuildDetached(XElement element)
        {
            var instance = Create(element);
            CreateChildren(element);
            if (instance is BindableObject bindable) NameScope.SetNameScope(bindable, Scope);
            return ValueOf(element);
        }

        // ---- phase 1: create the objects and register their names ----

        void CreateChildren(XElement element)
        {
            bool isTemplate = instances.TryGetValue(element, out var owner) && owner is ElementTemplate;
            foreach (var child in element.Elements())
            {
                if (IsPropertyElement(child)) { CreateChildren(child); continue; }
                if (isTemplate) continue;
                if (!instances.ContainsKey(child)) Create(child);
                CreateChildren(child);
            }
        }

        object Create(XElement element)
        {
            object instance;
            try { instance = Instantiate(element); }
            catch (XamlParseException) { throw; }
            catch (Exception e) { throw Error($"Cannot create {element.Name.LocalName}: {Inner(e).Message}", element, e); }
            instances[element] = instance;
            Register(element, instance);
            return instance;
        }

        void Register(XElement element, object instance)
        {
            var name = XAttr(element, "Name")?.Value;
            if (name == null) return;
            try { Scope.RegisterName(name, instance); }
            catch (ArgumentException e) { throw Error(e.Message, element); }
            if (instance is Element named && named.StyleId == null) named.StyleId = name;
        }

        object Instantiate(XElement element)
        {
            var type = ResolveElementType(element);
            if (typeof(ResourceDictionary).IsAssignableFrom(type) && element.Attribute("Source") is XAttribute source)
            {
                consumed.Add(source);
                return LoadSource(source.Value, element);
            }

            var text = TextContent(element);
            if (!element.HasElements && text != null && ContentPropertyOf(type) == null && !IsCollection(type) && !typeof(IMarkupExtension).IsAssignableFrom(type))
                return type == typeof(string) ? text : ConvertText(text.Trim(), type, null, element);
            if (type == typeof(string)) return "";

            if (type.IsValueType || type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null)
                return Activator.CreateInstance(type, true);

            // no parameterless constructor: one whose parameters are named by attributes (Style(Type targetType) ← TargetType)
            foreach (var ctor in type.GetConstructors().OrderByDescending(c => c.GetParameters().Length))
            {
                // Constructor arguments come only from plain attributes whose names match the
                // parameter names, ignoring case. The longest constructor that can be fully
                // matched wins. x:Arguments and x:FactoryMethod are never read by this stub,
                // unlike Xamarin.Forms, which uses them to pick a constructor or factory method.
                var parameters = ctor.GetParameters();
                var attributes = parameters.Select(p => element.Attributes().FirstOrDefault(a => !a.IsNamespaceDeclaration && a.Name.Namespace == XNamespace.None
                    && string.Equals(a.Name.LocalName, p.Name, StringComparison.OrdinalIgnoreCase))).ToList();
                if (attributes.Any(a => a == null)) continue;
                var values = parameters.Select((p, i) => ConvertText(attributes[i].Value, p.ParameterType, null, element)).ToArray();
                consumed.UnionWith(attributes);
                return ctor.Invoke(values);
            }
            throw Error($"{type.FullName} has no parameterless constructor", element);
        }

        /// <summary>&lt;ResourceDictionary Source="../X.xaml"/&gt;: the path is read against this file's original folder, and the
        /// dictionary is an instance of the x:Class that stood there (its constructor loads its own XAML).</summary>
        object LoadSource(string source, XElement element)
        {
            var files = XamlFiles.Of(callingType.Assembly);
            var target = files.ClassAt(source, className)
                ?? throw Error($"ResourceDictionary Source \"{source}\" names no XAML of {callingType.Assembly.GetName().Name} (read from {files.PathOf(className ?? "")})", element);
            var type = callingType.Assembly.GetType(target);
            ResourceDictionary dictionary;
            if (type != null) dictionary = (ResourceDictionary)Activator.CreateInstance(type, true);
            else
            {
                dictionary = new ResourceDictionary();
                XamlLoader.LoadText(dictionary, files.TextOf(target), callingType, target);
            }
            dictionary.Source = new Uri(source, UriKind.RelativeOrAbsolute);
            return dictionary;
        }

        // ---- phase 2: set properties and content ----

        void Fill(XElement element, object instance)
        {
            parents.Add(instance);
            try
            {
                foreach (var attribute in element.Attributes())
                {
                    if (attribute.IsNamespaceDeclaration || consumed.Contains(attribute) || IsX(attribute.Name.Namespace)) continue;
                    SetAttribute(element, instance, attribute);
                }
                foreach (var child in element.Elements())
                {
                    if (IsPropertyElement(child)) SetPropertyElement(instance, child);
                    else if (!(instance is ElementTemplate)) AddContent(element, instance, child);
                }
                if (instance is ElementTemplate template) SetTemplate(element, template);
                var text = TextContent(element);
                if (text != null && !element.HasElements && ContentPropertyOf(instance.GetType()) is string contentName)
                    Assign(instance, FindMember(instance.GetType(), contentName, element), text, element);
            }
            finally { parents.RemoveAt(parents.Count - 1); }
            if (instance is Setter setter && setter.Value is string value && setter.Property != null)
                setter.Value = ConvertText(value, setter.Property.ReturnType, ClrPropertyOf(StyleTarget(), setter.Property.PropertyName), element);
        }

        void SetTemplate(XElement element, ElementTemplate template)
        {
            var content = element.Elements().Where(e => !IsPropertyElement(e)).ToList();
            if (content.Count > 1) throw Error("A template holds one element", element);
            if (content.Count == 0) return;
            var outer = Scope;
            var captured = Parents();
            template.LoadTemplate = () =>
                new XamlBuilder(rootObject, callingType, className, new NameScope { Outer = outer }, new List<object>(captured)).BuildDetached(content[0]);
        }

        void SetAttribute(XElement element, object instance, XAttribute attribute)
        {
            var local = attribute.Name.LocalName;
            Member member;
            int dot = local.IndexOf('.');
            if (dot > 0)
            {
                var ns = attribute.Name.Namespace == XNamespace.None ? element.GetDefaultNamespace() : attribute.Name.Namespace;
                var owner = ResolveType(ns.NamespaceName, local.Substring(0, dot), element);
                member = FindMember(owner, local.Substring(dot + 1), element, attached: !owner.IsInstanceOfType(instance));
            }
            else member = FindMember(instance.GetType(), local, element);

            if (member.Event != null)
            {
                HookEvent(instance, member.Event, attribute.Value, element);
                return;
            }
            var value = MarkupParser.IsMarkup(attribute.Value)
                ? Evaluate(ParseMarkup(attribute.Value, element), element)
                : MarkupParser.Literal(attribute.Value);
            Assign(instance, member, value, element);
        }

        void SetPropertyElement(object instance, XElement propertyElement)
        {
            var local = propertyElement.Name.LocalName;
            int dot = local.IndexOf('.');
            // as Xamarin.Forms does: named like the element it is in (e.g. a generic root's "Base.Resources"), it is that element's own property
            var parent = propertyElement.Parent;
            var owner = parent != null && parent.Name == propertyElement.Name.Namespace + local.Substring(0, dot) ? instance.GetType()
                : ResolveType(propertyElement.Name.NamespaceName, local.Substring(0, dot), propertyElement);
            var member = FindMember(owner.IsInstanceOfType(instance) ? instance.GetType() : owner, local.Substring(dot + 1), propertyElement,
                attached: !owner.IsInstanceOfType(instance));
            var children = propertyElement.Elements().ToList();
            if (children.Count == 0)
            {
                var text = TextContent(propertyElement);
                if (text != null) Assign(instance, member, text, propertyElement);
                return;
            }
            parents.Add(instance);
            try { AssignElements(instance, member, children); }
            finally { parents.RemoveAt(parents.Count - 1); }
        }

        void AddContent(XElement element, object instance, XElement child)
        {
            if (instance is ResourceDictionary dictionary) { AddToDictionary(dictionary, child); return; }
            var contentName = ContentPropertyOf(instance.GetType());
            if (contentName != null) { AssignElements(instance, FindMember(instance.GetType(), contentName, element), new List<XElement> { child }); return; }
            if (IsCollection(instance.GetType())) { AddToCollection(instance, child, ValueOf(child)); return; }
            throw Error($"{instance.GetType().Name} has no content property for <{child.Name.LocalName}>", child);
        }

        /// <summary>Elements given to a property: added one by one when the property holds a collection that they are not,
        /// assigned otherwise.</summary>
        void AssignElements(object instance, Member member, List<XElement> children)
        {
            foreach (var child in children)
            {
                var value = ValueOf(child);
                bool assignable = value == null || member.Type.IsInstanceOfType(value) || member.Bindable != null && (value is BindingBase || value is DynamicResource);
                // several elements (e.g. a keyed resource and a <ResourceDictionary/>) all go into the collection the property holds
                var current = assignable && member.CanSet && children.Count == 1 || !member.CanGet ? null : member.Get(instance);
                if (current != null && IsCollection(current.GetType())) AddToCollection(current, child, value);
                else Assign(instance, member, value, child);
            }
        }

        void AddToCollection(object collection, XElement child, object value)
        {
            if (collection is ResourceDictionary dictionary) { AddValueToDictionary(dictionary, child, value); return; }
            if (collection is IList list) { list.Add(value); return; }
            var add = collection.GetType().GetInterfaces().Where(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(ICollection<>))
                .Select(i => (Interface: i, Method: i.GetMethod("Add"))).FirstOrDefault();
            if (add.Method == null) throw Error($"Cannot add <{child.Name.LocalName}> to {collection.GetType().Name}", child);
            var itemType = add.Interface.GetGenericArguments()[0];
            if (!TypeConversion.TryConvert(value, itemType, out var converted))
                throw Error($"Cannot add a {value?.GetType().Name} to a collection of {itemType.Name}", child);
            add.Method.Invoke(collection, new[] { converted });
        }

        void AddToDictionary(ResourceDictionary dictionary, XElement child) => AddValueToDictionary(dictionary, child, ValueOf(child));

        void AddValueToDictionary(ResourceDictionary dictionary, XElement child, object value)
        {
            var key = XAttr(child, "Key")?.Value;
            try
            {
                if (key != null) dictionary.Add(key, value);
                else if (value is Style style) dictionary.Add(style);
                else if (value is ResourceDictionary merged) dictionary.MergedDictionaries.Add(merged);
                else throw Error($"Resources need an x:Key (<{child.Name.LocalName}>)", child);
            }
            catch (ArgumentException e) { throw Error(e.Message, child, e); }
        }

        /// <summary>The value an object element stands for: its instance filled in, or what its markup extension provides.</summary>
        object ValueOf(XElement element)
        {
            if (!instances.TryGetValue(element, out var instance))
            {
                instance = Create(element);
                CreateChildren(element);
            }
            Fill(element, instance);
            if (instance is IMarkupExtension extension)
                return ProvideValue(extension, element);
            return instance;
        }

        // ---- assigning values ----

        void Assign(object instance, Member member, object value, XElement element)
        {
            try
            {
                if (value is string text && !(member.Type == typeof(object) || member.Type == typeof(string)))
                    value = ConvertText(text, member.Type, member.Clr, element);
                switch (value)
                {
                    case BindingBase binding when member.Bindable != null && !typeof(BindingBase).IsAssignableFrom(member.Type):
                        ((BindableObject)instance).SetBinding(member.Bindable, binding);
                        return;
                    case DynamicResource dynamic when member.Bindable != null:
                        ((BindableObject)instance).SetDynamicResource(member.Bindable, dynamic.Key);
                        return;
                    case DynamicResource dynamic when member.Bindable == null && member.Type != typeof(object):
                        value = Lookup(dynamic.Key, out var found) ? found : throw Error($"DynamicResource {dynamic.Key} on a property that is not bindable", element);
                        break;
                    case BindingBase _ when member.Bindable == null && !typeof(BindingBase).IsAssignableFrom(member.Type) && member.Type != typeof(object):
                        throw Error($"Cannot bind \"{member.Name}\": it is not a BindableProperty", element);
                }
                member.Set(instance, value);
            }
            catch (XamlParseException) { throw; }
            catch (Exception e)
            {
                throw Error($"Cannot assign property \"{member.Name}\" of {instance.GetType().Name}: {Inner(e).Message}", element, e);
            }
        }

        object ConvertText(string text, Type type, PropertyInfo clr, XElement element)
        {
            try
            {
                if (type == typeof(Type)) return ResolveTypeName(text.Trim(), element);
                if (type == typeof(BindableProperty)) return ResolveBindableProperty(text.Trim(), element);
                var attribute = clr?.GetCustomAttribute<TypeConverterAttribute>();
                if (attribute != null)
                {
                    var converter = Activator.CreateInstance(Type.GetType(attribute.ConverterTypeName, true));
                    if (converter is TypeConverter forms) return forms.ConvertFromInvariantString(text);
                    if (converter is System.ComponentModel.TypeConverter system) return system.ConvertFromInvariantString(text);
                }
                return TypeConversion.FromString(text, type);
            }
            catch (XamlParseException) { throw; }
            catch (Exception e) { throw Error($"Cannot convert \"{text}\" into {type.Name}: {Inner(e).Message}", element, e); }
        }

        void HookEvent(object instance, EventInfo eventInfo, string methodName, XElement element)
        {
            MethodInfo method = null;
            for (var t = rootObject.GetType(); t != null && method == null; t = t.BaseType)
                method = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(m => m.Name == methodName && m.GetParameters().Length == 2);
            if (method == null)
                throw Error($"No method {methodName} with correct signature found on type {rootObject.GetType().FullName} (for event {eventInfo.Name})", element);
            try { eventInfo.AddEventHandler(instance, Delegate.CreateDelegate(eventInfo.EventHandlerType, rootObject, method)); }
            catch (ArgumentException e) { throw Error($"Method {methodName} does not fit event {eventInfo.Name}: {e.Message}", element, e); }
        }

        // ---- members ----

        internal sealed class Member
        {
            public string Name;
            public Type Type;
            public BindableProperty Bindable;
            public PropertyInfo Clr;
            public MethodInfo AttachedGetter, AttachedSetter;
            public EventInfo Event;

            public bool CanGet => Bindable != null || Clr?.GetGetMethod() != null || AttachedGetter != null;
            public bool CanSet => Bindable != null && !Bindable.IsReadOnly || Clr?.GetSetMethod() != null || AttachedSetter != null;

            public object Get(object target)
            {
                if (Bindable != null && target is BindableObject b) return b.GetValue(Bindable);
                if (Clr != null) return Clr.GetValue(target);
                return AttachedGetter?.Invoke(null, new[] { target });
            }

            public void Set(object target, object value)
            {
                if (Bindable != null && target is BindableObject b)
                {
                    if (Bindable.IsReadOnly) throw new InvalidOperationException($"{Name} is read-only");
                    b.SetValue(Bindable, value);
                    return;
                }
                if (AttachedSetter != null)
                {
                    var type = AttachedSetter.GetParameters()[1].ParameterType;
                    AttachedSetter.Invoke(null, new[] { target, TypeConversion.ConvertTo(value, type, null) });
                    return;
                }
                if (Clr == null || Clr.GetSetMethod() == null) throw new InvalidOperationException($"{Name} cannot be set");
                Clr.SetValue(target, TypeConversion.ConvertTo(value, Clr.PropertyType, null));
            }
        }

        Member FindMember(Type type, string name, XElement element, bool attached = false)
        {
            var member = new Member { Name = name };
            for (var t = type; t != null && member.Bindable == null; t = t.BaseType)
                member.Bindable = t.GetField(name + "Property", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.DeclaredOnly)?.GetValue(null) as BindableProperty;
            if (attached)
            {
                const BindingFlags statics = BindingFlags.Public | BindingFlags.Static | BindingFlags.FlattenHierarchy;
                member.AttachedGetter = type.GetMethod("Get" + name, statics);
                member.AttachedSetter = type.GetMethods(statics).FirstOrDefault(m => m.Name == "Set" + name && m.GetParameters().Length == 2);
                member.Type = member.Bindable?.ReturnType ?? member.AttachedSetter?.GetParameters()[1].ParameterType ?? member.AttachedGetter?.ReturnType;
            }
            else
            {
                member.Clr = ClrPropertyOf(type, name);
                member.Event = member.Clr == null && member.Bindable == null ? type.GetEvent(name, BindingFlags.Public | BindingFlags.Instance) : null;
                member.Type = member.Clr?.PropertyType ?? member.Bindable?.ReturnType ?? member.Event?.EventHandlerType;
            }
            if (member.Type == null)
                throw Error($"No property, bindable property, or event found for '{name}' on {type.Name}", element);
            return member;
        }

        static PropertyInfo ClrPropertyOf(Type type, string name)
        {
            for (var t = type; t != null; t = t.BaseType)
            {
                var property = t.GetProperty(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                if (property != null && property.GetIndexParameters().Length == 0) return property;
            }
            return null;
        }

        /// <summary>"FontSize" against the TargetType of the style being read; "Grid.Row" / "prefix:Owner.Prop" as attached properties.</summary>
        BindableProperty ResolveBindableProperty(string text, XElement element)
        {
            Type owner;
            string name;
            int dot = text.LastIndexOf('.');
            if (dot > 0) { owner = ResolveTypeName(text.Substring(0, dot), element); name = text.Substring(dot + 1); }
            else { owner = StyleTarget() ?? throw Error($"Cannot resolve property \"{text}\": no TargetType", element); name = text; }
            for (var t = owner; t != null; t = t.BaseType)
                if (t.GetField(name + "Property", BindingFlags.Public | BindingFlags.Static | BindingFlags.DeclaredOnly)?.GetValue(null) is BindableProperty property)
                    return property;
            throw Error($"No BindableProperty \"{name}\" on {owner.Name}", element);
        }

        Type StyleTarget() => parents.OfType<Style>().LastOrDefault()?.TargetType;

        // ---- markup extensions ----

        MarkupNode ParseMarkup(string text, XElement element)
        {
            try { return MarkupParser.Parse(text); }
            catch (FormatException e) { throw Error(e.Message, element, e); }
        }

        object Evaluate(MarkupNode node, XElement element)
        {
            var type = ResolveMarkupType(node.TypeName, element);
            var extension = Activator.CreateInstance(type, true);
            var positionalName = ContentPropertyOf(type);
            if (node.Positional.Count > 1 || node.Positional.Count == 1 && positionalName == null)
                throw Error($"{{{node.TypeName}}} takes at most one positional argument", element);
            var assignments = node.Positional.Select(p => new KeyValuePair<string, object>(positionalName, p)).Concat(node.Named);
            foreach (var pair in assignments)
            {
                var property = FindMember(type, pair.Key, element);
                var value = pair.Value is MarkupNode nested ? Evaluate(nested, element) : pair.Value;
                Assign(extension, property, value, element);
            }
            return extension is IMarkupExtension markup ? ProvideValue(markup, element) : extension;
        }

        object ProvideValue(IMarkupExtension extension, XElement element)
        {
            try { return extension.ProvideValue(new Services(this, element)); }
            catch (XamlParseException e) when (e.XmlInfo == null) { throw Error(e.Message, element, e); }
            catch (XamlParseException) { throw; }
            catch (Exception e) { throw Error($"{extension.GetType().Name}: {Inner(e).Message}", element, e); }
        }

        Type ResolveMarkupType(string qualified, XElement element)
        {
            SplitPrefix(qualified, element, out var ns, out var name);
            return TryResolveType(ns, name + "Extension", element) ?? ResolveType(ns, name, element);
        }

        bool Lookup(string key, out object value)
        {
            for (int i = parents.Count - 1; i >= 0; i--)
            {
                var dictionary = parents[i] is ResourceDictionary rd ? rd : (parents[i] as Element)?.OwnResources;
                if (dictionary != null && dictionary.TryGetValue(key, out value)) return true;
            }
            if (rootObject is Element root && root.TryFindResource(key, out value)) return true;
            value = null;
            return false;
        }

        object FindByName(string name)
        {
            for (INameScope scope = Scope; scope != null; scope = (scope as NameScope)?.Outer)
                if (scope.FindByName(name) is object found) return found;
            return null;
        }

        List<object> Parents() => new List<object>(parents);

        sealed class Services : IServiceProvider, IXamlTypeResolver, IReferenceProvider, IResourceLookup
        {
            readonly XamlBuilder builder;
            readonly XElement element;

            public Services(XamlBuilder builder, XElement element)
            {
                this.builder = builder;
                this.element = element;
            }

            public object GetService(Type serviceType) => serviceType.IsInstanceOfType(this) ? this : null;
            public object FindByName(string name) => builder.FindByName(name);
            public bool TryFind(string key, out object value) => builder.Lookup(key, out value);

            public Type Resolve(string qualifiedTypeName, IServiceProvider serviceProvider = null) => builder.ResolveTypeName(qualifiedTypeName, element);
        }

        // ---- types ----

        Type ResolveElementType(XElement element)
        {
            var ns = element.Name.NamespaceName;
            var name = element.Name.LocalName;
            var typeArguments = XAttr(element, "TypeArguments")?.Value;
            if (typeArguments == null)
                return TryResolveType(ns, name, element) ?? TryResolveType(ns, name + "Extension", element) ?? throw Error($"Type {name} not found in xmlns {ns}", element);
            var arguments = typeArguments.Split(',').Select(a => ResolveTypeName(a.Trim(), element)).ToArray();
            var generic = ResolveType(ns, name + "`" + arguments.Length, element);
            return generic.MakeGenericType(arguments);
        }

        Type ResolveTypeName(string qualified, XElement element)
        {
            SplitPrefix(qualified, element, out var ns, out var name);
            return ResolveType(ns, name, element);
        }

        void SplitPrefix(string qualified, XElement element, out string ns, out string name)
        {
            int colon = qualified.IndexOf(':');
            if (colon < 0) { ns = element.GetDefaultNamespace().NamespaceName; name = qualified; return; }
            var prefix = qualified.Substring(0, colon);
            ns = element.GetNamespaceOfPrefix(prefix)?.NamespaceName ?? throw Error($"Undeclared xmlns prefix '{prefix}'", element);
            name = qualified.Substring(colon + 1);
        }

        Type ResolveType(string ns, string name, XElement element)
            => TryResolveType(ns, name, element) ?? throw Error($"Type {name} not found in xmlns {ns}", element);

        Type TryResolveType(string ns, string name, XElement element)
        {
            if (IsX(XNamespace.Get(ns)))
                return XTypes.TryGetValue(name, out var x) ? x : TryResolveType(FormsNamespace, name, element);
            if (ns == FormsNamespace || ns.Length == 0)
                return typeof(Element).Assembly.GetType("Xamarin.Forms." + name) ?? typeof(Element).Assembly.GetType("Xamarin.Forms.Xaml." + name);
            if (!ns.StartsWith("clr-namespace:") && !ns.StartsWith("using:")) return null;
            string clrNamespace = null, assemblyName = null;
            foreach (var part in ns.Substring(ns.IndexOf(':') + 1).Split(';'))
            {
                var trimmed = part.Trim();
                if (trimmed.StartsWith("assembly=")) assemblyName = trimmed.Substring(9);
                else if (clrNamespace == null) clrNamespace = trimmed;
            }
            var assembly = assemblyName == null ? callingType.Assembly : LoadAssembly(assemblyName, element);
            return assembly.GetType(clrNamespace + "." + name);
        }

        Assembly LoadAssembly(string name, XElement element)
        {
            var loaded = AppDomain.CurrentDomain.GetAssemblies().FirstOrDefault(a => a.GetName().Name == name);
            if (loaded != null) return loaded;
            try { return Assembly.Load(new AssemblyName(name)); }
            catch (Exception e) { throw Error($"Cannot load assembly {name}: {e.Message}", element, e); }
        }

        // ---- helpers ----

        static bool IsX(XNamespace ns) => ns.NamespaceName == XamlFiles.XamlNamespace2009 || ns.NamespaceName == XamlFiles.XamlNamespace2006;
        static XAttribute XAttr(XElement element, string name)
            => element.Attribute(XName.Get(name, XamlFiles.XamlNamespace2009)) ?? element.Attribute(XName.Get(name, XamlFiles.XamlNamespace2006));
        static bool IsPropertyElement(XElement element) => element.Name.LocalName.Contains(".");

        static string TextContent(XElement element)
        {
            var text = string.Concat(element.Nodes().OfType<XText>().Select(t => t.Value));
            return string.IsNullOrWhiteSpace(text) ? null : text;
        }

        static string ContentPropertyOf(Type type) => type.GetCustomAttribute<ContentPropertyAttribute>(true)?.Name;

        static bool IsCollection(Type type)
            => typeof(IList).IsAssignableFrom(type) || typeof(ResourceDictionary).IsAssignableFrom(type)
               || type.GetInterfaces().Append(type).Any(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(ICollection<>));

        static Exception Inner(Exception e) => e is TargetInvocationException t && t.InnerException != null ? Inner(t.InnerException) : e;

        XamlParseException Error(string message, IXmlLineInfo line, Exception inner = null)
            => new XamlParseException(className == null ? message : $"{className}: {message}", line, inner);
    }
}
