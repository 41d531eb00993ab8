/*
 * Copies changed files from an update folder into an installed folder, with backup and rollback.
 * CreateUpdateFileList must run first: it fills the list of files to copy and the list of
 * installed files to back up. Update then backs those up into a BefoSoft folder beside the update
 * folder, clears the installed Manual folder and copies every listed file, retrying whole passes
 * and single copies. Afterwards the caller calls either DeleteBackup or, on failure,
 * RewriteBackup, which copies the backups back over the installed files. Paths are mapped between
 * the folders by plain string replacement of the folder prefixes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Ralvero.Common.Data;
using Ralvero.VALVARIO.KMLib;
using static Ralvero.Ixberia_0040822.McaoUpdate.Program;

namespace McaoUpdate
{
    internal class UpdateSeq
    {
        /// <summary>
        /// Backup-folder paths of the files BackupSoft copied; RewriteBackup restores exactly
        /// these, so a file whose backup copy failed is not restored.
        /// </summary>
        private List<string> BackupCompFileList { get; } = new List<string>();
        /// <summary>
        /// Update-folder paths whose installed counterpart exists and differs or lies in the manual
        /// folder, so it needs a backup before being overwritten or deleted.
        /// </summary>
        private List<string> NeedBackupFileList { get; } = new List<string>();
        /// <summary>
        /// Update-folder paths to copy, including new files with no installed counterpart; filled
        /// by CreateUpdateFileList and read by UpdateFileCopy.
        /// </summary>
        private List<string> UpdateFileList { get; } = new List<string>();
        public UpdateSeq(string target, string update)
        {
            TargetFolder = target ?? "";
            UpdateFolder = update ?? "";
        }

        private string TargetFolder { get; }
        private string UpdateFolder { get; }
        private string BefoSoftDirName => "BefoSoft";
        /// <summary>
        /// A sibling of the update folder: for an update folder C:\Work\Update this is
        /// C:\Work\BefoSoft.
        /// </summary>
        private string BefoSoftDirPath => Path.Combine(Path.GetDirectoryName(UpdateFolder) ?? "", BefoSoftDirName);
        private const string UpdaterDirName = "Updater";
        private void BackupSoft()
        {
            AddLog("バックアップ開始");
            BackupCompFileList.Clear();
            if (NeedBackupFileList.Count <= 0)
            {
                AddLog("バックアップ必要ファイル０件 終了");
                return;
            }

            // Any backup left from an earlier run is deleted first, so the folder holds only this
            // run's copies and CopyTo without overwrite does not meet an existing file.
            var cDir = BefoSoftDirPath.ToDir();
            cDir.DeleteIfExists(true);
            cDir.Create();
            foreach (var s in NeedBackupFileList)
            {
                try
                {
                    // s is an update-folder path; it is mapped to the installed file, then the
                    // installed-folder prefix is swapped for the backup folder, so
                    // C:\App\bin\a.dll becomes C:\Work\BefoSoft\bin\a.dll.
                    var f = ReplaceDirName(s).ToFile();
                    var backFilePath = f.FullName.Replace(TargetFolder, BefoSoftDirPath);
                    if (!f.Exists)
                    {
                        continue;
                    }

                    Directory.CreateDirectory(Path.GetDirectoryName(backFilePath));
                    f.CopyTo(backFilePath);
                    BackupCompFileList.Add(backFilePath);
                }
                catch (Exception ex)
                {
                    // A failed backup is recorded and skipped, and the file is left out of
                    // BackupCompFileList.
                    SetErr(ex);
                }
            }

            AddLog("バックアップ完了");
        }

        public void CreateUpdateFileList()
        {
            UpdateFileList.Clear();
            NeedBackupFileList.Clear();
            foreach (var f in UpdateFolder.ToDir().GetFiles("*", SearchOption.AllDirectories))
            {
                // This is a case-sensitive substring test on the whole directory path, so files
                // under any path containing Updater are neither copied nor backed up.
                if (!f.DirectoryName.Contains(UpdaterDirName))
                {
                    // Installed counterpart of the update file, found by swapping the
                    // update-folder prefix for the installed folder.
                    var x = f.FullName.Replace(UpdateFolder, TargetFolder).ToFile();
                    if (x.Exists)
                    {
                        var updateFileByte = f.ReadAllBytes();
                        var targetFileByte = x.ReadAllBytes();
                        // Byte-identical files are left out of both lists, so unchanged files are
                        // neither copied nor backed up; those in the manual folder are kept, as
                        // Update deletes that folder whole.
                        if (updateFileByte.SequenceEqual(targetFileByte) && !x.FullName.StartsWithIgnoreCase(SoftManualFolder(TargetFolder).ToDir().FullName + Path.DirectorySeparatorChar))
                        {
                            continue;
                        }

                        NeedBackupFileList.Add(f.FullName);
                    }

                    // Files with no installed counterpart are added only here, so they are copied
                    // but not backed up.
                    UpdateFileList.Add(f.FullName);
                }
            }

            AddLog($"更新ファイル{UpdateFileList.Count}件");
        }

        public void DeleteBackup()
        {
            var title = "バックアップフォルダ削除";

            // Deletion errors go to SetErr rather than being thrown, so a leftover backup folder
            // does not fail the update.
            Skin.Log(title, () =>
            {
                try
                {
                    BefoSoftDirPath.ToDir().DeleteIfExists(true);
                }
                catch (Exception ex)
                {
                    SetErr(ex);
                }

                return;
            });
        }

        /// <summary>
        /// Copies one update file over its installed counterpart, making at most 11 attempts while
        /// i runs from 0 to 10. After each failure it logs, kills the installed programs again and
        /// waits 100 ms; the 11th failure is rethrown to Update.
        /// </summary>
        private void FileCopy(string source)
        {
            AddLog($"ファイルコピー {source}");
            var destination = ReplaceDirName(source);
            int i = 0;
            while (true)
            {
                try
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(destination));
                    if (File.Exists(destination))
                    {
                        // Resets attributes such as read-only, which would make File.Copy with
                        // overwrite fail.
                        File.SetAttributes(destination, FileAttributes.Normal);
                    }

                    File.Copy(source, destination, true);
                    //ファイルを転送できたらループを抜ける
                    break;
                }
                catch (Exception ex)
                {
                    AddLog(ex.Message);
                    KillApps();
                    Thread.Sleep(100);
                    if (i >= 10)
                    {
                        //リトライオーバーしたら呼び出し元に例外をスローする
                        throw;
                    }
                }
                finally
                {
                    i++;
                }
            }
        }

        /// <summary>
        /// Deletes target\Manual with everything in it; a failure is only logged, and the update
        /// goes on with whatever was left.
        /// </summary>
        private static void ManualFolderClear(string target)
        {
            try
            {
                if (!Directory.Exists(SoftManualFolder(target)))
                {
                    return;
                }

                var dirInfo = new DirectoryInfo(SoftManualFolder(target));
                //削除に失敗する可能性があるので、読み取り属性を解除する
                RemoveReadonlyAttribute(dirInfo);
                dirInfo.Delete(true);
            }
            catch (Exception)
            {
                AddLog("マニュアルフォルダ削除不可、処理続行。");
            }
        }

        //ディレクトリ、およびそのディレクトリ内のファイル、
        //およびサブディレクトリの属性を削除する
        private static void RemoveReadonlyAttribute(DirectoryInfo dirInfo)
        {
            //ルートディレクトリの属性を削除
            if ((dirInfo.Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
            {
                // Setting Normal also drops any other attributes, such as Hidden, on read-only
                // entries.
                dirInfo.Attributes = FileAttributes.Normal;
            }

            //ディレクトリ内のすべてのファイルの属性を削除
            foreach (var fi in dirInfo.GetFiles())
            {
                if ((fi.Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                {
                    fi.Attributes = FileAttributes.Normal;
                }
            }

            //サブディレクトリの属性を削除
            foreach (var di in dirInfo.GetDirectories())
            {
                // Recurses through every level, so Delete(true) can then remove the whole tree.
                RemoveReadonlyAttribute(di);
            }
        }


        /// <summary>
        /// Replaces every occurrence, case-sensitively: with UpdateFolder C:\Work\Update and
        /// TargetFolder C:\App, C:\Work\Update\bin\a.dll becomes C:\App\bin\a.dll.
        /// </summary>
        private string ReplaceDirName(string baseStr)
        {
            return baseStr.Replace(UpdateFolder, TargetFolder);
        }

        public void RewriteBackup()
        {
            const string title = "バックアップ書き戻し";
            Skin.Log(title, () =>
            {
                foreach (var backup in BackupCompFileList)
                {
                    // Reverses the BackupSoft mapping by swapping the backup-folder prefix for the
                    // installed folder; the copy overwrites whatever the update wrote there.
                    var target = backup.Replace(BefoSoftDirPath, TargetFolder);
                    var f = backup.ToFile();
                    try
                    {
                        if (!f.Exists)
                        {
                            continue;
                        }

                        f.CopyTo(target, true);
                    }
                    catch (Exception ex)
                    {
                        SetErr(ex);
                    }
                }

                // The backup folder is deleted after the restore pass, even if some files failed
                // to copy back.
                DeleteBackup();
            });
        }

        private static string SoftManualFolder(string target)
        {
            // Joined with a literal backslash rather than Path.Combine.
            return $@"{target}\Manual";
        }

        public void Update()
        {
            // An empty list means nothing differs, so no backup folder is created.
            if (UpdateFileList.Count <= 0)
            {
                AddLog("更新ファイル０件終了");
                return;
            }

            // The backup is taken once, before any retry, so the retries cannot replace it with
            // partly updated files.
            BackupSoft();
            AddLog("ソフトウェアの更新を行います。");
            var i = 0;
            while (true)
            {
                try
                {
                    // Each attempt clears the Manual folder and copies every listed file again
                    // from the start. Attempts run with i from 0 to 11, 10 ms apart, and the
                    // twelfth failure is rethrown to Program.Main.
                    if (!Directory.Exists(TargetFolder))
                    {
                        throw new Exception($"フォルダ \"{TargetFolder}\" がありません。");
                    }

                    ManualFolderClear(TargetFolder);
                    UpdateFileCopy();
                    break;
                }
                catch (Exception)
                {
                    if (i > 10)
                    {
                        throw;
                    }
                }
                finally
                {
                    i++;
                    Thread.Sleep(10);
                }
            }
        }

        private void UpdateFileCopy()
        {
            foreach (var file in UpdateFileList)
            {
                FileCopy(file);
            }
        }
    }
}
