/*
 * Starts and closes the Windows touch keyboard. Open launches its program from the Common Program
 * Files folder when the file is present. Close first checks for a running TabTip process, then
 * finds the keyboard window by class name and posts it a system close command, returning without
 * waiting for it to close.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;

namespace Ralvero.Common.UI
{
    /// <summary>
    /// The Windows touch keyboard (TabTip.exe): Open starts it where it is installed, Close closes
    /// its window when it runs.
    /// </summary>
    public static class SoftKeyboard
    {
        private const int WM_SYSCOMMAND = 0x0112;
        private const int SC_CLOSE = 0xF060;

        /// <summary>
        /// The path is rebuilt on every read from the Common Program Files folder.
        /// </summary>
        private static string ExePath => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonProgramFiles), @"microsoft shared\ink\TabTip.exe");

        [DllImport("user32.dll")]
        private static extern IntPtr FindWindow(string className, string windowName);

        [DllImport("user32.dll")]
        private static extern bool PostMessage(IntPtr hWnd, int msg, int wParam, int lParam);

        public static void Open()
        {
            // Process.Start can return null. Only the process handle is disposed; the keyboard
            // keeps running.
            if (File.Exists(ExePath)) { Process.Start(ExePath)?.Dispose(); }
        }

        public static void Close()
        {
            // With no TabTip process running, the window lookup is skipped.
            if (Process.GetProcessesByName("TabTip").Length == 0) { return; }
            var hWnd = FindWindow("IPTip_Main_Window", null);
            // WM_SYSCOMMAND with SC_CLOSE asks the window to close as its close box would.
            // PostMessage queues the message and returns at once.
            if (hWnd != IntPtr.Zero) { PostMessage(hWnd, WM_SYSCOMMAND, SC_CLOSE, 0); }
        }
    }
}
