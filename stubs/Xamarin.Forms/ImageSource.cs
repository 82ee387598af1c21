// Stand-in for Xamarin.Forms (written from how this code calls it, no renderer): image sources (named, never decoded).
using System;
using System.Reflection;

namespace Xamarin.Forms
{
    public abstract class ImageSource : Element
    {
        public static ImageSource FromFile(string file) => new FileImageSource { File = file };
        /// <summary>
        /// Unlike Xamarin.Forms, which throws ArgumentException for a relative URI, this stub takes
        /// any URI without a check.
        /// </summary>
        public static ImageSource FromUri(Uri uri) => new UriImageSource { Uri = uri };

        /// <summary>An embedded resource of the assembly (the calling one when none is given), kept by its resource id.</summary>
        public static ImageSource FromResource(string resource, Assembly sourceAssembly = null)
            => new ResourceImageSource(resource, sourceAssembly ?? Assembly.GetCallingAssembly());

        public static implicit operator ImageSource(string source)
            => Uri.TryCreate(source, UriKind.Absolute, out var uri) && uri.Scheme != "file" ? FromUri(uri) : FromFile(source);
    }

    public sealed class FileImageSource : ImageSource
    {
        public static readonly BindableProperty FileProperty = BindableProperty.Create(nameof(File), typeof(string), typeof(FileImageSource), null);
        public string File { get => (string)GetValue(FileProperty); set => SetValue(FileProperty, value); }
        public override bool Equals(object obj) => obj is FileImageSource other && other.File == File;
        public override int GetHashCode() => File?.GetHashCode() ?? 0;
        public override string ToString() => "File: " + File;
    }

    public sealed class UriImageSource : ImageSource
    {
        public static readonly BindableProperty UriProperty = BindableProperty.Create(nameof(Uri), typeof(Uri), typeof(UriImageSource), null);
        public Uri Uri { get => (Uri)GetValue(UriProperty); set => SetValue(UriProperty, value); }
        public override string ToString() => "Uri: " + Uri;
    }

    /// <summary>What ImageSource.FromResource gives: the resource id and its assembly.</summary>
    public sealed class ResourceImageSource : ImageSource
    {
        public ResourceImageSource(string resourceId, Assembly assembly)
        {
            ResourceId = resourceId;
            Assembly = assembly;
        }

        public string ResourceId { get; }
        public Assembly Assembly { get; }
        public override bool Equals(object obj) => obj is ResourceImageSource other && other.ResourceId == ResourceId && other.Assembly == Assembly;
        public override int GetHashCode() => ResourceId?.GetHashCode() ?? 0;
        public override string ToString() => "Resource: " + ResourceId;
    }

    /// <summary>XAML strings: an absolute http(s) address is a URI, anything else a file name (as in Xamarin.Forms).</summary>
    public sealed class ImageSourceConverter : TypeConverter
    {
        /// <summary>
        /// A null or blank string gives null in this stub; Xamarin.Forms' converter throws
        /// InvalidOperationException on null.
        /// </summary>
        public override object ConvertFromInvariantString(string value)
            => string.IsNullOrWhiteSpace(value) ? null : (ImageSource)value.Trim();
    }
}
