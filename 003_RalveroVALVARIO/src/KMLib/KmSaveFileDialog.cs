/*
 * Shows a save-file dialog whose filters come from a list of extensions. When the user ticks the
 * dialog's extra check box, it also opens the saved file once writing to it has settled.
 * ShowAndOpen runs Show on the owner's UI thread and hands the chosen path to StartOpenWork, which
 * polls the file on a background AsyncWork kept in OpenWork. Only one watch runs at a time,
 * because starting a new one cancels the previous one. The mixin class lets a FileInfo supply the
 * starting path and turns the result back into a FileInfo.
 */
using Ralvero.Common.Data;
using Microsoft.WindowsAPICodePack.Dialogs;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using static Ralvero.Common.ObjectMixIn;
using static Ralvero.Common.UI.ControlMixIn;

namespace Ralvero.VALVARIO.KMLib
{
    public static class KmSaveFileDialog
    {
        /// <summary>
        /// Holds the current file watch so that a later StartOpenWork can cancel it; it is null
        /// until the first watch starts.
        /// </summary>
        private static AsyncWork OpenWork { get; set; }

        /// <summary>
        /// Returns the full chosen path and whether the open check box was ticked, or ("", false)
        /// when the dialog is not confirmed with OK.
        /// </summary>
        private static (string path, bool open) Show(Control owner, IList<string> exts, string defPath = "")
        {
            return owner.InvokeAndCast(() =>
            {
                var dialog = new CommonSaveFileDialog();
                foreach (var item in CreateFilters(exts))
                {
                    dialog.Filters.Add(item);
                }
                dialog.OverwritePrompt = true;

                // A default extension is set only for a single concrete extension; with several
                // extensions, or with "*", none is set.
                if (exts.Count == 1 && exts.First() != "*")
                {
                    dialog.DefaultExtension = exts.First();
                }
                // When defPath does not give a file, the dialog starts with an empty name in the
                // user's Personal folder.
                if (defPath.ToFile() != null)
                {
                    dialog.DefaultFileName = defPath.ToFile().Name;
                    dialog.InitialDirectory = defPath.ToFile().DirectoryName;
                }
                else
                {
                    dialog.DefaultFileName = "";
                    dialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                }
                var openCheckbox = new Microsoft.WindowsAPICodePack.Dialogs.Controls.CommonFileDialogCheckBox(ResStr(1));
                dialog.Controls.Add(openCheckbox);

                // Passing the owner's handle makes the dialog modal to that window.
                var r = dialog.ShowDialog(owner.Handle);
                if (r != CommonFileDialogResult.Ok)
                {
                    return ("", false);
                }
                var file = dialog.FileName.ToFile();
                // A bare name gets the first extension unless that extension is "*"; for example,
                // exts {"csv", "txt"} and a typed "data" give data with the csv extension.
                if (file.HasExtension().Not() &&
                    exts.Count >= 1 && exts.First() != "*")
                {
                    file = file.ChangeExtension(exts.First());
                }
                return (file.FullName, openCheckbox.IsChecked);
            });
        }

        public static string ShowAndOpen(Control owner, string ext = "*", string defPath = "")
        {
            return ShowAndOpen(owner, new string[] { ext }, defPath);
        }

        public static string ShowAndOpen(Control owner, IList<string> exts, string defPath = "")
        {
            var result = Show(owner, exts, defPath);
            var path = result.path;
            // After a cancel the path is "" and open is false, so no watch starts.
            if (result.open)
            {
                StartOpenWork(path.ToFile());
            }
            return path;
        }

        private static void StartOpenWork(System.IO.FileInfo file)
        {
            // Waits up to one second for the previous watch to stop before replacing it.
            OpenWork?.CancelAndWait(1.Sec());
            // Writes older than startDate minus one second are treated as an already existing
            // file, not the one being saved.
            var startDate = DateTime.Now;
            OpenWork = new AsyncWork();

            OpenWork.Start(() =>
            {
                var sw = new System.Diagnostics.Stopwatch();
                long lastFileSize = 0;
                DateTime lastlastWriteTime = default;
                while (true)
                {
                    // Polls ten times a second until the watch is cancelled, times out, or the
                    // file settles.
                    0.1.Sec().Sleep();
                    if (OpenWork.CancellationPending)
                    {
                        return;
                    }
                    if (startDate < 5.Minute().Ago())
                    {
                        //開始から長時間置いてある。前回のファイルになる可能性が高い。
                        return;
                    }
                    file.Refresh();
                    if (file.Exists.Not())
                    {
                        continue;
                    }
                    if (file.LastWriteTime < startDate - 1.Sec())
                    {
                        continue;//起動前から存在しているファイルかもしれない。
                    }
                    //遅延処理されている可能性があるので、書き込み終了したとみなすファイルサイズが2秒間は変わらないかどうか調べる
                    if (sw.IsRunning.Not())
                    {
                        sw.Start();
                    }
                    // The first qualifying poll always differs from the initial 0 and default
                    // time, so the stopwatch restarts there; a file that reaches 5000 bytes and
                    // then stops changing is opened about two seconds later.
                    if (file.Length != lastFileSize || file.LastWriteTime != lastlastWriteTime)
                    {
                        lastFileSize = file.Length;
                        lastlastWriteTime = file.LastWriteTime;
                        sw.Restart();
                    }
                    else if (sw.Elapsed >= 2.Sec())
                    {
                        break;
                    }
                }
                // Opens the file with the application associated with it by the shell.
                System.Diagnostics.Process.Start(file.FullName);
            });
        }

        /// <summary>
        /// Turns extensions into patterns: "stp" and ".stp" both give "*.stp", and "*" gives "*.*".
        /// With two or more extensions and no wildcard, a combined entry comes first, so {"stp",
        /// "obj"} gives "*.stp;*.obj", "*.stp" and "*.obj". Each pattern also serves as its own
        /// display name.
        /// </summary>
        private static List<CommonFileDialogFilter> CreateFilters(IList<string> exts)
        {
            var strs = new List<string>();
            foreach (var ext in exts)
            {
                var tmp = ext;
                if (tmp.StartsWith(".").Not())
                {
                    tmp = "." + tmp;
                }
                strs.Add("*" + tmp);
            }
            if (strs.Count >= 2)
            {
                if (exts.Count(x => x.EqualsAny("*", ".*")) == 0)
                {
                    strs.Insert(0, strs.JoinStr(";"));
                }
            }
            var filters = new List<CommonFileDialogFilter>();
            foreach (var str in strs)
            {
                filters.Add(new CommonFileDialogFilter(str, str));
            }
            return filters;

        }

        /// <summary>
        /// Looks up numbered text for this class in the application's string resources; number 1
        /// labels the open check box.
        /// </summary>
        private static string ResStr(int no)
        {
            return App.ResStr.Get(nameof(KmSaveFileDialog), no);
        }

    }

    /// <summary>
    /// Extension entry points that start the dialog from an existing FileInfo's full path, or from
    /// an empty path when the FileInfo is null.
    /// </summary>
    public static class KmSaveFileDialogMixIn
    {
        public static System.IO.FileInfo SelectWriteFileAndOpen(
            this System.IO.FileInfo file,
            Control owner, string ext = "*")
        {

            return KmSaveFileDialog.ShowAndOpen(
                        owner, new []{ ext }, file?.FullName ?? "").ToFile();
        }
        public static System.IO.FileInfo SelectWriteFileAndOpen(
            this System.IO.FileInfo file,
            Control owner, IList<string> exts)
        {

            return KmSaveFileDialog.ShowAndOpen(
                        owner, exts, file?.FullName ?? "").ToFile();
        }
    }

}
