/*
 * Lists programs by reading the native and WOW6432Node Uninstall keys under both
 * HKEY_LOCAL_MACHINE and HKEY_CURRENT_USER. Each subkey with a string DisplayName becomes one
 * entry, so a program registered under several keys appears several times. Keys that cannot be
 * opened are skipped.
 */
using System.Collections.Generic;
using Microsoft.Win32;

namespace Ralvero.Common.Data
{
    /// <summary>
    /// A program installed on this PC, as listed in the registry's Uninstall keys (64 and 32 bit).
    /// </summary>
    public class InstalledApp
    {
        private static readonly string[] UninstallKeys =
        {
            @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall",
            @"SOFTWARE\WOW6432Node\Microsoft\Windows\CurrentVersion\Uninstall",
        };

        public string DisplayName { get; private set; }

        public static List<InstalledApp> GetApps()
        {
            var ret = new List<InstalledApp>();
            foreach (var root in new[] { Registry.LocalMachine, Registry.CurrentUser })
            {
                foreach (var keyName in UninstallKeys)
                {
                    // OpenSubKey gives null when the key is absent, for example WOW6432Node under
                    // the current user on some systems.
                    using (var key = root.OpenSubKey(keyName))
                    {
                        if (key == null) { continue; }
                        foreach (var subName in key.GetSubKeyNames())
                        {
                            using (var sub = key.OpenSubKey(subName))
                            {
                                // Entries without a DisplayName, or with a non-string one, are
                                // skipped.
                                if (sub?.GetValue("DisplayName") is string name) { ret.Add(new InstalledApp { DisplayName = name }); }
                            }
                        }
                    }
                }
            }
            return ret;
        }
    }
}
