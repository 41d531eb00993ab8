/*
 * Reads PC facts: hardware names and memory sizes from WMI, and UAC settings from the machine's
 * system policy key in the registry. Every lookup goes through GetWmi or GetPolicy, which catch
 * failures and return null or 0, so the public properties fall back to "" or zero. Nothing is
 * cached; each property read runs its query again.
 */
using System;
using System.Linq;
using System.Management;
using Microsoft.Win32;

namespace Ralvero.Common.Data
{
    /// <summary>
    /// PC facts read from WMI and the registry. A value WMI cannot give is empty or zero.
    /// </summary>
    public static class SystemInfo
    {
        private static object GetWmi(string className, string property)
        {
            try
            {
                using (var searcher = new ManagementObjectSearcher($"SELECT {property} FROM {className}"))
                using (var items = searcher.Get())
                {
                    // Takes the first non-null value of the property across all instances of the
                    // class, or null when none has one.
                    return items.Cast<ManagementBaseObject>().Select(x => x[property]).FirstOrDefault(x => x != null);
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// WMI reports these in kilobytes, so the value is multiplied by 1024 to give bytes:
        /// 8388608 KB becomes 8589934592. A missing value becomes 0.
        /// </summary>
        private static ulong GetWmiKb(string property) => Convert.ToUInt64(GetWmi("Win32_OperatingSystem", property) ?? 0UL) * 1024;

        public static string CpuName => GetWmi("Win32_Processor", "Name")?.ToString().Trim() ?? "";

        /// <summary> The mainboard's product name (on Linux from the firmware's DMI table, when the system shows it). </summary>
        public static string BoardName => GetWmi("Win32_BaseBoard", "Product")?.ToString() ?? ReadDmi("board_name");

        private static string ReadDmi(string name)
        {
            // An unreadable or missing file gives "".
            try { return System.IO.File.ReadAllText("/sys/class/dmi/id/" + name).Trim(); }
            catch (Exception) { return ""; }
        }

        public static string PcModel => GetWmi("Win32_ComputerSystem", "Model")?.ToString() ?? "";

        public static ulong TotalPhysicalMemorySize => GetWmiKb("TotalVisibleMemorySize");

        public static ulong FreePhysicalMemorySize => GetWmiKb("FreePhysicalMemory");

        public static ulong TotalVirtualMemorySize => GetWmiKb("TotalVirtualMemorySize");

        public static ulong FreeVirtualMemorySize => GetWmiKb("FreeVirtualMemory");

        private const string PolicyKey = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Policies\System";

        private static int GetPolicy(string name)
        {
            try
            {
                using (var key = Registry.LocalMachine.OpenSubKey(PolicyKey))
                    return Convert.ToInt32(key?.GetValue(name) ?? 0);
            }
            catch (Exception)
            {
                return 0;
            }
        }

        /// <summary>
        /// Any nonzero EnableLUA value counts as enabled.
        /// </summary>
        public static bool IsUacEnabled => GetPolicy("EnableLUA") != 0;

        /// <summary>
        /// ConsentPromptBehaviorAdmin 2: administrators are asked for consent on the secure
        /// desktop.
        /// </summary>
        public static bool IsAdminConsentPromptEnabled => GetPolicy("ConsentPromptBehaviorAdmin") == 2;
    }
}
