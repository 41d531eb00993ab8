/*
 * Keeps a local mirror of server files under RootDirectory and records each cached path with its
 * update and access time in an SQLite table. Init opens the database inside a long-running
 * transaction. Timer jobs then commit that transaction every five minutes and prune the cache
 * every minute. RefreshFiles builds client descriptions of the requested files, skipping recently
 * checked ones, and hands them to the derived class's CompareAndReadFiles. It unpacks the returned
 * archive and .bingzip files, then writes the results back as records. Database work is serialized
 * on one static lock, while the in-memory recent-access map uses its own lock.
 */
#nullable enable
namespace Ralvero.VALVARIO.KMLib {
    using GalleVio;
    using Common;
    using Common.Data;
    using System;
    using System.Collections.Generic;
    using System.Data.SQLite;
    using System.IO;
    using System.Linq;
    using System.Text;
    using System.Diagnostics;
    using System.Threading;
    using Ionic.Zip;

    public abstract class FileCache : IFileCache, IDisposable {
        /// <summary>
        /// One database row. A default UpdateTime means the path is recorded without a file,
        /// because UpdateRecord writes default for missing files, or that no row was found.
        /// </summary>
        private record Record(string Path, DateTime UpdateTime, DateTime AccessTime) {
            public bool ExistsFile => UpdateTime != default;
        }

        /// <summary>
        /// Implemented by the derived class. It receives the files whose local state must be
        /// checked and returns the server's view of them, which drives the later unpacking and
        /// record updates.
        /// </summary>
        protected abstract List<ServerFileInfo> CompareAndReadFiles(IList<ClientFileInfo> fileInfos);

        private TimerWork FlushWork { get; set; } = null!;
        private TimeSpan FlushSpan { get; } = 5.Minute();

        private TimerWork AdjustWork { get; set; } = null!;
        private TimeSpan AdjustSpan { get; } = 1.Minute();

        private SimpleSQLite SqLite { get; set; } = null!;
        /// <summary>
        /// Static, so every FileCache instance in the process shares one lock around the
        /// connection, its transaction and the prepared commands.
        /// </summary>
        private static readonly object CacheLockObje = new object();

        private SQLiteCommand GetLastWriteTimeCommand { get; set; } = null!;
        private SQLiteCommand ExistCommand { get; set; } = null!;
        private SQLiteCommand UpdateCommand { get; set; } = null!;

        public bool IsDisable { get; private set; } = false;

        private static string _RootDirectory { get; set; } = "";

        public static string RootDirectory {
            get {
                // An empty or whitespace value falls back to the cache folder under
                // App.TempMcDataDir, so the setter can be cleared to restore the default.
                if(_RootDirectory.IsNullOrWhiteSpace())
                    return App.TempMcDataDir + @"\cache";
                return _RootDirectory;
            }
            set => _RootDirectory = value;
        }

        /// <summary>
        /// Time each path was last answered by the server, keyed by upper-cased path. It is guarded
        /// by locking the dictionary itself, not CacheLockObje.
        /// </summary>
        private readonly Dictionary<string, DateTime> AccessTimes = new Dictionary<string, DateTime>();

        /// <summary>
        /// キャッシュの容量制限値(MB)
        /// </summary>
        public long SaveLimitMBSize { get; set; } = 10000L;

        private static string McCacheDirectory(string mcid) => Path.Combine(RootDirectory, mcid);

        public static string McDataCacheDirectory(string mcid) => Path.Combine(McCacheDirectory(mcid), "Data");

        /// <summary>
        /// The database sits directly in RootDirectory, and an empty DbFileName becomes Cache.db.
        /// </summary>
        private FileInfo DbFile => RootDirectory.ToDir().GetFile(DbFileName.ToNotEmpty("Cache.db"));

        private string DbFileName { get; set; } = "";

        private string TableName => "Cache";

        protected FileCache() { }

        private string CacheFileColumn => "CacheFile";
        private string AccessTimeColumn => "LastAccessTime";
        private string UpdateTimeColumn => "UpdateTime";


        private List<string> FieldList => new List<string> { CacheFileColumn, AccessTimeColumn, UpdateTimeColumn };
        /// <summary>
        /// Column definitions in the same order as FieldList. The path key uses nocase collation,
        /// so paths differing only in letter case share one row and REPLACE overwrites it.
        /// </summary>
        private List<string> FieldInfoList => new List<string> {
            "TEXT PRIMARY KEY NOT NULL COLLATE nocase",
            "TIMESTAMP NOT NULL DEFAULT 0",
            "TIMESTAMP NOT NULL DEFAULT 0",
        };

