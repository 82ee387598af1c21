// Stand-in for Xamarin.Forms (written from how this code calls it, no renderer): image sources (named, never decoded).
using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;

namespace Xamarin.Forms
{
    [System.ComponentModel.TypeConverter(typeof(ImageSourceConverter))]
    public abstract class ImageSource : Element
    {
        public virtual bool IsEmpty => false;

        public static ImageSource FromFile(string file) => new FileImageSource { File = file };
        public static ImageSource FromUri(Uri uri) => new UriImageSource { Uri = uri };
        public static ImageSource FromStream(Func<Stream> stream) => new StreamImageSource { Stream = token => Task.FromResult(stream()) };

        /// <summary>An embedded resource of the assembly (the calling one when none is given), kept by its resource id.</summary>
        public static ImageSource FromResource(string resource, Assembly sourceAssembly = null)
            => new ResourceImageSource(resource, sourceAssembly ?? Assembly.GetCallingAssembly());

        public static ImageSource FromResource(string resource, Type resolvingType) => FromResource(resource, resolvingType.Assembly);

        public static implicit operator ImageSource(string source)
            => Uri.TryCreate(source, UriKind.Absolute, out var uri) && uri.Scheme != "file" ? FromUri(uri) : FromFile(source);

        public static implicit operator ImageSource(Uri uri) => FromUri(uri);
    }

    [System.ComponentModel.TypeConverter(typeof(FileImageSourceConverter))]
    public sealed class FileImageSource : ImageSource
    {
        public static readonly BindableProperty FileProperty = BindableProperty.Create(nameof(File), typeof(string), typeof(FileImageSource), null);
        public string File { get => (string)GetValue(FileProperty); set => SetValue(FileProperty, value); }
        public override bool IsEmpty => string.IsNullOrEmpty(File);
        public static implicit operator FileImageSource(string file) => new FileImageSource { File = file };
        public static implicit operator string(FileImageSource file) => file?.File;
        public override bool Equals(object obj) => obj is FileImageSource other && other.File == File;
        public override int GetHashCode() => File?.GetHashCode() ?? 0;
        public override string ToString() => "File: " + File;
    }

    public sealed class UriImageSource : ImageSource
    {
        public static readonly BindableProperty UriProperty = BindableProperty.Create(nameof(Uri), typeof(Uri), typeof(UriImageSource), null);
        public Uri Uri { get => (Uri)GetValue(UriProperty); set => SetValue(UriProperty, value); }
        public override bool IsEmpty => Uri == null;
        public override string ToString() => "Uri: " + Uri;
    }

    public class StreamImageSource : ImageSource
    {
        public static readonly BindableProperty StreamProperty = BindableProperty.Create(nameof(Stream), typeof(Func<CancellationToken, Task<Stream>>), typeof(StreamImageSource), null);
        public virtual Func<CancellationToken, Task<Stream>> Stream
        {
            get => (Func<CancellationToken, Task<Stream>>)GetValue(StreamProperty);
            set => SetValue(StreamProperty, value);
        }
        public override bool IsEmpty => Stream == null;
    }

    /// <summary>What ImageSource.FromResource gives: the resource id and its assembly; the stream opens the resource (null when missing).</summary>
    public sealed class ResourceImageSource : StreamImageSource
    {
        public ResourceImageSource(string resourceId, Assembly assembly)
        {
            ResourceId = resourceId;
            Assembly = assembly;
            Stream = token => Task.FromResult(assembly?.GetManifestResourceStream(resourceId));
        }

        public string ResourceId { get; }
        public Assembly Assembly { get; }
        public bool Exists => Assembly?.GetManifestResourceInfo(ResourceId) != null;
        public override bool Equals(object obj) => obj is ResourceImageSource other && other.ResourceId == ResourceId && other.Assembly == Assembly;
        public override int GetHashCode() => ResourceId?.GetHashCode() ?? 0;
        public override string ToString() => "Resource: " + ResourceId;
    }

    /// <summary>XAML strings: an absolute http(s) address is a URI, anything else a file name (as in Xamarin.Forms).</summary>
    public sealed class ImageSourceConverter : TypeConverter
    {
        public override object ConvertFromInvariantString(string value)
            => string.IsNullOrWhiteSpace(value) ? null : (ImageSource)value.Trim();
    }

    public sealed class FileImageSourceConverter : TypeConverter
    {
        public override object ConvertFromInvariantString(string value) => value == null ? null : new FileImageSource { File = value.Trim() };
    }
}
