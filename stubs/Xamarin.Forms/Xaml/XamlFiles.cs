// Stand-in for Xamarin.Forms (written from how this code calls it, no renderer): finding a class's XAML among embedded resources.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;

namespace Xamarin.Forms.Xaml
{
    /// <summary>
    /// The XAML files embedded in one assembly, by x:Class. Each file also has its "original path": the path it had in
    /// the original project, which its x:Class gives (the namespace after the assembly's name, dots as folders):
    /// "Asm.View.Teste.EstilosDeTeste" stood at "View/Teste/EstilosDeTeste.xaml". ResourceDictionary Source paths use it.
    /// </summary>
    internal sealed class XamlFiles
    {
        internal const string XamlNamespace2009 = "http://schemas.microsoft.com/winfx/2009/xaml";
        internal const string XamlNamespace2006 = "http://schemas.microsoft.com/winfx/2006/xaml";

        static readonly ConcurrentDictionary<Assembly, XamlFiles> Cache = new ConcurrentDictionary<Assembly, XamlFiles>();

        readonly Assembly assembly;
        readonly Dictionary<string, string> resourceByClass = new Dictionary<string, string>();
        readonly Dictionary<string, string> classByPath = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        XamlFiles(Assembly assembly)
        {
            this.assembly = assembly;
            foreach (var resource in assembly.GetManifestResourceNames().Where(n => n.EndsWith(".xaml", StringComparison.OrdinalIgnoreCase)))
            {
                var className = ReadClass(resource);
                if (className == null || resourceByClass.ContainsKey(className)) continue;
                resourceByClass[className] = resource;
                classByPath[PathOf(className)] = className;
            }
        }

        public static XamlFiles Of(Assembly assembly) => Cache.GetOrAdd(assembly, a => new XamlFiles(a));

        public string TextOf(string className)
        {
            if (className == null || !resourceByClass.TryGetValue(className, out var resource)) return null;
            using (var reader = new StreamReader(assembly.GetManifestResourceStream(resource)))
                return reader.ReadToEnd();
        }

        /// <summary>"Asm.A.B.C" → "A/B/C.xaml" (the assembly's name is the root namespace).</summary>
        public string PathOf(string className)
        {
            var prefix = assembly.GetName().Name + ".";
            var relative = className.StartsWith(prefix, StringComparison.Ordinal) ? className.Substring(prefix.Length) : className;
            return relative.Replace('.', '/') + ".xaml";
        }

        /// <summary>The x:Class of the file that a Source path names, relative to the file of <paramref name="fromClass"/>.</summary>
        public string ClassAt(string source, string fromClass)
        {
            var path = source.Split(';')[0].Trim().Replace('\\', '/');
            var parts = new List<string>();
            if (!path.StartsWith("/") && fromClass != null)
            {
                var from = PathOf(fromClass).Split('/');
                parts.AddRange(from.Take(from.Length - 1));
            }
            foreach (var segment in path.Split('/'))
            {
                if (segment == "" || segment == ".") continue;
                if (segment == "..") { if (parts.Count > 0) parts.RemoveAt(parts.Count - 1); }
                else parts.Add(segment);
            }
            classByPath.TryGetValue(string.Join("/", parts), out var className);
            return className;
        }

        string ReadClass(string resource)
        {
            try
            {
                using (var stream = assembly.GetManifestResourceStream(resource))
                using (var reader = XmlReader.Create(stream))
                {
                    while (reader.Read())
                        if (reader.NodeType == XmlNodeType.Element)
                            return reader.GetAttribute("Class", XamlNamespace2009) ?? reader.GetAttribute("Class", XamlNamespace2006);
                }
            }
            catch (XmlException) { }
            return null;
        }
    }
}
