/*
 * Fetches one stored video for a machine and date from the viewer service, saves it under the
 * viewer's temporary download folder and opens it with the system's default handler. Show rejects
 * machines not marked as the user's own company, then runs the request inside a cancelable
 * progress display. A missing video, or a file name that resolves outside the download folder, is
 * reported through Program.ThrowException with a MovieDownloader resource message.
 */
using Ralvero.Common.Data;
using Ralvero.VALVARIO.KMLib;
using Ralvero.VALVARIO.ViewerPluginBase;
using System;
using System.Diagnostics;
using System.IO;

namespace Ralvero.VALVARIO.WorkerLinkagePlugin
{
    static class MovieDownloader
    {
        static DirectoryInfo DownloadDir
        {
            get
            {
                return Program.Viewer.TempPath.ToDir().GetDirectory("HumanDetectionDownload");
            }
        }

        public static void Show(MachineInfo mcInfo, string mcId, DateTime date)
        {
            if (mcInfo.IsMyCompany.Not())
            {
                Program.ThrowException(ResStr(3));
            }
            Program.Viewer.Service.CancelableProgress(ResStr(1), () =>
            {
                var e = new GalleVio.ServiceArgses.GetHumanDetectVideoArgs() { HumanDetectMcId = mcId, Date = date };
                var res = Program.Viewer.Service.GetHumanDetectVideo(e);
                if (res.Exist.Not())
                {
                    Program.ThrowException(ResStr(2));
                }
                var dir = DownloadDir;
                var file = dir.GetFile(res.FileName);
                // The file name comes from the service response, so a name with relative segments
                // such as ..\ could escape the folder; bytes are written and opened only when the
                // resolved path stays inside it.
                if (IsInDirectory(dir, file.FullName))
                {
                    file.WriteAllBytes(res.Bytes);
                    Process.Start(file.FullName);
                }
                else
                {
                    Program.ThrowException(ResStr(2));
                }
            });
        }

        static string ResStr(int no)
        {
            return ViewerPlugin.ResStr.Get("MovieDownloader", no);
        }

        private static bool IsInDirectory(DirectoryInfo dir, string path)
        {
            // Ending the base with exactly one separator stops a sibling such as
            // HumanDetectionDownload2 from passing the prefix test; the comparison ignores case.
            var basePath = Path.GetFullPath(dir.FullName).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            return Path.GetFullPath(path).StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
        }
    }
}
