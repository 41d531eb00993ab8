using System.Collections.Generic;
using System.Linq;
using Microsoft.Win32;

namespace Ralvero.Common.Data
{
    /// <summary>A program installed on this PC, as Windows lists it under the Uninstall keys.</summary>
    public class InstalledApp
    {
        const string UninstallKey = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall";
        const string UninstallKey32 = @"SOFTWARE\WOW6432Node\Microsoft\Windows\CurrentVersion\Uninstall";

        public string DisplayName { get; set; } = "";

        /// <summary>The programs of the machine's and the user's Uninstall keys that have a display name.</summary>
        public static List<InstalledApp> GetApps() =>
            new[] { (Registry.LocalMachine, UninstallKey), (Registry.LocalMachine, UninstallKey32), (Registry.CurrentUser, UninstallKey) }
                .SelectMany(x => GetApps(x.Item1, x.Item2))
                .ToList();

        static IEnumerable<InstalledApp> GetApps(RegistryKey root, string path)
        {
            using (var key = root.OpenSubKey(path))
            {
                if (key == null) yield break;
                foreach (var name in key.GetSubKeyNames())
                {
                    using (var sub = key.OpenSubKey(name))
                    {
                        if (sub?.GetValue("DisplayName") is string displayName && displayName != "")
                            yield return new InstalledApp { DisplayName = displayName };
                    }
                }
            }
        }
    }
}
