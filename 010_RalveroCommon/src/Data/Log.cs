/*
 * Buffers log lines and screen captures in memory and writes them from a background worker to
 * dated files in one folder, pruning old output as it goes. The static Add overloads format a
 * message with its category, ERR marker, timestamp and, for errors, diagnostics. They hand it to
 * every Log or TraceEventSender in Trace.Listeners, whose WriteLine puts it into LogQueue or, for
 * a [ScreenCapture] tag, also grabs the primary screen into ScreenCaptureQ. StartLog has to run
 * first: it starts the worker, whose DoWork loop calls RefreshFile under mWriteLock to append due
 * lines, save images and delete expired files. ErrLog never joins Trace.Listeners and is fed only
 * by Err.Common.ErrSet.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Management;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Char = System.Char;
using Ralvero.Common.UI;









namespace Ralvero.Common.Data
{
    /// <summary>
    /// Derives from TextWriterTraceListener so it can sit in Trace.Listeners; the overridden Write
    /// and WriteLine queue data instead of writing to a base stream.
    /// </summary>
    public class Log : TextWriterTraceListener
    {
        /// <summary>
        /// Raised by the static Add before any formatting, with a null sender and the caller's
        /// original text and flag, so a text containing 'ERR ' still arrives with IsError false if
        /// the caller passed false.
        /// </summary>
        public static event EventHandler<LogAddedEventArgs> Added;

        private readonly string mFolder;
        /// <summary>
        /// Guards StartLog and StopLog so repeated calls neither start a second worker nor remove
        /// the listener twice.
        /// </summary>
        private bool mLogging;
        private ILogMonitor mMonitor;
        /// <summary>
        /// Age limit in days for DeleteLogFile; files last written more than this many days ago are
        /// removed.
        /// </summary>
        private int mKeepDays = 10;

        /// <summary>
        /// Empty means the name comes from ToYYYYMMDD; otherwise it is a DateTime format string
        /// applied to the current time, so the target file changes whenever the formatted time
        /// changes.
        /// </summary>
        public string FileNameFormat { get; set; } = "";
        public string FileNameSuffix { get; set; } = "";
        /// <summary>
        /// Time of the last pruning pass; the default value makes the first DeleteLogFile run at
        /// once, after which it runs at most once an hour.
        /// </summary>
        private DateTime FileDeletedDate { get; set; }

        /// <summary>
        /// Pending text lines keyed by timestamp; filled by WriteLine from any thread and drained
        /// by WriteLogFileByQ.
        /// </summary>
        private LogQueue LogQ { get; }
        /// <summary>
        /// Captured bitmaps waiting to be saved; each item owns its Bitmap until
        /// WriteScreenCaptureByQ saves and disposes it.
        /// </summary>
        private ThreadSafeQueue<ScreenCaptureLogItem> ScreenCaptureQ { get; }
        /// <summary>
        /// Number of newest .png files DeleteScreenCaptureFile leaves in the folder.
        /// </summary>
        private int ScreenCaptureKeepCount { get; } = 10;

        private AsyncWork Work { get; set; }
        /// <summary>
        /// Serializes RefreshFile between the worker and WriteLine callers in immediate mode, so
        /// two writers never append to the file or delete files at the same time.
        /// </summary>
        private readonly object mWriteLock = new object();
        /// <summary>
        /// Total byte budget for log files; the constructor sets -1, and any value of zero or less
        /// turns the size limit off.
        /// </summary>
        public long MaxSumSize { get; set; }
        /// <summary>
        /// When true, WriteLine calls RefreshFile on the caller's thread instead of leaving it to
        /// the worker.
        /// </summary>
        public bool IsImmediateWriting { get; set; }
        /// <summary>
        /// Written once as the first line of a file that did not exist before the write.
        /// </summary>
        public string Header { get; set; } = "";
        public LogStyle Style { get; set; }

        public Log(string folder)
        {
            Program.Init();

            mFolder = folder;
            // A relative folder is resolved against the executable's directory, not the working
            // directory; for example "Log" becomes a Log folder beside the .exe.
            if (!Path.IsPathRooted(mFolder))
            {
                mFolder = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), mFolder);
            }

            FileDeletedDate = new DateTime();

            LogQ = new LogQueue();
            ScreenCaptureQ = new ThreadSafeQueue<ScreenCaptureLogItem>();
            MaxSumSize = -1;
        }

        /// <summary>
        /// Csv style changes both this extension and the timestamp separator below; DeleteLogFile
        /// also filters by the extension, so files of the other style are not pruned.
        /// </summary>
        private string Ext
        {
            get
            {
                if (Style == LogStyle.Csv)
                {
                    return ".csv";
                }
                else
                {
                    return ".log";
                }
            }
        }

        private string Separator
        {
            get
            {
                if (Style == LogStyle.Csv)
                {
                    return ",";
                }
                else
                {
                    return ":";
                }
            }
        }

        public int KeepDays
        {
            get
            {
                return mKeepDays;
            }
            set
            {
                mKeepDays = value;
            }
        }

        public virtual void StartLog()
        {
            StartLog(true, true);
        }

        /// <summary>
        /// Only the first call has effect until StopLog. With addTraceListener false, messages from
        /// the static Add never reach this instance, because Add writes only to listeners found in
        /// Trace.Listeners.
        /// </summary>
        public void StartLog(bool addTraceListener, bool addStartLog)
        {
            if (!mLogging)
            {
                Work = new AsyncWork();
                Work.Start(DoWork);

                if (addTraceListener)
                {
                    Trace.Listeners.Add(this);
                }

                mLogging = true;

                if (addStartLog)
                {
                    // Start banner: 100 dashes, then the environment summary from WriteAppInfo;
                    // both go through Add, so they reach this instance only if it was registered
                    // above.
                    Add(new string('-', 100));
                    WriteAppInfo();
                }
            }
        }

        /// <summary>
        /// Clearing the flag and removing the listener first stops new Add traffic; cancellation
        /// then lets DoWork drain what remains, waiting with a 2000 limit.
        /// </summary>
        public virtual void StopLog()
        {
            if (mLogging)
            {
                mLogging = false;
                Trace.Listeners.Remove(this);
                Work.CancelAndWait(false, 2000);
            }
        }

        /// <summary>
        /// Keeps looping after cancellation until both queues are empty, so lines and captures
        /// queued before StopLog are still written. Each pass sleeps 200 ms, matching the 200 ms
        /// age DequeueItems requires.
        /// </summary>
        private void DoWork()
        {
            Thread.CurrentThread.SetName("Log");

            while (!Work.CancellationPending || LogQ.Count >= 1 || ScreenCaptureQ.Count >= 1)
            {
                Thread.Sleep(200);

                if (!IsImmediateWriting || Work.CancellationPending)
                {
                    // In immediate mode WriteLine flushes on the caller's thread, so the worker
                    // only idles here until it is cancelled, then writes what remains.
                    RefreshFile();
                }
            }
        }

        private void RefreshFile()
        {
            // The lock covers the whole try block, and the empty catch drops any IO or imaging
            // exception so that only the current pass ends and the worker loop continues.
            lock (mWriteLock)
            try
            {
                WriteLogFileByQ();
                WriteScreenCaptureByQ();

                DeleteLogFile();
            }
            catch
            {
            }
        }

        private void WriteLogFileByQ()
        {
            // Takes only entries at least 200 ms old, sorted by time; younger ones wait for a
            // later pass. The file is opened in append mode per batch and closed again, so nothing
            // holds it open between passes.
            var items = LogQ.DequeueItems(200);
            if (items.Count <= 0)
                return;

            Directory.CreateDirectory(mFolder);
            var filePath = FilePath;
            // Checked before opening because the StreamWriter creates the file; the header goes
            // only into a file this call created.
            var isExist = filePath.ToFile().Exists;

            using (TextWriter tw = new StreamWriter(filePath, true, SJis.Encoding))
            {
                if (!isExist && !Header.IsNullOrEmpty())
                {
                    tw.WriteLine(Header);
                }
                for (var i = 0; i < items.Count; i++)
                {
                    // Each line is the entry's timestamp, the style separator and the text, so in
                    // Csv style the timestamp becomes its own column; the same line is shown on
                    // the monitor if one is set.
                    var msg = items[i].Key.ToYYYYMMDD_HHMMSSFFF(false) + Separator + items[i].Value;
                    tw.WriteLine(msg);
                    mMonitor?.ShowLog(msg);
                }
            }
        }

        /// <summary>
        /// Recomputed on every read from the current time, so with default naming a batch written
        /// after midnight lands in the next day's file. Example: FileNameSuffix "err" with Csv
        /// style gives &lt;date&gt;_err.csv in the log folder.
        /// </summary>
        public string FilePath
        {
            get
            {
                var filePath = "";
                if (FileNameFormat == "")
                {
                    filePath = DateTime.Now.ToYYYYMMDD(true);
                }
                else
                {
                    filePath = DateTime.Now.ToString(FileNameFormat);
                }

                if (FileNameSuffix.IsNotEmpty())
                {
                    filePath += "_" + FileNameSuffix;
                }

                return Path.Combine(mFolder, filePath + Ext);
            }
        }

        private void WriteScreenCaptureByQ()
        {
            // All pending captures are saved in one pass, unlike text lines, which are held back
            // by age.
            var items = ScreenCaptureQ.DequeueAll();
            if (items.Count <= 0)
                return;

            Directory.CreateDirectory(mFolder);
            foreach (var item in items)
            {
                Skin.ExceptionIgnore(() =>
                {
                    // The bitmap is disposed right after saving, ending the ownership that began
                    // in EnqueueScreenCapture.
                    item.Image.Save(item.File.FullName);
                    item.Image.Dispose();
                });
            }

            // Pruning of .png files runs only in a pass that had captures to save.
            DeleteScreenCaptureFile();
        }

        public ILogMonitor Monitor
        {
            get
            {
                return mMonitor;
            }
            set
            {
                mMonitor = value;
            }
        }

        /// <summary>
        /// Partial writes are dropped; only whole lines passed to WriteLine reach the queues.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override void Write(string message)
        {
        }

        /// <summary>
        /// Called by the static Add, by Trace when this instance is registered, and by ErrLog. A
        /// line whose first 50 characters contain [ScreenCapture] triggers a screenshot, and
        /// EnqueueScreenCapture then queues the text too; a null message goes to LogQ as is.
        /// </summary>
        public override void WriteLine(string message)
        {
            if (message?.Left(50).Contains("[ScreenCapture]") ?? false)
            {
                EnqueueScreenCapture(message);
            }
            else
            {
                LogQ.Enqueue(message);
            }

            if (IsImmediateWriting)
            {
                RefreshFile();
            }
        }

        private void EnqueueScreenCapture(string message)
        {
            Skin.ExceptionIgnore(() =>
            {
                // The file name is everything after the tag up to the end of the line; for
                // WriteScreenCapture this is the generated .png name, resolved inside the log
                // folder.
                var fileName = message.Match(@"\[ScreenCapture\](.*)$").Groups[1].Value;
                var file = mFolder.ToDir().GetFile(fileName);

                // Only the primary screen is captured, at its full bounds and on the caller's
                // thread; the slower file save is left to RefreshFile.
                var bmp = new Bitmap(Screen.PrimaryScreen.Bounds.Width, Screen.PrimaryScreen.Bounds.Height);
                using (var g = Graphics.FromImage(bmp))
                {
                    g.CopyFromScreen(new Point(0, 0), new Point(0, 0), bmp.Size);
                }

                ScreenCaptureQ.Enqueue(new ScreenCaptureLogItem()
                {
                    Image = bmp,
                    File = file,
                });
                // The text line is queued after the capture, so a failure while capturing also
                // keeps this line out of the log.
                LogQ.Enqueue(message);
            });
        }

        private void DeleteLogFile()
        {
            // Runs at most once an hour; Abs also treats a clock moved back by more than an hour
            // as due.
            if ((DateTime.Now - FileDeletedDate).TotalHours.Abs() < 1)
                return;

            FileDeletedDate = DateTime.Now;

            // Every file with the current extension in the folder is considered, newest first by
            // last write time, whatever its name pattern.
            var list = new List<string>(Directory.GetFiles(mFolder, "*" + Ext));
            list.Sort((x, y) => File.GetLastWriteTime(y).CompareTo(File.GetLastWriteTime(x)));

            long sumSize = 0;
            foreach (var filePath in list)
            {
                var isDelete = false;

                var file = filePath.ToFile();
                var lastWriteTime = file.LastWriteTime;
                if ((DateTime.Now - lastWriteTime).TotalDays > mKeepDays)
                {
                    isDelete = true;
                }
                // The size check uses the total of newer files only, before adding this one, so
                // the file that crosses the budget is kept. Example with MaxSumSize 100 and sizes
                // 60, 60, 60 newest first: the totals checked are 0, 60 and 120, so only the third
                // is deleted.
                if (MaxSumSize > 0 && sumSize > MaxSumSize)
                {
                    isDelete = true;
                }
                sumSize += file.Length;

                if (isDelete)
                {
                    file.Delete();
                }
            }
        }

        private void DeleteScreenCaptureFile()
        {
            // Keeps the ScreenCaptureKeepCount newest .png files in the folder and deletes the
            // rest, whatever code created them.
            var files = new List<string>(Directory.GetFiles(mFolder, "*.png"));
            files.Sort((x, y) => File.GetLastWriteTime(y).CompareTo(File.GetLastWriteTime(x)));

            foreach (var item in files.Skip(ScreenCaptureKeepCount))
            {
                item.ToFile().Delete();
            }
        }

        /// <summary>
        /// The forced collection comes first so the working set is read after garbage is freed;
        /// Refresh discards cached process values.
        /// </summary>
        public static void WriteMemorySize()
        {
            GC.Collect();
            var current = Process.GetCurrentProcess();
            current.Refresh();
            Add("WorkingSet:" + current.WorkingSet64.ToString() + "  VirtualMemorySize:" + current.VirtualMemorySize64.ToString());
        }

        public static void WriteStackTrace()
        {
            Skin.ExceptionIgnore(() =>
            {
                Add(GetStackTraceStr());
            });
        }

        /// <summary>
        /// Called from StartLog; the whole summary runs inside Skin.Async, and each line goes
        /// through Add, so it is written to every registered Log, not only the one that started.
        /// </summary>
        private static void WriteAppInfo()
        {
            Skin.Async(() =>
            {
                Skin.ExceptionIgnore(() =>
                {
                    Add("OS " + Environment.OSVersion.VersionString + " (" + GetOsName() + ")");
                    Add("ExecutablePath " + Application.ExecutablePath);
                    Add("DllPath " + Assembly.GetExecutingAssembly().Location);
                    Add("CommandLine " + Environment.CommandLine);
                    Add("MachineName " + Environment.MachineName);
                    Add("UserName " + Environment.UserName);
                    Add("Screen " + Screen.AllScreens.Select(x => string.Format("{0},{1}", x.Bounds.Width, x.Bounds.Height)).JoinStr(" "));
                    Skin.ExceptionIgnore(() =>
                    {
                        // The drive letter is the first character of the system directory; that
                        // drive's volume serial is read through WMI inside its own ExceptionIgnore
                        // block, separate from the rest of the summary.
                        var driveName = Environment.SystemDirectory.Substring(0, 1);
                        var driveNo = new ManagementObject("Win32_LogicalDisk.DeviceID=\"" + driveName + ":\"").Properties["VolumeSerialNumber"].Value.ToString();
                        Add("Disk " + driveNo);
                    });

                    Add(string.Format("Cpu {0} (ProcessorCount{1})", SystemInfo.CpuName, Environment.ProcessorCount));
                    Add("Board " + SystemInfo.BoardName);
                    // Divides by 1024 three times and labels the result GB; G4 keeps four
                    // significant digits, e.g. 12.3456 prints as 12.35.
                    var size = SystemInfo.TotalPhysicalMemorySize.ToDbl() / 1024 / 1024 / 1024;
                    Add("TotalPhysicalMemorySize[GB] " + size.ToString("G4"));
                    Add("FreePhysicalMemorySize[GB] " + (SystemInfo.FreePhysicalMemorySize.ToDbl() / 1024 / 1024 / 1024).ToString("G4"));
                    Add("TotalVirtualMemorySize[GB] " + (SystemInfo.TotalVirtualMemorySize.ToDbl() / 1024 / 1024 / 1024).ToString("G4"));
                    Add("FreeVirtualMemorySize[GB] " + (SystemInfo.FreeVirtualMemorySize.ToDbl() / 1024 / 1024 / 1024).ToString("G4"));
                    Add("UAC " + SystemInfo.IsUacEnabled.ToString());
                    Add("AdminConsentPromptEnabled " + SystemInfo.IsAdminConsentPromptEnabled.ToString());

                    // Every .exe and .dll beside this assembly is listed through WriteFileInfo,
                    // executables first.
                    var paths = new List<string>();
                    var dir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                    paths.AddRange(Directory.GetFiles(dir, "*.exe"));
                    paths.AddRange(Directory.GetFiles(dir, "*.dll"));
                    foreach (var path in paths)
                    {
                        WriteFileInfo(path.ToFile());
                    }
                });
            });
        }

        /// <summary>
        /// Emits one line per file: '- ', the name, then size, last write time and version joined
        /// with commas; a missing FileVersion becomes an empty string.
        /// </summary>
        public static void WriteFileInfo(FileInfo file)
        {
            var dic = new Dictionary<string, string>();
            dic.Add("Size", file.Length.ToString());
            dic.Add("LastWriteTime", file.LastWriteTime.ToYYMMDD_HHMMSS(false));

            var ver = FileVersionInfo.GetVersionInfo(file.FullName);
            dic.Add("Version", ver.FileVersion ?? "");

            Add("- " + file.Name + " " + dic.JoinStr(","));
        }

        public static void WriteFileInfo(Assembly assembly)
        {
            WriteFileInfo(assembly.Location.ToFile());
        }

        /// <summary>
        /// Reads the Caption of the first Win32_OperatingSystem instance; returns an empty string
        /// when there is none or the query throws.
        /// </summary>
        private static string GetOsName()
        {
            try
            {
                return Skin.Dispose((dis) =>
                {
                    var os = dis.Add(new ManagementClass("Win32_OperatingSystem"));
                    var osInfo = dis.Add(os.GetInstances()).Cast<ManagementObject>().FirstOrDefault();
                    if (osInfo == null)
                        return "";
                    return osInfo["Caption"].ToString();
                });
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Formats one line and sends it to every Log and TraceEventSender in Trace.Listeners.
        /// </summary>
        public static void Add(string msg, bool err = false)
        {
            if (Added != null)
            {
                Added(null, new LogAddedEventArgs(msg, err));
            }

            // An 'ERR ' marker in the first 50 characters is moved to the front: every occurrence
            // is removed and one is prefixed below, e.g. 'load ERR failed' becomes 'ERR load
            // failed' with err true.
            if (msg.Left(50).Contains("ERR "))
            {
                msg = msg.Replace("ERR ", "");
                err = true;
            }

            if (err)
            {
                msg = "ERR " + msg;
            }

            // This timestamp and ':' prefix is what LogQueue.Enqueue later parses back out as the
            // entry's key.
            msg = DateTime.Now.ToYYYYMMDD_HHMMSSFFF(false) + ":" + msg;

            // For errors, process and system memory figures, handle and thread counts and the
            // calling thread's id and name are appended as indented lines under [Error Info].
            if (err)
            {
                Skin.ExceptionIgnore(() =>
                {
                    msg += "\r\n[Error Info]";
                    msg += "\r\n" + "   GC.GetTotalMemory = {0:#,0}byte".FormatStr(GC.GetTotalMemory(false));
                    var current = Process.GetCurrentProcess();
                    current.Refresh();
                    msg += "\r\n" + "   PrivateMemorySize = {0:#,0}byte".FormatStr(current.PrivateMemorySize64);
                    msg += "\r\n" + "   WorkingSet = {0:#,0}byte".FormatStr(current.WorkingSet64);
                    msg += "\r\n" + "   VirtualMemorySize = {0:#,0}byte".FormatStr(current.VirtualMemorySize64);
                    msg += "\r\n" + "   HandleCount = {0}".FormatStr(current.HandleCount);
                    msg += "\r\n" + "   ThreadsCount = {0}".FormatStr(current.Threads.Count);
                    msg += "\r\n" + string.Format("   ThreadId = {0} {1}", Current.Thread.ManagedThreadId, Current.Thread.Name);
                    msg += "\r\n" + string.Format("   TotalPhysicalMemorySize = {0:#,0}", SystemInfo.TotalPhysicalMemorySize);
                    msg += "\r\n" + string.Format("   FreePhysicalMemorySize = {0:#,0}", SystemInfo.FreePhysicalMemorySize);
                    msg += "\r\n" + string.Format("   TotalVirtualMemorySize = {0:#,0}", SystemInfo.TotalVirtualMemorySize);
                    msg += "\r\n" + string.Format("   FreeVirtualMemorySize = {0:#,0}", SystemInfo.FreeVirtualMemorySize);
                    var th = ThreadInfoManager.GetCurrentInfo();
                    if (th != null)
                    {
                        msg += "\r\n" + string.Format("   ThreadStartTime = {0}", th.StartTime);
                        msg += "\r\n   ThreadCreatedMemo = " + th.CreatedMemo;
                    }
                });
            }

            if (err)
            {
                // The stack trace section is added only when the filtered trace is not empty.
                var stackTraceStr = GetStackTraceStr();
                if (stackTraceStr.Any())
                {
                    msg += "\r\n[Current Stack Trace]";
                    msg += "\r\n" + stackTraceStr;
                }
            }

            // ThreadInfoManager receives the full text, including any error details.
            ThreadInfoManager.SetCurrentThreadLog(msg);

            try
            {
                // Other kinds of trace listener never see Add traffic, and a Log left out of
                // Trace.Listeners, such as ErrLog, gets none of it; any exception during the
                // broadcast is discarded.
                for (var i = 0; i < Trace.Listeners.Count; i++)
                {
                    var l = Trace.Listeners[i];
                    if (l is Log || l is TraceEventSender)
                    {
                        (l as TextWriterTraceListener).WriteLine(msg);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// The category becomes a [category] prefix, and an ERR marker in the text sets err, both
        /// through CreateMessage.
        /// </summary>
        public static void Add(string category, string msg, bool err = false)
        {
            msg = CreateMessage(category, msg, ref err);
            Add(msg, err);
        }

        /// <summary>
        /// Logged as an error: the message, then the stack trace and inner exception blocks;
        /// exceptions whose GetLogDisable(true) is true are skipped.
        /// </summary>
        public static void Add(Exception ex)
        {
            if (ex == null)
                return;

            if (ex.GetLogDisable(true))
                return;

            var lines = new List<string>() { ex.Message };
            lines.AddRange(GetExceptionLines(ex));
            Add(lines.JoinStr("\r\n"), true);
        }

        /// <summary>
        /// Cancelled errors and those whose exception has logging disabled are skipped; otherwise
        /// err.Msg and the exception details are logged as an error under err.Category.
        /// </summary>
        internal static void Add(ErrInfo err)
        {
            if (err == null)
                return;

            if (err.IsCancel)
                return;

            if (err.Exception != null && err.Exception.GetLogDisable(true))
                return;

            var lines = new List<string>();
            lines.Add(err.Msg);
            lines.AddRange(GetExceptionLines(err.Exception));
            Add(err.Category, lines.JoinStr("\r\n"), true);
        }

        /// <summary>
        /// A block is added only for an exception that has a stack trace, meaning one that was
        /// thrown; a created but never thrown exception adds nothing. The same holds for the inner
        /// exception from GetInnerException.
        /// </summary>
        private static IList<string> GetExceptionLines(Exception ex)
        {
            var lines = new List<string>();

            if (ex != null && ex.StackTrace != null)
            {
                lines.Add("[Exception]");
                lines.Add("   " + ex.Message.ReplaceCRLF(" ") + " [" + ex.GetType().Name + "]");
                lines.Add(GetStackTraceStr(ex.StackTrace));
            }

            if (ex != null && ex.GetInnerException()?.StackTrace != null)
            {
                lines.Add("[Inner Exception]");
                lines.Add("   " + ex.GetInnerException().Message.ReplaceCRLF(" ") + " [" + ex.GetInnerException().GetType().Name + "]");
                lines.Add(GetStackTraceStr(ex.GetInnerException().StackTrace));
            }

            return lines;
        }

        /// <summary>
        /// new StackTrace(true) asks for file and line info; any failure yields an empty string,
        /// which Add then leaves out.
        /// </summary>
        private static string GetStackTraceStr()
        {
            try
            {
                return GetStackTraceStr(new StackTrace(true).ToString());
            }
            catch (Exception)
            {
                return "";
            }
        }

        /// <summary>
        /// Normalizes line breaks, drops blank lines and frames inside the Log and Err classes so
        /// the trace starts at the caller, indents each line by three spaces and keeps at most 24
        /// lines. Example: 30 remaining lines give the first 24 followed by ' ...'.
        /// </summary>
        private static string GetStackTraceStr(string stackTrace)
        {
            var lines = stackTrace.ReplaceCRLF("\n").Split('\n')
                .Where(x => !x.IsNullOrWhiteSpace())
                .Where(x => !x.Contains("Ralvero.Common.Data.Log."))
                .Where(x => !x.Contains("Ralvero.Common.Data.Err."))
                .Select(x => "   " + x.TrimStart())
                .ToList();

            var str = lines.Take(24).JoinStr("\r\n");
            if (lines.Count > 24)
            {
                str += " ...";
            }

            return str;
        }

        /// <summary>
        /// Through CreateMessage and Add this yields
        /// '&lt;timestamp&gt;:[ScreenCapture]&lt;date&gt;_&lt;time&gt;.png'; each Log's WriteLine
        /// finds the tag within 50 characters and captures the screen under that name.
        /// </summary>
        public static void WriteScreenCapture()
        {
            var now = DateTime.Now;
            var name = now.ToYYYYMMDD(true) + "_" + now.ToHHMMSSFFF(true) + ".png";
            Add("ScreenCapture", name);
        }

        /// <summary>
        /// A null method leaves msg unchanged.
        /// </summary>
        public static string CreateMessage(MethodBase method, string msg)
        {
            if (method != null)
            {
                return CreateMessage(new MethodInfoLite(method), msg);
            }
            return msg;
        }

        public static string CreateMessage(MethodInfoLite method, string msg)
        {
            // Example: type Foo, method Bar and msg 'done' give '[Foo]Bar done'; an empty msg
            // gives '[Foo]Bar' with no trailing space.
            msg = "[" + method.TypeName + "]" + method.Name + (msg.IsNullOrEmpty() ? "" : " ") + msg;
            return msg;
        }

        /// <summary>
        /// Null becomes empty, and the ERR marker is stripped as in Add and reported through err.
        /// The category is added only when the text does not already start with '[': '[Db]timeout'
        /// with category 'Net' stays as is, while 'timeout' becomes '[Net]timeout'.
        /// </summary>
        public static string CreateMessage(string category, string msg, ref bool err)
        {
            if (msg == null)
                msg = "";

            if (msg.Left(50).Contains("ERR "))
            {
                msg = msg.Replace("ERR ", "");
                err = true;
            }

            if (!msg.StartsWith("[") && !string.IsNullOrEmpty(category))
            {
                msg = "[" + category + "]" + msg;
            }
            return msg;
        }

        public static void Add(MethodBase method, string msg, bool err = false)
        {
            msg = CreateMessage(method, msg);
            Add(msg, err);
        }

        public static void Add(MethodInfoLite method, string msg, bool err = false)
        {
            msg = CreateMessage(method, msg);
            Add(msg, err);
        }
    }

    /// <summary>
    /// Buffer of log lines keyed by time; every access to Items takes LockObj, and DequeueItems
    /// replaces the list rather than clearing it.
    /// </summary>
    class LogQueue
    {
        public LogQueue()
        {
            this.Items = new KeyValueList<DateTime, string>();
            this.LockObj = new object();
        }

        /// <summary>
        /// A line of 24 or more characters whose Left(23) parses as a date in the Japan culture is
        /// stored under that parsed time, with the timestamp prefix removed by Mid(24). Anything
        /// else, including null, is stored unchanged under the current time.
        /// </summary>
        public void Enqueue(string msg)
        {
            var i = DateTime.Now;
            if (msg != null && msg.Length >= 24)
            {
                if (DateTime.TryParse(msg.Left(23), CultureInfoMixIn.Japan, DateTimeStyles.None, out i))
                {
                    msg = msg.Mid(24);
                }
                else
                {
                    // TryParse sets its out value to the default on failure, so the current time
                    // is restored here.
                    i = DateTime.Now;
                }
            }
            lock (LockObj)
            {
                Items.Add(i, msg);
            }
        }

        /// <summary>
        /// Sorts every entry by time, returns those at least fixedMsec old and keeps the rest; with
        /// fixedMsec 200, entries aged 350 ms and 120 ms come out now and on a later call
        /// respectively. Holding back recent entries lets a line stamped earlier but enqueued later
        /// still be written in time order.
        /// </summary>
        public KeyValueList<DateTime, string> DequeueItems(int fixedMsec)
        {
            lock (LockObj)
            {
                if (Items.Count <= 0)
                    return new KeyValueList<DateTime, string>();

                Items.InsertSort((x, y) => x.Key.CompareTo(y.Key));
                var list = new KeyValueList<DateTime, string>();
                var remain = new KeyValueList<DateTime, string>();
                var now = DateTime.Now;
                foreach (var item in Items)
                {
                    if ((now - item.Key).TotalMilliseconds >= fixedMsec)
                    {
                        list.Add(item);
                    }
                    else
                    {
                        remain.Add(item);
                    }
                }
                Items = remain;
                return list;
            }
        }

        private KeyValueList<DateTime, string> Items { get; set; }

        public int Count
        {
            get
            {
                lock (LockObj)
                {
                    return Items.Count;
                }
            }
        }


        private object LockObj { get; }
    }
    class ScreenCaptureLogItem
    {
        public Bitmap Image { get; set; }
        public FileInfo File { get; set; }
    }

    /// <summary>
    /// Never joins Trace.Listeners and writes no start banner, so its file receives only messages
    /// from Err.Common.ErrSet.
    /// </summary>
    public class ErrLog : Log
    {
        public ErrLog(string folder) : base(folder)
        {
        }

        public override void StartLog()
        {
            StartLog(false, false);
            Err.Common.ErrSet += Err_ErrSet;
        }

        /// <summary>
        /// Unsubscribes before stopping, so no new error arrives while the worker drains.
        /// </summary>
        public override void StopLog()
        {
            Err.Common.ErrSet -= Err_ErrSet;
            base.StopLog();
        }

        /// <summary>
        /// Drops a repeat: when the first line, compared without spaces and ignoring case, equals
        /// that of the last written message and at most 500 ms have passed, nothing is written. The
        /// time is updated only on a write, so a burst of identical errors is written at most once
        /// per 500 ms.
        /// </summary>
        private void Err_ErrSet(object sender, ErrSetEventArgs e)
        {
            var msg = e.Info.FullMsg;

            var m1 = LastMsg.ReplaceCRLF("\n").Split('\n')[0].Replace(" ", "").ToUpper();
            var m2 = msg.ReplaceCRLF("\n").Split('\n')[0].Replace(" ", "").ToUpper();
            if (m1 == m2)
            {
                if ((DateTime.Now - LastMsgDate).TotalMilliseconds.Abs() <= 500)
                    return;
            }

            // Goes straight into this instance's queue, not through the static Add, so it gets no
            // timestamp prefix and is keyed by the current time unless its text starts with a
            // parsable date.
            WriteLine(msg);
            LastMsg = msg;
            LastMsgDate = DateTime.Now;
        }

        private DateTime LastMsgDate { get; set; }
        private string LastMsg { get; set; } = "";
    }

    public class LogAddedEventArgs : EventArgs
    {
        public LogAddedEventArgs(string message, bool isError)
        {
            Message = message;
            IsError = isError;
        }

        public string Message { get; }
        public bool IsError { get; }
    }
}