        /// <summary>
        /// Window in which a path just returned by the server is not asked for again during
        /// RefreshFiles.
        /// </summary>
        private TimeSpan ServerReadDisableTime => 30.Sec();


        public void Init(bool disable = false, string dbFileName = "", bool canClear = false)
            => Skin.Log(this.Method(),
                $@"disable={disable} dbFileName={dbFileName} canClear={canClear}",
                () => {
                    // Must be set before DbFile is read on the next line, because DbFile derives
                    // its name from it.
                    DbFileName = dbFileName;
                    DbFile.Directory!.Create();
                    RootDirectory.ToDir().Create();
                    IsDisable = disable;
                    // A disabled cache creates the folders but opens no database, so the commands
                    // stay null. GetRecord then returns empty records and RefreshFiles stops
                    // before writing.
                    if(disable) {
                        return;
                    }
                    if(canClear) {
                        DeleteDb();
                    }
                    // Releases any connection, commands and timers left from an earlier Init
                    // before a new connection replaces them.
                    Skin.ExceptionIgnore(Close);

                    lock(CacheLockObje) {
                        SqLite = new SimpleSQLite(DbFile.FullName);
                        // Work is kept in an open transaction, and it is only committed by Flush
                        // and Close.
                        SqLite.BeginTransaction();
                    }
                    GetLastWriteTimeCommand = SqLite.CreateCommand("SELECT * FROM [" + TableName + "] WHERE [" + CacheFileColumn + "] = ?");
                    GetLastWriteTimeCommand.Parameters.Add("a", System.Data.DbType.String);
                    GetLastWriteTimeCommand.Prepare();

                    ExistCommand = SqLite.CreateCommand("SELECT [" + CacheFileColumn + "] FROM [" + TableName + "] WHERE [" + CacheFileColumn + "] = ?");
                    ExistCommand.Parameters.Add("a", System.Data.DbType.String);
                    ExistCommand.Prepare();

                    UpdateCommand = SqLite.CreateCommand("REPLACE INTO [" + TableName + "] ([" + CacheFileColumn + "], [" + AccessTimeColumn + "], [" + UpdateTimeColumn + "]) VALUES (?, ?, ?)");
                    UpdateCommand.Parameters.Add("a", System.Data.DbType.String);
                    UpdateCommand.Parameters.Add("b", System.Data.DbType.DateTime);
                    UpdateCommand.Parameters.Add("c", System.Data.DbType.DateTime);
                    UpdateCommand.Prepare();
                                        
                    // Flush right after creating the table commits it and opens a fresh
                    // transaction. The timers start last, once the connection and commands they
                    // use exist.
                    CreateCacheTable();
                    Flush();
                    AdjustWork = new TimerWork(AdjustSpan, AdjustAsync);
                    FlushWork = new TimerWork(this.FlushSpan, this.FlushAsync);
                }
            );

        private void DeleteDb() {
            // Removes every .db file in the root, not only the current DbFile.
            var files = RootDirectory.ToDir().GetFiles("*.db");
            foreach(var file in files) {
                Skin.ExceptionIgnore(() => {
                    file.Delete();
                });
            }
        }

        /// <summary>
        /// Runs every AdjustSpan. It removes unrecorded files first, then rows whose access time is
        /// too old, then enough of the oldest rows to get under the size limit.
        /// </summary>
        private void AdjustAsync() {
            Current.Thread.SetName(Current.TypeAndMethodName);
            DeleteUnknownFiles();
            DeleteDateOverFiles();
            DeleteSizeOverFiles();
        }

        public void Dispose() => Close();

        private void Flush() {
            lock(CacheLockObje) {
                App.AddLog(this.Method(), "");
                // Commit and restart under the shared lock, so no command runs between the end of
                // one transaction and the start of the next.
                SqLite.Commit();
                SqLite.BeginTransaction();
            }
        }

        private void FlushAsync() {
            Current.Thread.SetName(Current.TypeAndMethodName);
            Flush();
        }

        private void Close() {
            lock(CacheLockObje) {
                // Each timer is given up to three seconds to stop before the commands and
                // connection it uses are disposed. The null-conditional calls let Close run before
                // Init or after a disabled Init.
                this.FlushWork?.CancelAndWait(3.Sec());
                AdjustWork?.CancelAndWait(3.Sec());
                UpdateCommand?.Dispose();
                UpdateCommand = null!;
                ExistCommand?.Dispose();
                ExistCommand = null!;
                GetLastWriteTimeCommand?.Dispose();
                GetLastWriteTimeCommand = null!;
                SqLite?.Commit();
                SqLite?.Dispose();
                SqLite = null!;
            }
        }

