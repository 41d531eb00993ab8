/*
 * Finds Tchmore2.exe anywhere under a Tchmore2 folder beside the application and starts it with no
 * arguments, raising ProcessStartingCommon first so subscribers can adjust the Process. Unlike
 * Tchmore, it registers no COM libraries. IsInstalled runs the same search, so it is true only
 * when the executable is found.
 */
using Ralvero.Common.Data;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;

namespace Ralvero.VALVARIO.KMLib.Tchmores
{
    public class Tchmore2
    {
        public static bool IsInstalled => GetExeFile() != null;

        public static event EventHandler<Process> ProcessStartingCommon = (a, b) =>
        {
        };

        public static void StartTchmmore()
        {
            var file = GetExeFile();
            // A missing folder or executable is reported with the folder path.
            if (file == null) { App.ThrowException(ResStr(1).FormatStr(ExeFolder.FullName)); }

            var process = new Process();
            process.StartInfo.FileName = file.FullName;
            process.StartInfo.WorkingDirectory = file.Directory.FullName;
            App.AddLog("Tchmore", $"StartTchmmore2 {file.FullName}");

            ProcessStartingCommon(null, process);
            process.Start();
        }

        private static FileInfo GetExeFile()
        {
            if (!ExeFolder.Exists) { return null; }
            return ExeFolder.GetFiles("Tchmore2.exe", SearchOption.AllDirectories).FirstOrDefault();
        }

        private static DirectoryInfo ExeFolder => App.ExePath.ToDir().GetDirectory("Tchmore2");

        private static string ResStr(int no) => App.ResStr.Get(nameof(Tchmore2), no);
    }
}
