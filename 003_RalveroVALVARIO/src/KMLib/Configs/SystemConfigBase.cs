/*
 * Picks, checks, reads and backs up the system configuration file kept in a directory. Init sets
 * the directory and, when started with a ConfigSelect command-line key, lets the user pick among
 * several matching .param files. DefaultFilePath then resolves the file for Read, Write and
 * Backup. Read, Write and Backup are Synchronized, so they share one lock on the instance. Every
 * read and write goes through FileIsValid. Write schedules a delayed copy into one of three
 * rotating .bak files, and Read falls back to a valid backup when the main file fails the checks.
 */
using Ralvero.Common;
using Ralvero.Common.Data;
using Ralvero.Common.UI;
using Ralvero.Common.CommandLine;
using Ralvero.VALVARIO.KMLib.Forms;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace Ralvero.VALVARIO.KMLib.Configs
{
    /// <summary>
    /// Systemの設定の基底
    /// </summary>
    public abstract class SystemConfigBase : ConfigBase
    {
        /// <summary>
        /// 存在しなければならないINIにあるべきSection
        /// </summary>
        protected abstract string[] MandatorySections { get; }

        /// <summary>
        /// 初期化する
        /// </summary>
        /// <param name="dirName"></param>
        /// <param name="canSelect"></param>
        public void Init(string dirName, bool canSelect)
        {
            // FileName is cleared first so that DefaultFilePath falls back to ProductName +
            // ".param" whenever no file is picked below.
            DirName = dirName;
            FileName = "";

            if (!canSelect)
                return;

            // The choice dialog is offered only when canSelect is true and the command line
            // carries a ConfigSelect key. Otherwise the default file name stays in force.
            var commandLine = new CommandLineArgs();
            if (!commandLine.ContainsKey("ConfigSelect"))
                return;

            // For example, with ProductName "App" the files App.param, App_B.param and App+.param
            // all match, and the next step drops App+.param.
            var files = DirName.ToDir().GetFiles(Application.ProductName + "*.param").OrderBy(true, x => x.LastWriteTime).ToList();

            // 特殊ファイルを省く
            files = files.Where(x => !x.Name.Contains("+.param")).ToList();

            // With zero or one candidate there is nothing to choose, so FileName stays empty.
            if (files.Count <= 1)
                return;

            // The default is the first file in the OrderBy(true, LastWriteTime) ordering.
            // FirstOrDefault cannot return null here because at least two files remain.
            var defaultFile = files.FirstOrDefault().Name;
            var fileNames = files.Select(x => x.Name).OrderBy().ToList();
            var f = new KmSelectForm<string>();
            f.Message = "Config file select";
            f.Size = new System.Drawing.Size(800, 700);
            f.SetItems(fileNames);
            f.SelectedValue = defaultFile;
            f.TopMost = true;
            f.ShowInTaskbar = true;
            f.ShowDialogAndDispose();
            // If the dialog is cancelled, FileName stays empty and the default ProductName.param
            // is used.
            if (f.DialogResult.IsNotOk())
                return;
            this.FileName = f.SelectedValue;
            // The comparison ignores case. Only a pick that differs from the first-ordered file
            // triggers the move below, and FileName is set either way.
            if (!FileName.EqualsIgnoreCase(defaultFile))
            {
                Skin.ExceptionLog(() =>
                {
                    string BackupDirectoryName = ".TempBackup";
                    var dir = dirName.ToDir();
                    var containerDir = dir.Parent;
                    // The Temp subfolder of dirName is moved into a subfolder of the parent's
                    // .TempBackup directory, named from DateTime.Now.
                    var newDir = containerDir.GetDirectory(BackupDirectoryName + "\\" + DateTime.Now.ToYYMMDD_HHMMSS(true));
                    newDir.Create();
                    dir.GetDirectory("Temp").MoveTo(newDir, true);
                });
            }
        }
        /// <summary>
        /// デフォルト設定ファイルパス
        /// </summary>
        protected override string DefaultFilePath
        {
            get
            {
                // DirName must already be set by Init or CopyFrom; an empty DirName throws instead
                // of producing a relative path.
                if (DirName.IsNullOrEmpty())
                    throw Exceptions.Application("DirName error [" + DirName + "]");
                // For example, DirName "C:\cfg" with an empty FileName and ProductName "App" gives
                // "C:\cfg\App.param".
                return DirName + "\\" + FileName.ToNotEmpty(Application.ProductName + ".param");
            }
        }

        /// <summary>
        /// パス
        /// </summary>
        public string FilePath
        {
            get
            {
                return DefaultFilePath;
            }
        }
		/// <summary>
		/// オブジェクトのパラメータをコピーする
		/// </summary>
		/// <param name="config"></param>
		public override void CopyFrom(ConfigBase config)
		{
			base.CopyFrom(config);
			// FileName and DirName are copied as well, so the copy resolves DefaultFilePath to the
			// same file.
			if (config is SystemConfigBase o)
			{
                this.FileName = o.FileName;
                this.DirName = o.DirName;
			}
		}
		/// <summary>
		/// Synchronized locks on the instance, so Write, Read and Backup on one object never run at
		/// the same time.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
        public bool Write()
        {
            return Skin.Log(nameof(SystemConfigBase), nameof(Write), () =>
            {
                // If the base write fails, false is returned and no backup is scheduled.
                if (base.Write().IsNot())
                    return false;
                var filePath = DefaultFilePath;
                // The result is ignored; the call only records the state of the freshly written
                // file.
                FileIsValid(filePath);// ログ出力のため呼ぶ
                // The backup runs later on Skin.Async after a 30.Sec() sleep. Because Backup takes
                // the same instance lock, it waits for any Write or Read in progress.
                Skin.Async(() =>
                {
                    30.Sec().Sleep();
                    Backup();
                });
                return true;
            });
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        private void Backup()
        {
            Skin.Log(nameof(SystemConfigBase), nameof(Backup), () =>
            {
                Skin.ExceptionIgnore(() =>
                {
                    var path0 = DefaultFilePath;
                    // An invalid main file is never copied, so a bad write cannot overwrite a good
                    // backup.
                    if (!FileIsValid(path0))
                        return;
                    // The slot with the oldest LastWriteTime is overwritten, which rotates through
                    // the three paths. A missing .bak reports the .NET placeholder time for absent
                    // files, so empty slots are filled first.
                    var path = BackupFilePaths.OrderBy(x => x.ToFile().LastWriteTime).First();
                    App.AddLog(this.Method(), new { path }.GetDump(), false);
                    // The copy overwrites the chosen slot and is then checked only so its state is
                    // logged.
                    DefaultFilePath.ToFile().CopyTo(path, true);
                    FileIsValid(path);
                });
            });
        }
        /// <summary>
        /// Iniファイルを読込む
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public bool Read()
        {
            return Skin.Log(nameof(SystemConfigBase), nameof(Read), (logArgs) => 
            {
                var path = DefaultFilePath;
                // When the main file fails the checks, the first valid backup in OrderBy(true,
                // LastWriteTime) order is used instead.
                if (!FileIsValid(path))
                {
                    var path2 = BackupFilePaths
                        .Where(FileIsValid)
                        .OrderBy(true, (x) => x.ToFile().LastWriteTime)
                        .FirstOrDefault();
                    // If no backup is valid either, the original path is still passed to
                    // base.Read.
                    if (path2 != null)
                        path = path2;
                }
                logArgs.AddLog("File=" + path);
                return base.Read(path);
            });
        }
        /// <summary>
        /// ファイルの正当性チェック
        /// </summary>
        /// <returns></returns>
        private bool FileIsValid(string filePath)
        {
            (bool valid, System.IO.FileInfo fileInfo, string reason) Check()
            {
                var fileInfo = filePath.ToFile();
                // Each failure returns a reason string that is logged below together with size and
                // time.
                if (fileInfo == null)
                    return (false, null, "file null");
                if (!fileInfo.Exists)
                    return (false, fileInfo, "file not exists");
                if (fileInfo.Length <= 0)
                    return (false, fileInfo, "file length 0");

                var bytes = fileInfo.ReadAllBytes();

                // A trailing 0x00 byte marks the file as invalid even when its length is positive.
                if (bytes.Last() == 0)
                    return (false, fileInfo, "file last 0x00");
                // セクションのチェック
                try
                {
                    using (var ini = this.CreateIni(filePath))
                    {
                        // SQLite-backed ini objects are checked through their section list. Any
                        // other ini type is checked by searching the raw text.
                        var sqliteIni = ini is IniOnSQLite || ini is IniOnSQLiteST;
                        if (sqliteIni)
                        {
                            var sections = ini.GetSections();
                            foreach (var section in MandatorySections)
                                if (sections.Any(x => x.EqualsIgnoreCase(section)).IsNot())
                                    return (false, fileInfo, "section(" + section + ") not exists");
                        }
                        else
                        {
                            // 改行コード
                            string bString = bytes.DecodeToStr();
                            var cString = bString.ToUpper();
                            foreach (var headerName in MandatorySections)
                            {
                                String upperHeaderName = headerName.ToUpper();
                                // The header must be followed by a carriage return. For example,
                                // "[System]\r\n" matches the mandatory section "system", but a
                                // file using bare "\n" line endings fails. The match ignores case
                                // because both sides are upper-cased.
                                if (cString.Contains("[" + upperHeaderName + "]\r").IsNot())
                                    return (false, fileInfo, "section(" + headerName + ") not exists");
                            }
                        }
                        return (true, fileInfo, "");
                    }
                }
                catch (Exception ex)
                {
                    // Any failure while opening or parsing is recorded and reported as invalid
                    // rather than thrown.
                    App.SetErr(ex);
                    return (false, fileInfo, "File unknownErr Err=" + ex.Message);
                }
            }
            var (valid, info, reason) = Check();
            // ?? binds tighter than ?:, so a null or missing file logs the default time and a
            // length of 0.
            var lastWriteTime = info?.Exists ?? false ? info.LastWriteTime : default(DateTime);
            var length = info?.Exists ?? false ? info.Length : 0;
            App.AddLog(this.Method(), new { filePath, valid, lastWriteTime, length, reason }.GetDump(), false);
            return valid;
        }
        
        #region privates
        /// <summary>
        /// The list is rebuilt on every access from DefaultFilePath. For example,
        /// "C:\cfg\App.param" gives "App.param.bak", "App.param_2.bak" and "App.param_3.bak" in the
        /// same folder.
        /// </summary>
        private List<string> BackupFilePaths => new List<string>() { DefaultFilePath + ".bak", DefaultFilePath + "_2.bak", DefaultFilePath + "_3.bak" };
        private string FileName { get; set; } = "";
        private string DirName { get; set; } = "";
        #endregion
    }
}