        /// <summary>
        /// Dropping these keys lifts the ServerReadDisableTime guard for the given paths on the
        /// next GetClientFileInfo.
        /// </summary>
        private void ResetAccessTimes(List<string> files) {
            lock(AccessTimes) {
                files.ForEach(path => {
                    AccessTimes.Remove(path.ToUpper());
                });
            }
        }

        private void DeleteUnknownFiles() {
            if(RootDirectory.ToDir().Exists.Not())
                return;
            // Shuffled so that, when the two-second budget below cuts the pass short, later passes
            // reach other files.
            var files = RootDirectory.ToDir().GetFiles("*", SearchOption.AllDirectories).Shuffle();
            lock(CacheLockObje) {
                var deleteCount = 0;
                var sw = Stopwatch.StartNew();
                foreach(var file in files) {
                    Skin.ExceptionIgnore(() => {
                        // Files written within the last ten days are kept even without a record.
                        // Older files are deleted only if no row matches their root-relative path.
                        if(file.LastWriteTime > 10.Day().Ago())
                            return;
                        var filePath = GetRelativePath(file.FullName);
                        if(ExistRecord(filePath))
                            return;
                        file.Delete();
                        deleteCount++;
                    });
                    if(sw.Elapsed > 2.Sec())
                        break;
                }
                if(deleteCount >= 1) {
                    App.AddLog(this.Method(), $"deleteCount={deleteCount}");
                }
            }
        }

        /// <summary>
        /// Derived classes can override this to stop the date and size pruning. DeleteUnknownFiles
        /// does not check it.
        /// </summary>
        protected virtual bool CanDeleteOverFile => true;

        private void DeleteDateOverFiles() {
            if(CanDeleteOverFile.Not()) {
                return;
            }
            if(RootDirectory.ToDir().Exists.Not()) {
                return;
            }
            lock(CacheLockObje) {
                // Each pass deletes rows and files for at most about two seconds, and the
                // remaining rows are handled on later timer runs.
                var files = GetDateOverFiles();
                if(files.IsNullOrEmpty()) {
                    return;
                }
                App.AddLog(this.Method(), $"files.Count={files.Count}");
                var sw = Stopwatch.StartNew();
                foreach(var file in files) {
                    DeleteRecord(file);
                    if(sw.Elapsed > 2.Sec()) {
                        break;
                    }
                }
            }
        }

        private List<string> GetDateOverFiles() {
            var mindate = 40.Day().Ago();
            // Selects paths whose access time is at or before the date 40 days ago, formatted as a
            // yyyy-MM-dd literal.
            var sql = @"SELECT [{0}] FROM [{1}] WHERE [{2}] <= '{3:yyyy-MM-dd}'".FormatStr(CacheFileColumn, TableName, AccessTimeColumn, mindate);
            using(var reader = SqLite.ExecReader(sql)) {
                if(reader.HasRows.Not())
                    return new List<string>();
                return reader.Cast<System.Data.Common.DbDataRecord>().Select(value => value.GetString(CacheFileColumn)).ToList();
            }
        }

        private void DeleteSizeOverFiles() {
            if(CanDeleteOverFile.Not()) {
                return;
            }
            if(RootDirectory.ToDir().Exists.Not()) {
                return;
            }
            // The size counts everything under the root, including the database and unrecorded
            // files.
            var cacheDirSize = GetDirectorySize(RootDirectory.ToDir());
            var saveLimitSize = SaveLimitMBSize * 1.Mega();
            if(cacheDirSize <= saveLimitSize)
                return;
            App.AddLog(this.Method(), $"cacheDirSize={cacheDirSize / 1.Mega()}MB SaveLimitSize={SaveLimitMBSize}MB");
            // Oldest access time first, so the least recently used entries are removed first.
            var sql = @"SELECT [{0}] FROM [{1}] ORDER BY [{2}]".FormatStr(CacheFileColumn, TableName, AccessTimeColumn);
            lock(CacheLockObje) {
                using(var reader = SqLite.ExecReader(sql)) {
                    var sw = Stopwatch.StartNew();
                    foreach(System.Data.Common.DbDataRecord record in reader) {
                        // The size is tracked arithmetically rather than re-measured. For example,
                        // with the limit at 10000 MB and the folder 200 MB over, rows are deleted
                        // until the lengths of the existing files removed add up to 200 MB, or
                        // until two seconds pass.
                        if(cacheDirSize <= saveLimitSize)
                            break;
                        var cacheFile = record.GetString(CacheFileColumn);
                        var fileInfo = new FileInfo(Path.Combine(RootDirectory, cacheFile));
                        if(fileInfo.Exists) {
                            cacheDirSize -= fileInfo.Length;
                        }
                        DeleteRecord(cacheFile);
                        if(sw.Elapsed > 2.Sec()) {
                            break;
                        }
                    }
                }
            }
        }

