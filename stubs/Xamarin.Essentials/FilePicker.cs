// Stand-in for Xamarin.Essentials: the file picker. There is no file dialog here: PickAsync asks the platform through
// the PlatformPick hook, which the host (its `arquivo <caminho>` line) or a test answers; with no answer it returns null,
// as when the user cancels.
using System;
using System.IO;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public static class FilePicker
    {
        /// <summary>The platform's picker: given the options, the file the user chose, or null when cancelled.</summary>
        public static Func<PickOptions, Task<FileResult>> PlatformPick { get; set; }

        /// <summary>Lets the user pick a file; null when the user cancels (or no platform picker answers).</summary>
        public static Task<FileResult> PickAsync(PickOptions options = null) =>
            PlatformPick?.Invoke(options ?? new PickOptions()) ?? Task.FromResult<FileResult>(null);
    }

    public class PickOptions
    {
        /// <summary>The title the picker shows.</summary>
        public string PickerTitle { get; set; }
    }

    /// <summary>A file the user picked.</summary>
    public class FileResult
    {
        public FileResult(string fullPath) => FullPath = fullPath ?? throw new ArgumentNullException(nameof(fullPath));

        public string FullPath { get; }

        /// <summary>Opens the picked file for reading.</summary>
        public Task<Stream> OpenReadAsync() => Task.FromResult<Stream>(File.OpenRead(FullPath));
    }
}
