// Replacement for OpenCvSharp 2.x: set-up before OpenCvSharp4's native library loads.
using System;

namespace OpenCvSharp
{
    internal static class Native
    {
        /// <summary>
        /// libOpenCvSharpExtern.so links GTK 3. Mono's WinForms reads the desktop colours through
        /// GTK 2 unless the session is KDE, and GTK 2 and 3 in one process abort it; so under Mono
        /// WinForms is pointed at the KDE colours before OpenCV loads.
        /// </summary>
        static Native()
        {
            if (Type.GetType("Mono.Runtime") != null)
                Environment.SetEnvironmentVariable("DESKTOP_SESSION", "KDE");
        }

        internal static void Prepare() { }
    }
}