        protected virtual bool CanAddBinZipFile => false;

        /// <summary>
        /// Returns whatever Skin.ExceptionResult reports for the lambda. Paths answered by the
        /// server are stamped in AccessTimes only after the records are written.
        /// </summary>
        public bool RefreshFiles(List<string> files, bool forceRefresh = false) {
            return Skin.ExceptionResult(() => {
                // Rebinds the parameter to a new list, so the caller's list is not extended.
                files = AddBinZipFile(files);
                if(forceRefresh) {
                    ResetAccessTimes(files);
                }
                var clientFileInfos = GetClientFileInfos(files, true);
                // Every path can be filtered out by the recent-check rules, and then the server is
                // not called at all.
                if(clientFileInfos.Count <= 0)
                    return;
                var serverFileInfo = CompareAndReadFiles(clientFileInfos);
                // The server result is still unpacked when the cache is disabled. Only the record
                // and access-time writes are skipped.
                var refreshFiles = BinZipToBin(serverFileInfo);
                if(IsDisable)
                    return;
                lock(CacheLockObje) {
                    if(UpdateRecords(refreshFiles).Not())
                        App.ThrowException(ResStr(3).FormatStr(App.LastErrMsg));
                }
                lock(AccessTimes) {
                    foreach(var file in serverFileInfo) {
                        AccessTimes[file.Path.ToUpper()] = DateTime.Now;
                    }
                }
            });
        }

