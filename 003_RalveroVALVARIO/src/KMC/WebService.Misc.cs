/*
 * Works on small records keyed by a machine id, user name, menu id or path: tool-management locks,
 * the last operation per machine, update-valid machines, disabled menus, server files and per-day
 * server logs. Every write is a put that replaces the record under its id. The file members treat
 * stored paths as backslash-separated and compare them case-insensitively. ServerLog records are
 * read and appended to by this file and the performance check.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Ralvero.Common.Data;

namespace Ralvero.Valvario.KMC
{
    // Members on plain values: locks, operation states, update lists, server files and logs.
    public partial class WebService
    {
        /// <summary>
        /// Local time with milliseconds, in a sortable text form, for the Date of the records
        /// written here.
        /// </summary>
        private static string Now => DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss.fff");

        /// <summary> Runs the call under a progress display that can be cancelled. </summary>
        public void CancelableProgress(string msg, Action action) => Skin.ForcedCancelableProgress(msg, _ => action());
        /// <summary>
        /// Same as the other overload, for a call that returns a value.
        /// </summary>
        public T CancelableProgress<T>(string msg, Func<T> func) => Skin.ForcedCancelableProgress(msg, _ => func());

        /// <summary> Whether the login account is a master account. </summary>
        public bool IsMasterId() => (bool?)Account["IsMaster"] ?? false;

        /// <summary> Issues a new secret key for the login user and keeps it on the server. </summary>
        public string GetMySecretKey()
        {
            // Gives 32 hex digits without dashes. Each call stores a new key under the user name
            // in place of the last, so only the newest key is kept.
            var key = Guid.NewGuid().ToString("N");
            Put("SecretKey", OperationUserName, new { Key = key, Date = Now });
            return key;
        }

        /// <summary>
        /// A second start replaces the holder's user name; nothing here refuses it.
        /// </summary>
        public void StartToolManageLock(string mcId) => Put("ToolManageLock", mcId, new { McId = mcId, User = OperationUserName, Date = Now });
        public void EndToolManageLock(string mcId) => Delete("ToolManageLock", mcId);
        /// <summary>
        /// Only checks that the record exists. A lock stays until EndToolManageLock is called.
        /// </summary>
        public bool ToolManageLocked(string mcId) => Get<object>("ToolManageLock", mcId) != null;

        public void WriteOperation(string mcId, int ope) => WriteOperationWithPcName(mcId, ope, Environment.MachineName);
        /// <summary>
        /// One record per machine: each write replaces the last operation stored for it.
        /// </summary>
        public void WriteOperationWithPcName(string mcId, int ope, string pcName) =>
            Put("Operation", mcId, new { McId = mcId, Operation = ope, PcName = pcName, Date = Now });

        public void AddUpdateValidList(List<string> mcIds) => mcIds.ForEach(x => Put("UpdateValid", x, new { McId = x }));
        public void RemoveUpdateValidList(List<string> mcIds) => mcIds.ForEach(x => Delete("UpdateValid", x));
        public List<string> ReadUpdateValidList() => FindWithIds<object>("UpdateValid").Select(x => x.id).ToList();

        /// <summary> Those of the menu ids that the server marks disabled (kind DisableAppMenu, id = menu id). </summary>
        public List<string> GetDisableAppMenuIds(List<string> menuIds)
        {
            var disabled = FindWithIds<object>("DisableAppMenu").Select(x => x.id).ToList();
            // Keeps the caller's order and any duplicates. Only ids the server lists come back.
            return menuIds.Where(disabled.Contains).ToList();
        }

        #region server files (kind File, id = path)
        private List<string> FilePaths() => FindWithIds<object>("File").Select(x => x.id).ToList();

        /// <summary>
        /// Turns a wildcard pattern into an anchored, case-insensitive regex: "*.log" becomes
        /// "^.*\.log$", with ? matching one character. A null or empty pattern matches everything.
        /// </summary>
        private static bool Like(string name, string pattern) =>
            string.IsNullOrEmpty(pattern) || Regex.IsMatch(name, "^" + Regex.Escape(pattern).Replace("\\*", ".*").Replace("\\?", ".") + "$", RegexOptions.IgnoreCase);

        /// <summary>
        /// Null becomes "", forward slashes become backslashes, and trailing backslashes go, so
        /// "a/b/" and "a\b" compare equal.
        /// </summary>
        private static string Norm(string path) => (path ?? "").Replace('/', '\\').TrimEnd('\\');

        /// <summary> The folders under dir (all levels when allLevels) whose names match the pattern. </summary>
        public List<string> GetDirectories(string dir, string pattern, bool allLevels = false)
        {
            var root = Norm(dir) + "\\";
            return FilePaths().Where(x => Norm(x).StartsWith(root, StringComparison.OrdinalIgnoreCase))
                .SelectMany(x => {
                    // Splits the part below dir. For dir "A" and file "A\B\C\f.txt" the parts are
                    // B, C, f.txt.
                    var parts = Norm(x).Substring(root.Length).Split('\\');
                    // Builds one folder per level, leaving out the last part (the file name):
                    // "A\B" and "A\B\C", or only "A\B" when not allLevels. A file directly in dir
                    // gives no folder.
                    return Enumerable.Range(1, parts.Length - 1).Take(allLevels ? parts.Length : 1).Select(n => root + string.Join("\\", parts.Take(n)));
                })
                .Distinct(StringComparer.OrdinalIgnoreCase).Where(x => Like(Path.GetFileName(x), pattern)).ToList();
        }

        /// <summary>
        /// Lists each distinct dir once; each dir does its own full read of the file paths.
        /// </summary>
        public Dictionary<string, List<string>> GetManyDirectories(List<string> dirs, string pattern) =>
            dirs.Distinct().ToDictionary(x => x, x => GetDirectories(x, pattern));
        #endregion

        #region server logs (kind ServerLog: ProcessName, Name, Text)
        public List<string> GetServerLogFiles(string fileNamePattern, string processName) =>
            Find<ServerLog>("ServerLog", new { ProcessName = processName }).Where(x => Like(x.Name, fileNamePattern)).Select(x => x.Name).ToList();

        /// <summary> Downloads the log into the temp folder; null when there is none. </summary>
        public FileInfo GetServerLogFile(string name, string processName)
        {
            // Only the first record matching process and name is used.
            var log = Find<ServerLog>("ServerLog", new { ProcessName = processName, Name = name }).FirstOrDefault();
            if (log == null) return null;
            // The file goes to temp\processName\name; with no process name it goes directly into
            // temp.
            var file = new FileInfo(Path.Combine(Path.GetTempPath(), processName ?? "", name));
            file.Directory.Create();
            File.WriteAllText(file.FullName, log.Text);
            return file;
        }

        private void AppendServerLog(List<string> lines)
        {
            // One log record per process and day, with the id "process\yyyyMMdd.log".
            var name = DateTime.Today.ToString("yyyyMMdd") + ".log";
            var id = ProcessName + "\\" + name;
            // Reads the whole log, appends to it and puts it back. A log not yet there for the day
            // starts empty.
            var log = Get<ServerLog>("ServerLog", id) ?? new ServerLog { ProcessName = ProcessName, Name = name, Text = "" };
            // Each line gets the time and the login user in front and a line break at its end.
            log.Text += string.Concat(lines.Select(x => $"{DateTime.Now:yyyy/MM/dd HH:mm:ss} {OperationUserName} {x}{Environment.NewLine}"));
            Put("ServerLog", id, log);
        }

        /// <summary>
        /// Server logs are stored as a single text per process and day.
        /// </summary>
        private class ServerLog
        {
            public string ProcessName { get; set; }
            public string Name { get; set; }
            public string Text { get; set; }
        }
        #endregion
    }
}
