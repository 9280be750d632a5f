using System;
using System.IO;
using System.Runtime.InteropServices;

namespace MemeGenerator
{
    public partial class Main
    {
        [DllImport("libdl.so.2")]
        private static extern IntPtr dlopen(string fileName, int flags);

        /// <summary>
        /// Magick.NET's Linux library carries its own GLib. Loaded plainly it binds to the system GLib
        /// that libgdiplus has already loaded, and aborts; loaded first with RTLD_LAZY | RTLD_DEEPBIND it
        /// keeps to its own, and Mono's later load of it gets the same handle.
        /// </summary>
        static Main()
        {
            if (Environment.OSVersion.Platform == PlatformID.Unix)
            {
                string arch = RuntimeInformation.ProcessArchitecture == Architecture.Arm64 ? "arm64" : "x64";
                dlopen(Path.Combine(Path.GetDirectoryName(typeof(Main).Assembly.Location), "libMagick.Native-Q8-" + arch + ".dll.so"), 1 | 8);
            }
        }
    }
}
