using System.Diagnostics;
using System.Runtime.InteropServices;

namespace Ralvero.Common.Data {
    public static partial class ProcessMixIn {
        [DllImport("user32.dll")]
        private static extern int GetGuiResources(System.IntPtr hProcess, int uiFlags);

        /// <summary>GDI objects the process holds (Windows).</summary>
        public static int GdiObjectCount(this Process process) => GetGuiResources(process.Handle, 0);

        /// <summary>USER objects the process holds (Windows).</summary>
        public static int UserObjectCount(this Process process) => GetGuiResources(process.Handle, 1);
    }

    public static partial class ProcessStartInfoMixIn {
        /// <summary>Starts the process elevated ("runas") when administrator is true.</summary>
        public static void SetAdministrator(this ProcessStartInfo info, bool administrator) {
            if (!administrator) return;
            info.UseShellExecute = true;
            info.Verb = "runas";
        }
    }
}
