using System;
using System.Diagnostics;
using System.IO;

namespace Ralvero.Common.UI
{
    /// <summary>Windows' touch keyboard (TabTip). Where it is not installed nothing is shown.</summary>
    public static class SoftKeyboard
    {
        static readonly string TabTipPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonProgramFiles), @"microsoft shared\ink\TabTip.exe");

        static Process Keyboard { get; set; }

        public static void Open()
        {
            if (!File.Exists(TabTipPath)) return;
            Keyboard = Process.Start(TabTipPath);
        }

        public static void Close()
        {
            var keyboard = Keyboard;
            Keyboard = null;
            if (keyboard == null || keyboard.HasExited) return;
            keyboard.CloseMainWindow();
        }
    }
}
