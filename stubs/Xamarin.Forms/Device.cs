// Stand-in for Xamarin.Forms (written from how this code calls it, no renderer): the device.
using System.Collections.Generic;

namespace Xamarin.Forms
{
    public static class Device
    {
        /// <summary>Flags turn on preview features of the platform; no feature of this stand-in waits for one.</summary>
        public static void SetFlags(IReadOnlyList<string> flags) { }
    }
}

namespace Xamarin.Forms.PlatformConfiguration
{
    /// <summary>Holds the namespace that platform-specific code names (no platform specifics here).</summary>
    public sealed class Android { }
}