        private List<string> AddBinZipFile(List<string> files) {
            if(CanAddBinZipFile.Not())
                return files.ToList();
            // For each .bingzip path, the RemoteFiles.BinZip file in the same directory is also
            // requested. Distinct uses ordinal, case-sensitive string equality.
            var binZipFile = files.Where(x => Path.GetExtension(x).EqualsIgnoreCase(".bingzip"))
                .ToList().ToList(x => Path.GetDirectoryName(x) + @"\" + RemoteFiles.BinZip);
            return files.Concat(binZipFile).Distinct().ToList();
        }

        private List<ClientFileInfo> GetClientFileInfos(ICollection<string> paths, bool forRefreshFiles)
            => paths.Select(path => GetClientFileInfo(path, forRefreshFiles)).RemoveNull().ToList();

        /// <summary>
        /// Returns null when the path needs no server check. Otherwise it returns the path, whether
        /// the local file exists and, if so, its recorded update time and length.
        /// </summary>
        private ClientFileInfo? GetClientFileInfo(string path, bool forRefreshFiles) {
            Record? record = null;
            var cachePath = path;
            // A .bingzip is stored unpacked as .bin, so the record is looked up under the .bin
            // path while existence and length come from the original path.
            if(Path.GetExtension(path).EqualsIgnoreCase(".bingzip"))
                cachePath = Path.ChangeExtension(path, ".bin");

            var file = GetFile(path);
            if(forRefreshFiles) {
                lock(AccessTimes) {
                    var freshTime = AccessTimes.ValueOrDefault(path.ToUpper());
                    // Abs makes the 30-second window apply on both sides of the stored time. A
                    // path never stamped holds DateTime.MinValue and always passes.
                    if((DateTime.Now - freshTime).Abs() <= ServerReadDisableTime)
                        return null;
                }
                var (isDay, dataDate, updateTime) = RemoteFolders.IsMcDay(path);
                if(isDay) {
                    record = GetRecord(cachePath);
                    // Skipping is only considered while the record agrees with the disk about
                    // whether the file exists. A file that appeared or vanished locally is always
                    // sent.
                    if(record.ExistsFile == file.Exists) {
                        // The allowed age grows with the distance from the date returned by
                        // IsMcDay. For example, an updateTime 201 days before today gives 200 days
                        // divided by 200, so a record accessed less than one day ago is skipped.
                        var cachePeriod = (DateTime.Now.Date - updateTime - 1.Day()).Divide(200d);
                        var accessTime = record.AccessTime;
                        var accessSpan = (DateTime.Now - accessTime);
                        // A default access time means no row was found, so the file is sent.
                        if(accessTime != default && accessSpan < cachePeriod)
                            return null;
                    }
                }
            }
            var info = new ClientFileInfo { Path = path };
            info.Exists = file.Exists;
            if(info.Exists.Not())
                return info;
            if(record == null) {
                record = GetRecord(cachePath);
            }
            info.LastWriteDate = record.UpdateTime;
            info.Length = file.Length;
            return info;
        }

        public ClientFileInfo? GetClientFileInfo(string path) => GetClientFileInfo(path, false);

        /// <summary>
        /// Works on copies of the server infos, so the list passed in keeps its paths unchanged.
        /// </summary>
        private IList<ServerFileInfo> BinZipToBin(List<ServerFileInfo> files) {
            var ret = files.ToList(file => {
                var info = new ServerFileInfo();
                info.CopyFrom(file);
                return info;
            });

            // Unpacking happens inside the web service's file-access lock, the same one
            // DeleteRecord takes before removing files.
            Ralvero.Valvario.KMC.WebService.LockForFileAccess(() => {
                foreach(var info in ret.ToList()) {
                    if(info.Name.EqualsIgnoreCase(RemoteFiles.BinZip) == false)
                        continue;
                    if(info.Exists == false)
                        continue;
                    var fullPath = GetFullPath(info.Path);
                    // Archive entry names are read as Shift-JIS and extracted next to the archive,
                    // overwriting existing files.
                    using(var zipFile = Ionic.Zip.ZipFile.Read(fullPath, new Ionic.Zip.ReadOptions { Encoding = SJis.Encoding })) {
                        var destDir = GetFile(info.Path).Directory!.FullName;

                        foreach(var entry in zipFile.Entries) {
                            // Entries whose combined path resolves outside the archive's
                            // directory, for example through .. segments, are not extracted.
                            if(IsInsideDirectory(destDir, destDir + @"\" + entry.FileName).Not())
                                continue;
                            entry.Extract(destDir, ExtractExistingFileAction.OverwriteSilently);
                            var bingzipInfo = new ServerFileInfo();
                            bingzipInfo.CopyFrom(info);
                            bingzipInfo.Path = GetRelativePath(destDir + @"\" + entry.FileName);
                            // Each extracted entry takes the archive's info under its own relative
                            // path, replacing any earlier item with that path.
                            ret.RemoveAll(x => x.Path.EqualsIgnoreCase(bingzipInfo.Path));
                            ret.Add(bingzipInfo);
                        }
                    }
                }
                foreach(var info in ret.ToList()) {
                    if(Path.GetExtension(info.Path).EqualsIgnoreCase(".bingzip").Not())
                        continue;
                    var binPath = Path.ChangeExtension(info.Path, ".bin");
                    // Decompression is attempted only when the .bingzip exists, and a failure
                    // throws. A .bin item is added either way, copying the Exists flag, so a
                    // missing .bingzip is recorded as a missing .bin.
                    if(info.Exists && BinGZip.Decompress(GetFullPath(info.Path), GetFullPath(binPath)).Not()) {
                        App.ThrowException(ResStr(5).FormatStr(info));
                    }
                    var newInfo = new ServerFileInfo();
                    newInfo.CopyFrom(info);
                    newInfo.Path = binPath;
                    ret.Add(newInfo);
                }
            });
            return ret;
        }

        private static bool IsInsideDirectory(string dir, string path) {
            // Appending a separator to the resolved root keeps a sibling such as root2 from
            // matching root.
            var root = Path.GetFullPath(dir).TrimEnd('\\', '/') + Path.DirectorySeparatorChar;
            return Path.GetFullPath(path).StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }

        private static string GetRelativePath(string path) {
            // Strips the root prefix, ignoring case, and any leading backslashes. For example,
            // with root R, the path R\a\b.bin becomes a\b.bin. Paths outside the root come back
            // unchanged.
            if(path.Left(RootDirectory.Length).EqualsIgnoreCase(RootDirectory)) {
                return path.Mid(RootDirectory.Length).TrimStart('\\');
            }
            return path;
        }

        /// <summary>
        /// Relative paths resolve under RootDirectory. For a rooted path, Path.Combine returns that
        /// path unchanged.
        /// </summary>
        public static string GetFullPath(string path) => Path.Combine(RootDirectory, path);

        public static FileInfo GetFile(string path) => GetFullPath(path).ToFile();

        public static List<FileInfo> GetFiles(List<string> paths) => paths.ToList(GetFile);

        private void CreateCacheTable() {
            lock(CacheLockObje) {
                Skin.ExceptionResult(() => {
                    SqLite.CreateTable(TableName, FieldList, FieldInfoList);
                });
            }
        }

        /// <summary>
        /// Each row is written through UpdateRecord, and this method returns true in all cases.
        /// </summary>
        private bool UpdateRecords(IList<ServerFileInfo> files) {
            foreach(var file in files) {
                UpdateRecord(file);
            }
            return true;
        }

        /// <summary>
        /// Stamps the access time with the current time. The update time is the server's last write
        /// date, or default for a file that does not exist, which Record.ExistsFile reads back as
        /// absent.
        /// </summary>
        private void UpdateRecord(ServerFileInfo info) {
            Skin.ExceptionResult(() => {
                // Works on a clone of the prepared command, so the parameters are set per call.
                var command = (SQLiteCommand)this.UpdateCommand.Clone();
                command.Parameters[0].Value = info.Path;
                command.Parameters[1].Value = DateTime.Now;
                command.Parameters[2].Value = info.Exists ? info.LastWriteDate : default(DateTime);
                command.ExecuteNonQuery();
            });
        }

        private Record GetRecord(string path) {
            lock(CacheLockObje) {
                // Null when Init ran disabled or Close has run, and then the path is treated as
                // having no row.
                if(GetLastWriteTimeCommand == null)
                    return new Record(path, default, default);
                var command = (SQLiteCommand)this.GetLastWriteTimeCommand.Clone();
                command.Parameters[0].Value = path;
                using(var reader = command.ExecuteReader()) {
                    if(reader.Read().Not())
                        return new Record(path, default, default);
                    return new Record(path, (DateTime)reader[UpdateTimeColumn], (DateTime)reader[AccessTimeColumn]);
                }
            }
        }

        /// <summary>
        /// Removes the row, then the file under the web service lock, then any directories left
        /// empty. Only IOException is caught and reported through App.SetErr.
        /// </summary>
        private void DeleteRecord(string cacheFile) {
            try {
                var filePath = GetFullPath(cacheFile);
                var info = new FileInfo(filePath);
                var sql = @"DELETE FROM [{0}] WHERE [{1}] = ?".FormatStr(TableName, CacheFileColumn);
                using(var command = SqLite.CreateCommand(sql)) {
                    command.Parameters.Add("a", System.Data.DbType.String);
                    command.Parameters[0].Value = cacheFile;
                    command.ExecuteNonQuery();
                }
                Ralvero.Valvario.KMC.WebService.LockForFileAccess(() => {
                    if(File.Exists(filePath))
                        info.Delete();
                });
                if(info.Directory == null)
                    return;
                RefreshDirectory(info.Directory.FullName);
            } catch(IOException ex) {
                App.SetErr(ex);
            }
        }

        /// <summary>
        /// Deletes the directory if empty and repeats on its parent, stopping at the first
        /// non-empty or missing one. A parent of null ends the walk because Directory.Exists
        /// returns false.
        /// </summary>
        private void RefreshDirectory(string targetDir) {
            if(Directory.Exists(targetDir).Not())
                return;
            if(Directory.GetFileSystemEntries(targetDir).Length != 0)
                return;
            Directory.Delete(targetDir);
            RefreshDirectory(Path.GetDirectoryName(targetDir));
        }

        private static long GetDirectorySize(DirectoryInfo dirInfo) {
            // Recursive total of the lengths of all files below the directory.
            return dirInfo.GetFiles().Sum(x => x.Length) + dirInfo.GetDirectories().Sum(x => GetDirectorySize(x));
        }

        /// <summary>
        /// True if a row exists for the path, with letter case ignored through the column's nocase
        /// collation.
        /// </summary>
        private bool ExistRecord(string filePath) {
            var command = (SQLiteCommand)this.ExistCommand.Clone();
            command.Parameters[0].Value = filePath;
            using(var reader = command.ExecuteReader()) {
                return reader.HasRows;
            }
        }

        /// <summary>
        /// Looks up numbered message text in the McDataCacheFile resource group.
        /// </summary>
        private static string ResStr(int no) => App.ResStr.Get("McDataCacheFile", no);
    }
}
