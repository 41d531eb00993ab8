/*
 * Moves the files of a supplement folder into a destination folder, and in zip mode first packs
 * the folder's files and subfolders into one zip. IsInitialized only reports whether SrcDir is
 * set, and MoveFile needs SrcDir to be set. MoveFile lists the files, adding subfolders in zip
 * mode, and returns early when there is nothing to move. In zip mode it replaces that list with
 * the single zip from CreateZipFile. It then logs and moves each file in parallel, retrying when a
 * move fails.
 */
using Ralvero.Common.Data;
using Ralvero.VALVARIO.KMLib;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using System.Linq;
using System.Text;
using Ralvero.Common;

namespace Ralvero.VALVARIO.NcLib
{
    /// <summary>
    /// NCの補足情報を処理するクラス
    /// </summary>
    public class ProcessSupplement
    {
        /// <summary>
        /// 補足情報フォルダ。null時は補足情報処理をしない
        /// </summary>
        private DirectoryInfo SrcDir { get; set; }

        /// <summary>
        /// 補足情報フォルダのファイルをzipにまとめて移動するか。
        /// 明細を転送する場合、trueにすること
        /// </summary>
        private bool ToZipFile { get; set; }

        /// <summary>
        /// 初期化したかどうか
        /// </summary>
        public bool IsInitialized { get { return SrcDir != null; } }

        /// <summary>
        /// ファイルを移動する
        /// </summary>
        /// <param name="destDir"></param>
        public void MoveFile(DirectoryInfo destDir)
        {
            // Creates the destination first, and Create does nothing if the folder already exists.
            destDir.Create();

            var files = SrcDir.GetFiles().ToList();
            // Subfolders are only collected in zip mode, so without zipping they stay in the
            // source folder.
            var dirs = ToZipFile ? SrcDir.GetDirectories().ToList() : new List<DirectoryInfo>();

            // An empty source returns before anything is logged or zipped.
            if (files.IsNullOrEmpty() && dirs.IsNullOrEmpty())
            {
                return;
            }

            if (ToZipFile)
            {
                files = new List<FileInfo>() { CreateZipFile(files, dirs) };
            }

            App.AddLog(this.Method(nameof(MoveFile)), new { FileCount = files.Count, FirstFileName = files.FirstOrDefault()?.Name }.GetDump());

            Parallel.ForEach(files, file =>
            {
                Skin.ExceptionIgnore(() =>
                {
                    //移動に失敗した場合は少し待って再試行する
                    Skin.Retry(3, count =>
                    {
                        // The first attempt runs at once, and each later attempt waits 10 ms
                        // first.
                        if (count >= 1)
                        {
                            10.MSec().Sleep();
                        }
                        // Refresh re-reads the file's state, so a file already gone after an
                        // earlier attempt is skipped instead of moved again.
                        file.Refresh();
                        if (file.Exists)
                        {
                            file.MoveTo(destDir.GetFile(file.Name), false);
                        }
                    });
                });
            });
        }

        /// <summary>
        /// zipファイルを作り、まとめたソースファイルを削除する
        /// </summary>
        /// <param name="files"></param>
        private FileInfo CreateZipFile(IList<FileInfo> files, IList<DirectoryInfo> dirs)
        {
            App.AddLog(this.Method(nameof(CreateZipFile)), new { FileCount = files.Count, DirCount = dirs.Count }.GetDump());

            // The zip is built inside the source folder under a fixed name. Any zip left from an
            // earlier run is renamed first and packed like the other files.
            FileInfo request = SrcDir.GetFile("ProcessSupplement.zip");

            if (request.Exists)
            {
                // The GUID name cannot clash with the fixed name. The files list is remapped to
                // the new path, so the old zip is packed and then deleted under its new name. The
                // comparison ignores case, as Windows paths do.
                FileInfo kept = new FileInfo(Path.Combine(SrcDir.FullName, "ProcessSupplement_" + Guid.NewGuid().ToString("N") + ".zip"));
                File.Move(request.FullName, kept.FullName);
                files = files.Select(x => string.Equals(x.FullName, request.FullName, StringComparison.OrdinalIgnoreCase) ? kept : x).ToList();
            }

            // FileInfo.Delete does not throw for a missing file, so this step is harmless when
            // there was no old zip.
            request.Delete();

            using (var zip = new Ionic.Zip.ZipFile())
            {
                // Entry names are always encoded with SJis.Encoding.
                zip.AlternateEncoding = SJis.Encoding;
                zip.AlternateEncodingUsage = Ionic.Zip.ZipOption.Always;
                // A file that cannot be read is left out of the archive instead of stopping the
                // whole zip.
                zip.ZipErrorAction = Ionic.Zip.ZipErrorAction.Skip;

                // Files go at the zip root, while each subfolder is stored under its own name.
                zip.AddFiles(files.ToList(x => x.FullName), "");
                foreach (var dir in dirs)
                {
                    zip.AddDirectory(dir.FullName, dir.Name);
                }
                zip.Save(request.FullName);

                //不要なファイルを削除する
                foreach (var file in files)
                {
                    file.Delete();
                }
                foreach (var dir in dirs)
                {
                    // Each subfolder is deleted along with everything inside it.
                    dir.Delete(true);
                }
                // The zip stays inside SrcDir, and MoveFile then moves it like any other file.
                return request;
            }
        }
    }
}
