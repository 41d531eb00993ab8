/*
 * Runs as a separate updater process. Its arguments name the update folder, the installed folder
 * and the program to restart. It can wait for a given process id to exit and kills that process
 * after a timeout, then force-closes programs found in the installed folder. It then drives
 * UpdateSeq in a fixed order: build the file list, wait, copy, delete the backup. Any exception
 * restores files from the backup when an UpdateSeq exists. Either way an UpdateResult file is
 * written and the program is started again, and the exit code is 0 on success and 1 on failure.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using Ralvero.Common.Data;
using Ralvero.Common.Data.Err;
using Ralvero.VALVARIO.KMLib.AutoVersionUp;

namespace Ralvero.Ixberia_0040822.McaoUpdate
{
    internal static class Program
    {
        /// <summary>
        /// Writes to the console until a Log has been created from the fifth argument, so messages
        /// logged before that point, such as the process id, never reach the log file.
        /// </summary>
        internal static void AddLog(string msg)
        {
            if (Log == null)
            {
                Console.WriteLine(msg);
                return;
            }

            AddLog("Updater", msg);
        }

        /// <summary>
        ///     ログの追加
        /// </summary>
        private static void AddLog(string category, string msg, bool err = false)
        {
            // The only caller is the one-argument overload, which checks Log for null first and
            // passes the category Updater.
            Log.Add(category, msg, err);
        }

        private static int Main(string[] args)
        {
            try
            {
                // Argument 0 is the folder holding the new files, 1 the installed folder and 2 the
                // program name. Optional argument 3 is a process id to wait for and optional
                // argument 4 the log location; with fewer than three arguments this indexing
                // throws.
                UpdateFolder = args[0];
                TargetFolder = args[1];
                var target = args[2];
                // A ".exe" left after removing the extension is removed too, so a name like
                // "App.exe.config" also gives "App.exe".
                var baseName = Path.GetFileNameWithoutExtension(target);
                // For "Tool.dll" this gives "Tool" and then "Tool.exe"; the result always ends in
                // ".exe" and is later joined to the installed folder as TargetFile.
                FileName = (baseName.EndsWith(".exe", StringComparison.OrdinalIgnoreCase) ? Path.GetFileNameWithoutExtension(baseName) : baseName) + ".exe";
                // int.MinValue marks that no process id was given and selects the fixed wait
                // below.
                var processId = int.MinValue;
                if (args.ContainsIndex(3))
                {
                    if (!int.TryParse(args[3], out processId))
                    {
                        throw new Exception($"プロセスIDの変換に失敗しました\n文字列=[{args[3]}]");
                    }
                    AddLog($"プロセスID={processId}");
                }
                
                if (args.ContainsIndex(4))
                {
                    // Created only after FileName is set, because IsLogger reads it to choose an
                    // hourly rather than daily file-name format.
                    Log = new Log(args[4])
                    {
                        KeepDays     = 30,
                        MaxSumSize   = 1000 * 1000 * 1000,
                        FileNameFormat = IsLogger ? "yyyyMMddHH" : "yyyyMMdd"
                    };
                    Log.StartLog();
                }

                AddLog($"{target}終了待機中...");
                if (processId != int.MinValue)
                {
                    var c      = 0;
                    var isKill = false;
                    // Polls the process list every 10 ms while the process is present, up to
                    // WaitCount (30000) polls, about 300 seconds plus polling time. Once the
                    // process is gone it waits one more second and leaves; if the count is used
                    // up, the process is killed instead.
                    while (true)
                    {
                        var procs = Process.GetProcesses();
                        try
                        {
                            if (procs.Length > 0 && procs.Any(x => x.Id == processId) &&
                                c < WaitCount)
                            {
                                c++;
                                Thread.Sleep(10);
                                continue;
                            }

                            if (c >= WaitCount)
                            {
                                isKill = true;
                            }

                            Thread.Sleep(1000);
                            break;
                        }
                        finally
                        {
                            // Runs on every pass, including each continue, so every Process
                            // snapshot is released; the kill happens here only after the count was
                            // reached.
                            foreach (var proc in procs)
                            {
                                if (isKill && proc.Id == processId)
                                {
                                    AddLog($"{proc.ProcessName}({proc.Id}) 強制終了");
                                    proc.DefinitelyKill();
                                }

                                proc.Close();
                                proc.Dispose();
                            }
                        }
                    }
                }
                else
                {
                    // With no process id it waits a fixed 10 seconds instead.
                    Thread.Sleep(10000);
                }

                // Kills the installed programs before any file is compared or overwritten.
                KillApps();

                // Seq is set before any step inside UpdateSeq can fail, so the catch block can
                // restore from its backup; a failure earlier than this leaves Seq null and no
                // restore runs.
                Seq = new global::McaoUpdate.UpdateSeq(TargetFolder, UpdateFolder);
                Seq.CreateUpdateFileList();
                //--更新のために１秒待ちます。
                Thread.Sleep(1000);
                Seq.Update();
                AddLog("アップデートが完了しました。");
                // The backup is removed only after Update has returned without throwing.
                Seq.DeleteBackup();
                StartExe(false);
                return 0; //--正常終了します。
            }
            catch (Exception ex)
            {
                AddLog("アップデートに失敗しました。\n\nエラー: " + ex.Message);
                // Copies back only the files BackupSoft managed to back up, then deletes the
                // backup folder.
                Seq?.RewriteBackup();
                StartExe(true);
                return 1; //--異常終了します。
            }
            finally
            {
                Log?.StopLog();
            }
        }

        /// <summary>
        /// Number of 10 ms polls allowed before the awaited process is killed.
        /// </summary>
        private static int WaitCount => 30000;
        /// <summary>
        /// Case-insensitive match on the derived program name.
        /// </summary>
        private static bool IsLogger => FileName.ContainsIgnoreCase("Logger");

        
        public static void SetErr(string msg)
        {
            Ralvero.Common.Data.Err.Common.SetErr(msg);
        }
        public static void SetErr(Exception ex)
        {
            Ralvero.Common.Data.Err.Common.SetErr(ex);
        }
        public static void SetErr(string category, string msg)
        {
            Ralvero.Common.Data.Err.Common.SetErr(category, msg);
        }

        private static string FileName { get; set; }
        private static Log Log { get; set; }
        private static global::McaoUpdate.UpdateSeq Seq { get; set; }
        private static string TargetFolder { get; set; }
        private static string UpdateFolder { get; set; }
        private static string TargetFile => Path.Combine(TargetFolder, FileName);

        /// <summary>
        /// Writes UpdateResult.ini into the installed folder with the outcome and its creation
        /// time, then starts the program with /FileAssoc /Updated; called on both the success and
        /// the failure path.
        /// </summary>
        private static void StartExe(bool isFaild)
        {
            var result = new UpdateResult
            {
                IsFaild = isFaild
            };
            result.Write(TargetFolder.ToDir());
            var arg = "/FileAssoc /Updated";
            Process.Start(TargetFile, arg);
            AddLog($"Process.Start {TargetFile} {arg}");
        }

        /// <summary>
        /// Also called from UpdateSeq.FileCopy after each failed copy. A process is killed if
        /// ContainsIgnoreCase finds its name in the list of .exe names, without extension, from the
        /// installed folder, or if its name contains a fixed text. Every Process object is closed
        /// and disposed whether or not it was killed.
        /// </summary>
        public static void KillApps()
        {
            //--更新するソフトと、親プロセスのプロセスを終了させます。
            var appNames = TargetFolder.ToDir().GetFiles("*.exe").ToList(x => x.NameWithoutExtension());
            var app      = Process.GetProcesses();
            foreach (var process in app)
            {
                Skin.ExceptionResult(() =>
                {
                    var isKill = process.ProcessName.ContainsIgnoreCase("KOM-MICS");
                    if (appNames.ContainsIgnoreCase(process.ProcessName))
                    {
                        isKill = true;
                    }

                    if (isKill)
                    {
                        AddLog($"{process.ProcessName}({process.Id}) 強制終了");
                        process.DefinitelyKill();
                    }

                    process.Close();
                    process.Dispose();
                });
            }
        }
    }
}
