/*
 * Detects the Microsoft Edge WebView2 Runtime through two EdgeUpdate registry keys under HKLM, one
 * in the WOW6432Node view and one in the native view. It runs the bundled setup program when
 * neither key exists. IsInstalled and the version check both read those keys. Install asks the
 * user first unless ignoreMsg is set. It turns any failure into a message box whose No answer
 * calls App.ThrowCancel.
 */
using Ralvero.Common.Data;
using Ralvero.Common.UI;
using Microsoft.Win32;
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace Ralvero.VALVARIO.KMLib.Initializations
{
    /// <summary>
    /// WebView2の初期化
    /// </summary>
    public static class WebView2Installer
    {
        private static string AppName => "Microsoft Edge WebView2 Runtime";
        private static string ResStr(int no)
        {
            return App.ResStr.Get("WebView2Installer", no);
        }
        /// <summary>
        /// インストールを行う
        /// </summary>
        /// <param name="ignoreMsg"></param>
        public static void Install(bool ignoreMsg = false)
        {
            try
            {
                #region checks
                // Nothing is done if either registry key exists, or if the setup program is not
                // shipped in the Resources folder next to the executable.
                if (IsInstalled)
                    return;
                var fileInfo = App.ExePath.ToDir().GetFile("Resources\\MicrosoftEdgeWebview2Setup.exe");
                if (!fileInfo.Exists)
                    return;
                if (!ignoreMsg)
                {
                    // AppName is passed as the format argument to resource string 1. Answering No
                    // calls App.ThrowCancel.
                    if (MsgBox.Show(string.Format(ResStr(1), AppName), App.Name, MsgBoxButtons.Yes | MsgBoxButtons.No) == MsgBoxButtons.No)
                        App.ThrowCancel();
                }
                #endregion
                #region start
                var startInfo = new ProcessStartInfo(fileInfo.FullName, "");
                // The setup program is started with SetAdministrator(true) and awaited. Any
                // non-zero exit code is reported with resource string 2.
                startInfo.SetAdministrator(true);
                using (var proc = Process.Start(startInfo))
                {
                    proc.WaitForExit();
                    if (proc.ExitCode != 0)
                        App.ThrowException(string.Format(ResStr(2), AppName));
                }
                #endregion
            }
            catch (Exception ex)
            {
                // An exception with an empty message goes straight to App.ThrowCancel. Otherwise
                // the message is shown; Ignore lets Install return normally and No calls
                // App.ThrowCancel.
                if (ex.Message.IsNullOrEmpty())
                    App.ThrowCancel();
                if (MsgBox.Show(ex.Message, App.Name, MsgBoxButtons.Ignore | MsgBoxButtons.No) == MsgBoxButtons.No)
                    App.ThrowCancel();
            }
        }
        /// <summary>
        /// インストールされているかどうか
        /// </summary>
        public static bool IsInstalled
        {
            get
            {
                // The presence of either key counts as installed; the version is not looked at
                // here.
                return WebViewKey1 != null || WebViewKey2 != null;
            }
        }
        /// <summary>
        /// モバイルアプリで使用するバージョンで問題がないかチェックする
        /// </summary>
        /// <returns></returns>
        public static bool CheckWebView2Version()
        {
            // 使用するのはこのバージョン38
            Version neededVersion = new Version("99.0.1150.38");

            // The version is read from the WOW6432Node key first. The native key is used only when
            // the first key or its pv value is missing.
            Version currentVersion = GetWebViewVersion(WebViewKey1);
            if (currentVersion == null)
                currentVersion = GetWebViewVersion(WebViewKey2);

            // インストールされていない場合
            if (currentVersion == null)
                return false;

            // Version compares component by component. For example, 100.0.1185.36 passes, and
            // 99.0.1150.30 fails because its last component 30 is below 38.
            return currentVersion >= neededVersion;
        }

        private static Version GetWebViewVersion(RegistryKey key)
        {
            if (key == null)
                return null;
            // The version text comes from the key's "pv" value. A string that Version cannot parse
            // makes the constructor throw.
            var v = key.GetValue("pv");
            if (v == null)
                return null;
            return new Version(v.ToString());
        }
        private static RegistryKey WebViewKey1
        {
            get
            {
                return Registry.LocalMachine.OpenSubKey(
                    "SOFTWARE\\WOW6432Node\\Microsoft\\EdgeUpdate\\Clients\\{F3017226-FE2A-4295-8BDF-00C3A9A7E4C5}");
            }
        }
        private static RegistryKey WebViewKey2
        {
            get
            {
                return Registry.LocalMachine.OpenSubKey(
                    "SOFTWARE\\Microsoft\\EdgeUpdate\\Clients\\{F3017226-FE2A-4295-8BDF-00C3A9A7E4C5}");
            }
        }
    }
}
