/*
 * For each machine and start time, lists the files under that cut result's server root folder
 * whose path contains "ProcessSupplement", refreshes them into the local file cache, and copies
 * each one into the output folder. The outer method wraps the loop in a cancelable progress
 * display and the exception message handler.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Ralvero.Common.Data;

namespace Ralvero.VALVARIO.KMLib.Work
{
    /// <summary>
    /// Copies the supplement files of processes (what NcLib.ProcessSupplement sends with a process,
    /// ProcessSupplement.zip) from the process folders on the server into one folder.
    /// </summary>
    public class ProcessSupplementFiles
    {
        /// <param name="dir">出力フォルダ</param>
        /// <param name="targets">出力対象の設備情報と加工開始日時</param>
        public void Output(DirectoryInfo dir, List<(MachineInfo, DateTime)> targets)
        {
            Skin.ExceptionMsg(() =>
            {
                Skin.CancelableProgress("", 0, progressArgs =>
                {
                    // Cancellation is checked only before each target, so the target in progress
                    // finishes and files copied so far remain.
                    foreach (var ((mc, date), i) in targets.AndIndex())
                    {
                        if (progressArgs.cancellationPending)
                        {
                            return;
                        }
                        progressArgs.Message = $"{i}/{targets.Count}";
                        Output(dir, mc, date);
                    }
                });
            });
        }

        static void Output(DirectoryInfo dir, MachineInfo mc, DateTime date)
        {
            var files = App.Service.SearchFileInfos(CutResultFile.GetRootDir(mc.McId, date), true, false)
                .Where(x => x.Path.Contains("ProcessSupplement")).ToList(x => x.Path);
            // A target with no matching files, or whose cache refresh fails, is skipped without a
            // message.
            if (files.Count == 0 || App.Cache.RefreshFiles(files).Not())
            {
                return;
            }
            foreach (var path in files)
            {
                // The date, time and machine name prefix keep files of different targets apart,
                // and the result is made into a valid file name.
                var name = $"{date.ToYYYYMMDD(true)}{date.ToHHMMSS(true)}_{mc.Name}_{Path.GetFileName(path)}".ToValidFileName();
                FileCache.GetFile(path).CopyTo(dir.GetFile(name).ToUniqueName().FullName);
            }
        }
    }
}
