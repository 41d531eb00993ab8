/*
 * Reads and writes one machining path's cut results, which live in three kinds of file. A Data
 * database holds program, tool, cut, welder job-code and string-trend rows, a General database
 * holds IniOnSQLite sections, and per-trend binary files hold 4-byte floats, plain or in BinGZip's
 * compressed form. On the write side, DbOpen creates the database and its tables, the Write
 * methods append numbered rows and raw floats through the writer maps, and Close releases them. On
 * the read side, each Read entry point asks App.Cache to refresh the exact files it needs, opens
 * the cached Data database, and reads General before spans and trends, because the add-axis and
 * PmcAddress counts come from General. Span times are stored as milliseconds from CutBeginDate,
 * which also names the cut folder.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using System.Linq;
using Ralvero.Common.Data;
using Ralvero.VALVARIO.KMLib;
using Ralvero.VALVARIO.KMLib.Enums;
using Ralvero.VALVARIO.KMLib.Mc;
using Ralvero.VALVARIO.KMLib.ToolRelated;
using GalleVio;
using GalleVio.CutResults;
using GalleVio.LoadViews;
using GalleVio.SqlServerModel;

namespace Ralvero.VALVARIO.KMLib.Work
{
    /// <summary>
    /// One instance serves a single PathNo of a single cut and holds at most one open Data database
    /// at a time, so reading another machine's file closes the current one first.
    /// </summary>
    public class PathResultFile
    {
        /// <summary>
        /// Chains to the main constructor with DateTime's default value, path 0 and the default
        /// machine type, so paths resolve to the cut folder itself rather than to a Path subfolder.
        /// </summary>
        public PathResultFile()
            : this(default(DateTime), 0, default(MachineMajorType))
        {
        }

        /// <summary>
        /// Set only by the constructor. Row times are stored as milliseconds from this value, and
        /// it supplies the day and time parts of every folder name.
        /// </summary>
        private DateTime     CutBeginDate { get ; }
        public  int      PathNo       { get; set; }
        /// <summary>
        /// Null while no database is open; DbOpen, Close and the read entry points test it to
        /// decide whether to open, reuse or replace the connection.
        /// </summary>
        private SimpleSQLite SQLite       { get; set; }

        /// <summary>
        /// Initialised from the machine type in the constructor; kept apart from the counts that
        /// ReadGeneral stores on PathResult.
        /// </summary>
        public int PmcAddressCount { get; set; }
        public int AddAxisCount    { get; set; }

        /// <summary>
        /// Files that DeleteWroteFiles will remove. AddWrotePath keeps entries unique, while DbOpen
        /// appends directly.
        /// </summary>
        protected List<string> WrotePaths { get; } = new List<string>();

        /// <summary>
        /// Nothing in this class adds entries here; WriteTrend looks a type up and skips it when no
        /// writer exists, and DbOpen refuses to open while any entry is present. Close closes and
        /// clears them.
        /// </summary>
        public Dictionary<CutResultTrendType, BinaryWriter> TrendWriters { get; } = new Dictionary<CutResultTrendType, BinaryWriter>();

        /// <summary>
        /// Same role as TrendWriters but for the AbnormalValue_ files; GetTrendWriter chooses
        /// between the two maps.
        /// </summary>
        public Dictionary<CutResultTrendType, BinaryWriter> AbnormalValueWriters { get; } = new Dictionary<CutResultTrendType, BinaryWriter>();

        /// <summary>
        /// One writer per string trend type, created by InitTrendStrWriter on the open connection.
        /// Close and ClearWriters only remove them from the map and do not close them.
        /// </summary>
        private Dictionary<CutResultTrendStrType, TrendStrWriter>   TrendStrWriters { get; } = new Dictionary<CutResultTrendStrType, TrendStrWriter>();
        /// <summary>
        /// Keyed by zero-based index. WritePmcAddressTrend indexes this list directly, so writing
        /// to an index with no writer throws KeyNotFoundException.
        /// </summary>
        public  SortedList<int, BinaryWriter>                       PmcAddressWriters { get; } = new SortedList<int, BinaryWriter>();
        public  SortedList<int, BinaryWriter>                       AddAxisWriters { get; } = new SortedList<int, BinaryWriter>();

        /// <summary>
        /// Next row numbers for the PrgSpan, CutSpan, ToolSpan and WelderFuncJobCodeSpan tables.
        /// ClearDbNo zeroes them on a write-mode open and on Close, so numbering restarts at 0 for
        /// each database. ToolSpanDbNo is only ever reset, because WriteToolSpan takes its number
        /// from the caller.
        /// </summary>
        private int PrgSpanDbNo { get; set; }
        private int CutSpanDbNo { get; set; }
        private int ToolSpanDbNo { get; set; }
        private int WelderFuncJobCodeSpanDbNo { get; set; }

        /// <summary>
        /// Leaves the database closed; nothing is opened until DbOpen or one of the read entry
        /// points runs.
        /// </summary>
        public PathResultFile(DateTime cutBeginDate , int pathNo , MachineMajorType majorType)
        {
            this.PathNo = pathNo;
            this.SQLite = null ;
            this.CutBeginDate = cutBeginDate;

            this.PmcAddressCount = GalleVio.MachineMajorTypeMixIn.PmcAddressCount(majorType);
        }

        /// <summary>
        /// Same path as DataFilePath: the cut folder, then \PathN when the path is not 0, then
        /// Data.db.
        /// </summary>
        public string CuttingDataFilePath { get
        {
            return this.FilePath("Data");
        }}
        /// <summary>
        /// General.db next to Data.db. WriteGeneral and WriteUsedTools write their sections here
        /// and record the file for deletion.
        /// </summary>
        private string CuttingGeneralFilePath { get
        {
            return this.FilePath("General");
        }}
        public string DataFilePath { get
            {
                return this.FilePath("Data");
            } }

        /// <summary>
        /// Returns at once when no database is open, leaving any writers untouched. Otherwise it
        /// closes and clears each BinaryWriter in the four writer maps, drops the string-trend
        /// writers, disposes the connection and resets the row counters, after which DbOpen can
        /// open a new file.
        /// </summary>
        public void Close()
        {
            if (this.SQLite == null) {
                return;
            }

            foreach (var w in this.TrendWriters.Values) {
                w.Close();
            }
            this.TrendWriters.Clear();
            foreach (var w in this.AbnormalValueWriters.Values) {
                w.Close();
            }
            this.AbnormalValueWriters.Clear();

            foreach (var w in this.AddAxisWriters.Values) {
                w.Close();
            }
            this.AddAxisWriters.Clear();
            foreach (var w in this.PmcAddressWriters.Values) {
                w.Close();
            }
            this.PmcAddressWriters.Clear();

            this.TrendStrWriters.Clear();

            this.SQLite.Dispose();
            this.SQLite = null;

            this.ClearDbNo();

        }

        /// <summary>
        /// Duplicates are ignored, so a path written by several calls is deleted only once.
        /// </summary>
        public void AddWrotePath(string path)
        {
            if (this.WrotePaths.Contains(path).Not()) {
                this.WrotePaths.Add(path);
            }
        }

        public bool IsContainsWrotePath(string path)
        {
            return this.WrotePaths.Contains(path);
        }

        /// <summary>
        /// Creates the table mapped from T through a short-lived context, wrapped in
        /// Skin.ExceptionResult.
        /// </summary>
        private void CreateSqlTable<T>() where T : class
        {
            Skin.ExceptionResult(() => {
                using (var table = this.SQLite.CreateContext()) {
                    table.CreateTable<T>();
                }
            });
        }
        /// <summary>
        /// Builds &lt;TempCuttingDataDir&gt;\&lt;day&gt;\Cut_&lt;day&gt;_&lt;time&gt; from
        /// CutBeginDate, using the day string both as the folder and inside the folder name. The
        /// static overload does the same for any date.
        /// </summary>
        public string CuttingDirectoryPath()
        {
            return "{0}\\{1}\\Cut_{1}_{2}".FormatStr(App.TempCuttingDataDir , this.CutBeginDate.ToYYYYMMDD(), this.CutBeginDate.ToHHMMSS());
        }

        public static string CuttingDirectoryPath(DateTime beginDate)
        {
            return "{0}\\{1}\\Cut_{1}_{2}".FormatStr(App.TempCuttingDataDir , beginDate.ToYYYYMMDD() , beginDate.ToHHMMSS());
        }

        /// <summary>
        /// Local .bin path under this cut's root; with isAbnormalValue the name gains the
        /// AbnormalValue_ prefix.
        /// </summary>
        public string TrendFilePath(CutResultTrendType type, bool isAbnormalValue = false)
        {
            return this.FilePath(TrendFileName(type, isAbnormalValue), "bin");
        }

        /// <summary>
        /// Like CuttingDirectoryPath but under App.TempDataDir, with \PathN appended when PathNo is
        /// not 0: path 2 ends in \Path2, path 0 adds nothing.
        /// </summary>
        public string DataTempDirectoryPath()
        {
            return "{0}\\{1}\\Cut_{1}_{2}".FormatStr(App.TempDataDir , this.CutBeginDate.ToYYYYMMDD(), this.CutBeginDate.ToHHMMSS()) + (this.PathNo == 0 ? "" : "\\Path" + this.PathNo.ToString());

        }

        /// <summary>
        /// Does nothing for a null or empty path, when a database is already open, or when any
        /// trend writer exists. A second call therefore never replaces the current connection, and
        /// Close must come first.
        /// </summary>
        public void DbOpen(string path, bool read)
        {
            if (path.IsNullOrEmpty()) {
                return;
            }
            if (this.SQLite != null || this.TrendWriters.Any()) {
                return;
            }
            // Read mode needs an existing file; write mode lets SimpleSQLite create one after the
            // directory has been made.
            if (read && File.Exists(path).Not()) {
                return;
            }
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            this.SQLite = new SimpleSQLite(path);
            // Only a database opened for writing is recorded, so DeleteWroteFiles never removes a
            // file that was opened only for reading.
            if (read.Not()) {
                this.WrotePaths.Add(path);
            }

            // A fresh write database numbers its rows from 0 and gets all five tables. Reading
            // skips this step, so readers must cope with absent tables, as
            // ReadWelderFuncJobCodeSpans and ReadTrendStr do.
            if (read.Not()) {
                this.ClearDbNo();

                this.CreateSqlTable<CutSpanDb>();
                this.CreateSqlTable<PrgSpanDb>();
                this.CreateSqlTable<ToolSpanDb>();
                this.CreateSqlTable<WelderFuncJobCodeSpanDb>();
                this.CreateSqlTable<TrendStrDb>();
            }
        }

        private void ClearDbNo()
        {
            this.ToolSpanDbNo = 0;
            this.PrgSpanDbNo = 0;
            this.CutSpanDbNo = 0;
            this.WelderFuncJobCodeSpanDbNo = 0;

        }

        /// <summary>
        /// Deletes each recorded file that still exists, skipping missing ones, then forgets the
        /// whole list.
        /// </summary>
        public void DeleteWroteFiles()
        {
            foreach (var wrotePath in this.WrotePaths.Where((wrotePath) => File.Exists(wrotePath))) {
                File.Delete(wrotePath);
            }
            this.WrotePaths.Clear();
        }

        public void Dispose()
        {
            this.Close();
        }

        /// <summary>
        /// Joins root, name and extension: FilePath("General") gives &lt;root&gt;\General.db, and
        /// FilePath(name, "bin") gives &lt;root&gt;\name.bin.
        /// </summary>
        private string FilePath(string subName , string ext = "db")
        {
            return "{0}\\{1}.{2}".FormatStr(this.PathFileRoot() , subName , ext);
        }

        private static string FilePath(string subName, DateTime beginDate , int pathNo, string ext = "db")
        {
            return "{0}\\{1}.{2}".FormatStr(PathFileRoot(beginDate, pathNo), subName, ext);
        }

        /// <summary>
        /// Always delegates in read mode, whatever read says, so the file must already exist and no
        /// tables are created or counters reset.
        /// </summary>
        public void Open(string path, bool read)
        {
            this.DbOpen(path, true);
        }

        /// <summary>
        /// Resolves the cached copy of the machine's Data.db. An open connection to a different
        /// file is closed first; an open connection to the same file is kept.
        /// </summary>
        public void OpenByMcId(string mcId , bool read)
        {
            var path = FileCache.GetFullPath(RemoteFiles.McProcess(mcId, this.CutBeginDate , this.PathNo , "Data" , "db"));
            if (this.SQLite != null && this.SQLite.FilePath.Equals(path).Not()) {
                this.Close();
            }
            if (this.SQLite == null) {
                this.Open(path, true);
            }
        }

        /// <summary>
        /// Returns the cut folder for path 0, otherwise the cut folder plus \PathN; every local
        /// file name hangs off this root.
        /// </summary>
        private string PathFileRoot()
        {
            var filePath = CuttingDirectoryPath();
            if (this.PathNo == 0) return filePath;
            return filePath + "\\Path" + this.PathNo.ToString();
        }

        private static string PathFileRoot(DateTime beginDate, int pathNo)
        {
            var filePath = CuttingDirectoryPath(beginDate);
            if (pathNo == 0) return filePath;
            return filePath + "\\Path" + pathNo.ToString();
        }

        /// <summary>
        /// Looks up message number no in the CutResultFile resource group. Message 1 is formatted
        /// with App.LastErrMsg whenever a cache refresh fails.
        /// </summary>
        private static string ResStr(int no)
        {
            return App.ResStr.Get("CutResultFile", no);
        }

        /// <summary>
        /// Remote-relative location of a trend file for a machine; with isAbnormalValue the name
        /// gains the AbnormalValue_ prefix.
        /// </summary>
        protected string TrendFilePath(CutResultTrendType type, string mcId = "", bool isAbnormalValue = false)
        {
            return RemoteFiles.McProcess(mcId, this.CutBeginDate, this.PathNo, TrendFileName(type, isAbnormalValue), "bin");
        }

        /// <summary>
        /// An empty mcId selects the local cut folder built from beginData and pathNo; any other
        /// value selects the machine's remote process folder. Either way the file gets the .bin
        /// extension.
        /// </summary>
        public static string TrendFilePath(string fileName , DateTime beginData, int pathNo, string mcId)
        {
            if (mcId.IsNullOrEmpty()) {
                return FilePath(fileName , beginData , pathNo , "bin");
            }
            else{
                return RemoteFiles.McProcess(mcId, beginData , pathNo , fileName, "bin");
            }
        }
        
        /// <summary>
        /// Picks exactly one file by priority: TrendType first, then AddAxisIndex, then
        /// PmcAddressIndex. With none of them set, the result is an empty string.
        /// </summary>
        public static string TrendFilePath(CutResultTrendInfo info, DateTime beginData, int pathNo, string mcId)
        {
            if (info.TrendType.HasValue) {
                return TrendFilePath(info.TrendType.Value, beginData, pathNo, mcId, info.IsAbnormalValue);
            }
            if (info.AddAxisIndex.HasValue) {
                return AddAxisTrendFilePath(info.AddAxisIndex.Value, beginData, pathNo, mcId);
            }
            if (info.PmcAddressIndex.HasValue) {
                return PmcAddressTrendFilePath(info.PmcAddressIndex.Value, beginData, pathNo, mcId);
            }
            return "";
        }

        public static string TrendFilePath(CutResultTrendType type, DateTime beginData, int pathNo, string mcId, bool isAbnormalValue = false)
        {
            return TrendFilePath(TrendFileName(type, isAbnormalValue), beginData, pathNo, mcId);
        }

        protected static string AddAxisTrendFilePath(int index,  DateTime beginData, int pathNo, string mcId = "")
        {
            return TrendFilePath(AddAxisTrendFileName(index), beginData, pathNo, mcId);
        }

        protected static string PmcAddressTrendFilePath(int index,  DateTime beginData, int pathNo, string mcId = "")
        {
            return TrendFilePath(PmcAddressFileName(index), beginData, pathNo, mcId);
        }

        /// <summary>
        /// Normal files are named by CutResultTrendTypeMixIn.Key; abnormal-value files put
        /// AbnormalValue_ in front of the same key.
        /// </summary>
        private static string TrendFileName(CutResultTrendType type, bool isAbnormalValue)
        {
            return (isAbnormalValue ? "AbnormalValue_" : "") + CutResultTrendTypeMixIn.Key(type);
        }

        /// <summary>
        /// Zero-based: index 0 gives AddAxisLoadMeter_0.
        /// </summary>
        private static string AddAxisTrendFileName(int index)
        {
            return "AddAxisLoadMeter_{0}".FormatStr(index);
        }

        public string LocalAddAxisTrendFilePath(int index)
        {
            return this.FilePath(AddAxisTrendFileName(index), "bin");
        }

        protected string RemoteAddAxisTrendFilePath(int index , string mcId)
        {
            return RemoteFiles.McProcess(mcId, this.CutBeginDate, this.PathNo, AddAxisTrendFileName(index), "bin");

        }

        /// <summary>
        /// One-based, unlike add-axis names: index 0 gives PmcAddressData_1 and index 4 gives
        /// PmcAddressData_5.
        /// </summary>
        public static string PmcAddressFileName(int index)
        {
            return "PmcAddressData_{0}".FormatStr(index + 1);
        }

        protected string PmcAddressTrendFilePath(int index , string mcId)
        {
            return RemoteFiles.McProcess(mcId, this.CutBeginDate, this.PathNo, PmcAddressFileName(index), "bin");
        }
        /// <summary>
        /// Local counterpart of the remote PmcAddress path, under this cut's root with the .bin
        /// extension.
        /// </summary>
        public string PmcAddressTrendFilePath(int index)
        {
            return this.FilePath(PmcAddressFileName(index), "bin");
        }

        /// <summary>
        /// Returns null when no writer is registered, which WriteTrend treats as nothing to do.
        /// </summary>
        private BinaryWriter GetTrendWriter(CutResultTrendType type, bool isAbnormalValue)
        {
            return (isAbnormalValue ? this.AbnormalValueWriters : this.TrendWriters).ValueOrDefault(type);
        }

        /// <summary>
        /// Copies the FeedAverage_hydralic_load trend into CutTorqueStati after clearing it, and
        /// does nothing if this path or that trend is absent. It must run after ReadTrend has
        /// filled the trend.
        /// </summary>
        private void CalcCutTorqueStatistics(CutResult result)
        {
            if (result.PathResults.ContainsKey(this.PathNo).Not()) return;
            if (result.PathResults[this.PathNo].Trends.ContainsKey(CutResultTrendType.FeedAverage_hydralic_load).Not()) return;

            result.PathResults[this.PathNo].CutTorqueStati.Clear();
            foreach (var value in result.PathResults[this.PathNo].Trends[CutResultTrendType.FeedAverage_hydralic_load]) {
                result.PathResults[this.PathNo].CutTorqueStati.Add(value);
            }
        }

        /// <summary>
        /// Local full path that FileCache uses for the machine's General.db. The non-cache variant
        /// gives the remote-relative name that is handed to App.Cache.RefreshFiles.
        /// </summary>
        private string GetGeneralCachePath(string mcId)
        {
            return FileCache.GetFullPath(GetGeneralPath(mcId));
        }

        private string GetGeneralPath(string mcId)
        {
            return RemoteFiles.McProcess(mcId, this.CutBeginDate, this.PathNo, "General", "db");
        }

        private string GetDataCachePath(string mcId)
        {
            return FileCache.GetFullPath(GetDataPath(mcId));
        }

        private string GetDataPath(string mcId)
        {
            return RemoteFiles.McProcess(mcId, this.CutBeginDate, this.PathNo, "Data", "db");
        }

        /// <summary>
        /// Builds the remote paths for add-axis indices 0 to count-1 and turns each into its
        /// compressed name; a count of 0 yields an empty list.
        /// </summary>
        private List<string> GetAllAddAxisFile(string mcid , int count)
        {
            List<string> files = new List<string>();
            for (int i = 0; i < count; i++) {
                files.Add(AddAxisTrendFilePath(i, this.CutBeginDate, this.PathNo, mcid));
            }
            for (int i = 0; i < files.Count; i++) {
                files[i] = BinGZip.CompressPath(files[i]);
            }
            return files;
        }

        private List<string> GetAllPmcAddressFile(string mcid , int count)
        {
            List<string> files = new List<string>();
            for (int i = 0; i < count; i++) {
                files.Add(PmcAddressTrendFilePath(i, this.CutBeginDate, this.PathNo, mcid));
            }
            for (int i = 0; i < files.Count; i++) {
                files[i] = BinGZip.CompressPath(files[i]);
            }
            return files;
        }

        /// <summary>
        /// Returns the remote Data.db and General.db paths, in that order.
        /// </summary>
        private List<string> GetGeneralFilePath(String mcId)
        {
            // 必ずファイルのキャッシュをするファイルだけを指定して下さい。
            // 制限情報収集によるアクセス制限の有無を確実に判定する為に必要です。

            return new List<string> {
                GetDataPath(mcId),
                GetGeneralPath(mcId),
            };
        }

        /// <summary>
        /// Adds one normal and one abnormal-value trend file for each type from GetAllReadEnums to
        /// the two databases, then passes every entry through BinGZip.CompressPath. ReadAll
        /// refreshes this list before reading.
        /// </summary>
        private List<String> GetAllReadFilePath(string mcId)
        {
            // 必ずファイルのキャッシュをするファイルだけを指定して下さい。
            // 制限情報収集によるアクセス制限の有無を確実に判定する為に必要です。

            var listFiles = GetGeneralFilePath(mcId);

            listFiles.AddRange(CutResultTrendTypeMixIn.GetAllReadEnums().Select((type) => TrendFilePath(type , CutBeginDate , PathNo , mcId)));

            listFiles.AddRange(CutResultTrendTypeMixIn.GetAllReadEnums().Select((type) => TrendFilePath(type, CutBeginDate, PathNo, mcId, isAbnormalValue: true)));

            foreach (var i in listFiles.Indexes().ToList()) {
                listFiles[i] = BinGZip.CompressPath(listFiles[i]);
            }
            return listFiles;
        }

        /// <summary>
        /// Resets the list for index, clearing or creating it, before checking the file, so a
        /// missing file leaves an empty list instead of stale values. Each sample is a 4-byte
        /// float, so a 400-byte file gives 100 samples.
        /// </summary>
        public void ReadAddAxisTrends(CutResult result , int index , string mcId)
        {
            if (result.PathResults.ContainsKey(this.PathNo).Not()) {
                return;
            }

            if (result.PathResults[this.PathNo].AddAxisTrends.ContainsKey(index)) {
                result.PathResults[this.PathNo].AddAxisTrends[index].Clear();
            }
            else {
                result.PathResults[this.PathNo].AddAxisTrends.Add(index, new List<float>());
            }
            var path = FileCache.GetFullPath(this.RemoteAddAxisTrendFilePath(index , mcId));
            var isExist = File.Exists(path);
            // Only a non-empty mcId returns early here when the cached file is missing; with an
            // empty mcId the method goes on to open the path.
            if (string.IsNullOrEmpty(mcId) == false && isExist.Not()) {
                return;
            }
            using (BinaryReader br = new BinaryReader(new FileStream(path, FileMode.Open, FileAccess.Read))) {
                var count = br.BaseStream.Length / 4;
                for (int i = 0; i < count; i++) {
                    result.PathResults[this.PathNo].AddAxisTrends[index].Add(isExist ? br.ReadSingle() : 0);
                }
            }
        }

        /// <summary>
        /// Same flow as ReadAddAxisTrends, but for PmcAddress files, filling
        /// PmcAddressTrends[index].
        /// </summary>
        public void ReadPmcAddressTrends(CutResult result, int index, string mcId)
        {
            if (result.PathResults.ContainsKey(this.PathNo).Not()) {
                return;
            }

            if (result.PathResults[this.PathNo].PmcAddressTrends.ContainsKey(index)) {
                result.PathResults[this.PathNo].PmcAddressTrends[index].Clear();
            }
            else {
                result.PathResults[this.PathNo].PmcAddressTrends.Add(index, new List<float>());
            }
            var path = FileCache.GetFullPath(this.PmcAddressTrendFilePath(index, mcId));
            var isExist = File.Exists(path);
            if (string.IsNullOrEmpty(mcId) == false && isExist.Not()) {
                return;
            }
            using (BinaryReader br = new BinaryReader(new FileStream(path, FileMode.Open, FileAccess.Read))) {
                var count = br.BaseStream.Length / 4;
                for (int i = 0; i < count; i++) {
                    result.PathResults[this.PathNo].PmcAddressTrends[index].Add(isExist ? br.ReadSingle() : 0);
                }
            }
        }

        /// <summary>
        /// Loads the data that overlay views need. The path entry is created first so later steps
        /// can index it. The list from GetOverlayFilePaths is then refreshed, and a failure throws
        /// with resource message 1. isAll widens the set of normal trends; abnormal-value trends
        /// always use the full overlay set.
        /// </summary>
        public bool ReadOverlayData(CutResult result, string mcId, bool isAll)
        {
            if (result.PathResults.ContainsKey(this.PathNo).Not()) {
                result.PathResults.Add(this.PathNo,new PathResult(){
                    LoadResult = result.LoadResult,
                    PathNo = this.PathNo,
                });
            }

            List<string> list = this.GetOverlayFilePaths(mcId, isAll);
            if (App.Cache.RefreshFiles(list).Not()) {
                App.ThrowException(ResStr(1).FormatStr(App.LastErrMsg));
            }
            // Inside the logged block, a connection to another file is closed. If the cached
            // Data.db is already open, nothing is re-read and true is returned.
            string path = this.GetDataCachePath(mcId);
            return Skin.Log("CreateCutResult",
            () =>
            {
                if (this.SQLite != null && this.SQLite.FilePath.Equals(path).Not())
                {
                    this.Close();
                }
                if (this.SQLite == null)
                {
                    // A missing Data.db records a file-not-found error, shows a toast and returns
                    // false instead of throwing.
                    if (Ralvero.Common.Data.BoolMixIn.Not(File.Exists(path)))
                    {
                        App.SetErr(Exceptions.FileNotFound(path));
                        Ralvero.Common.UI.Toast.Show(ResStr(2));
                        return false;
                    }
                    this.Open(path, true);
                    result.PathResults[this.PathNo].BeginDate = result.BeginDate;
                    result.PathResults[this.PathNo].EndDate = result.EndDate;
                    // ReadGeneral must come first: it sets AddAxisCount and PmcAddressCount, which
                    // size the second cache refresh and the add-axis and PmcAddress loops below.
                    this.ReadGeneral(result, this.GetGeneralCachePath(mcId));
                    this.ReadUsedTools(result, this.GetGeneralCachePath(mcId));
                    this.ReadToolSpans(result);
                    this.ReadPrgSpans(result.PathResults[this.PathNo]);
                    this.ReadWelderFuncJobCodeSpans(result.PathResults[this.PathNo]);
                    List<string> source = this.GetAllPmcAddressFile(mcId, result.PathResults[this.PathNo].PmcAddressCount);
                    source.AddRange(this.GetAllAddAxisFile(mcId, result.PathResults[this.PathNo].AddAxisCount));
                    if (Ralvero.Common.Data.BoolMixIn.Not(App.Cache.RefreshFiles(source)))
                    {
                        App.ThrowException(ResStr(1).FormatStr(App.LastErrMsg));
                    }

                    // Reads normal trends for the selected set, then abnormal-value trends for the
                    // full overlay set, matching the files GetOverlayFilePaths refreshed.
                    foreach (var t in isAll ? CutResultTrendTypeMixIn.OverlayReadAllEnums() : CutResultTrendTypeMixIn.OverlayReadEnums())
                    {                        
                        this.ReadTrend(result, t, mcId);
                    }

                    foreach (var t in CutResultTrendTypeMixIn.OverlayReadAllEnums())
                    {
                        this.ReadTrend(result,t , mcId , true);
                    }

                    for (int i = 0; i < result.PathResults[this.PathNo].AddAxisCount; i++) {
                        this.ReadAddAxisTrends(result, i, mcId);
                    }
                    for (int i = 0; i < result.PathResults[this.PathNo].PmcAddressCount; i++) {
                        this.ReadPmcAddressTrends(result, i, mcId);
                    }

                    // Statistics are taken from the trend just read. The feed trend is reversed
                    // last, after ReadGeneral has flipped FeedIsPerMin under the same flag.
                    this.CalcCutTorqueStatistics(result);

                    if (result.EnabledOldFeedIsPerMin) {
                        result.PathResults[this.PathNo].ReverseFeedTrend();
                    }
                }
                return true;
            });
        }

        /// <summary>
        /// Refreshes only Data.db and General.db, then opens the database and reads header and span
        /// data as ReadOverlayData does, but reads no ordinary trends. When setting is given, the
        /// measurement whose HighSamplingConfigId equals setting.Id is loaded; if no such
        /// measurement exists, nothing more happens and the result is still true.
        /// </summary>
        public bool ReadOverlayDataForHighSampling(CutResult result, string mcId , HighSpeedSamplingSetting setting)
        {
            if (result.PathResults.ContainsKey(this.PathNo).Not()) {
                result.PathResults.Add(this.PathNo, new PathResult() {
                    LoadResult = result.LoadResult,
                    PathNo = this.PathNo,
                });
            }

            List<string> list = new List<string>() {
                this.GetDataPath(mcId),
                this.GetGeneralPath(mcId),
            };

            if (App.Cache.RefreshFiles(list).Not()) {
                App.ThrowException(ResStr(1).FormatStr(App.LastErrMsg));
            }

            string path = this.GetDataCachePath(mcId);
            return Skin.Log("CreateCutResult",
            () => {
                if (this.SQLite != null && this.SQLite.FilePath.Equals(path).Not())
                {
                    this.Close();
                }
                if (this.SQLite == null)
                {
                    if (Ralvero.Common.Data.BoolMixIn.Not(File.Exists(path)))
                    {
                        App.SetErr(Exceptions.FileNotFound(path));
                        Ralvero.Common.UI.Toast.Show(ResStr(2));
                        return false;
                    }
                    this.Open(path, true);
                    result.PathResults[this.PathNo].BeginDate = result.BeginDate;
                    result.PathResults[this.PathNo].EndDate = result.EndDate;

                    this.ReadGeneral(result, this.GetGeneralCachePath(mcId));
                    this.ReadUsedTools(result, this.GetGeneralCachePath(mcId));
                    this.ReadToolSpans(result);
                    this.ReadPrgSpans(result.PathResults[this.PathNo]);
                    this.ReadWelderFuncJobCodeSpans(result.PathResults[this.PathNo]);
                }

                // This part runs even when the database was already open, so choosing another
                // setting reloads the high-sampling trends.
                if(setting!= null) {
                    var info = result.HighSamplingMeasInfos.MeasInfos.FirstOrDefault(x => x.HighSamplingConfigId == setting.Id);
                    if (info != null) {
                        if(this.ReadHighSamplingData(result , info).Not()) {
                            App.ThrowException();
                        }
                    }
                }
                
                return true;
            });


        }

        /// <summary>
        /// Returns the two databases, one trend file per selected type and one abnormal-value file
        /// per full overlay type. Entries ending in .bin are renamed to .bingzip, so Data.db,
        /// General.db, X.bin becomes Data.db, General.db, X.bingzip.
        /// </summary>
        public List<String> GetOverlayFilePaths(string mcid, bool isAll)
        {
            // 必ずファイルのキャッシュをするファイルだけを指定して下さい。
            // 制限情報収集によるアクセス制限の有無を確実に判定する為に必要です。

            var types = isAll ? CutResultTrendTypeMixIn.OverlayReadAllEnums() : CutResultTrendTypeMixIn.OverlayReadEnums();

            var listFiles = new List<string> {
                this.GetDataPath(mcid),
                this.GetGeneralPath(mcid),
            };
            listFiles.AddRange(types.Select((type) => TrendFilePath(type, CutBeginDate, PathNo, mcid)));
            listFiles.AddRange(CutResultTrendTypeMixIn.OverlayReadAllEnums().Select((type) => TrendFilePath(type , CutBeginDate, PathNo, mcid , isAbnormalValue: true)));

            for (var i = 0; i < listFiles.Count; i++) {
                if (Path.GetExtension(listFiles[i]) == ".bin") {
                    listFiles[i] = Path.ChangeExtension(listFiles[i], ".bingzip");
                }
            }
            return listFiles;
        }

        /// <summary>
        /// Lighter read that refreshes both databases but reads only General and the program spans.
        /// Open is called every time, but DbOpen returns at once when a file is already open.
        /// </summary>
        public bool ReadPrgSpan(CutResult result, string mcId)
        {
            if (result.PathResults.ContainsKey(this.PathNo).Not()) {
                result.PathResults.Add(this.PathNo ,new PathResult(){
                    LoadResult = result.LoadResult,
                    PathNo = this.PathNo,
                });
            }

            List<String> list = new List<string>(){
                this.GetDataPath(mcId),
                this.GetGeneralPath(mcId)
            };

            if (App.Cache.RefreshFiles(list).Not()) {
                App.ThrowException(ResStr(1).FormatStr(App.LastErrMsg));
            }

            string path = this.GetDataCachePath(mcId);
            if (this.SQLite != null && this.SQLite.FilePath.Equals(path).Not()) {
                this.Close();
            }

            this.Open(path, true);

            result.PathResults[this.PathNo].BeginDate = result.BeginDate;
            result.PathResults[this.PathNo].EndDate = result.EndDate;

            this.ReadGeneral(result, this.GetGeneralCachePath(mcId));
            this.ReadPrgSpans(result.PathResults[this.PathNo]);

            return true;
        }

        /// <summary>
        /// Refreshes Data.db and General.db in the cache, throwing with resource message 1 and
        /// App.LastErrMsg on failure.
        /// </summary>
        public void RefreshGeneralFiles(string mcId)
        {
            List<String> list = this.GetGeneralFilePath(mcId);
            if (App.Cache.RefreshFiles(list).Not()) {
                App.ThrowException(ResStr(1).FormatStr(App.LastErrMsg));
            }
        }

        /// <summary>
        /// Refreshes the compressed files for every FftCsvs type and reads each one. The list
        /// lengths for FftCsvStr and FftCsvTrqByOrder come from result.FftRangeMin and FftRangeMax,
        /// which must be set beforehand.
        /// </summary>
        public bool ReadFftCsvData(CutResult result, string mcId)
        {
            if (result.PathResults.ContainsKey(this.PathNo).Not()) {
                result.PathResults.Add(this.PathNo, new PathResult() {
                    LoadResult = result.LoadResult,
                    PathNo = this.PathNo,
                });
            }

            var types = CutResultTrendTypeMixIn.FftCsvs;

            var list = types.ToList((x) => TrendFilePath(x, CutBeginDate, PathNo, mcId));
            list = list.ToList((x) => BinGZip.CompressPath(x));

            if (App.Cache.RefreshFiles(list).Not()) {
                App.ThrowException(ResStr(1).FormatStr(App.LastErrMsg));
            }

            types.ForEach(x => {
                ReadTrend(result, x, mcId);
            });
            
            return true;
        }

        /// <summary>
        /// Refreshes the compressed high-sampling files for one measurement, then reloads its
        /// trends. A refresh failure throws; otherwise the method returns true.
        /// </summary>
        public bool ReadHighSamplingData(CutResult result, HighSamplingMeasInfo info)
        {
            if (result.PathResults.ContainsKey(this.PathNo).Not()) {
                result.PathResults.Add(this.PathNo, new PathResult() {
                    LoadResult = result.LoadResult,
                    PathNo = this.PathNo,
                });
            }

            var list = this.GetHighSamplePathList(result , info);
            list = list.ToList(BinGZip.CompressPath);

            if (App.Cache.RefreshFiles(list).Not()) {
                App.ThrowException(ResStr(1).FormatStr(App.LastErrMsg));
            }

            this.ReadHighSamplingTrend(result , info);

            return true;
        }

        /// <summary>
        /// Throws with resource message 6 when the measurement has no setting. For each axis
        /// position i that passes CheckValid, it lists the trend and judge files, plus the
        /// noise-filter file when enabled. i is the position in AxisDetails, so if axis 1 is
        /// skipped, axis 2 still uses file index 2.
        /// </summary>
        private List<string> GetHighSamplePathList(CutResult result, HighSamplingMeasInfo info)
        {
            var settting = result.HighSamplingMeasInfos.GetSetting(info);
            if (settting == null) {
                App.ThrowException(ResStr(6));
            }

            var list = new List<string>();
            for (int i = 0; i < settting.Detail.AxisDetails.Count; i++) {
                var axis = settting.Detail.AxisDetails[i];
                if (axis.CheckValid(settting.Detail.MeasDevice).Not()) continue;

                var folder = RemoteFolders.HighSamplingDataFolder(result.Mc.McId, result.BeginDate, info.MeasStartDate);

                list.Add(Path.Combine(folder, RemoteFiles.HighSamplingTrendFileName(i)));
                list.Add(Path.Combine(folder, RemoteFiles.HighSamplingJudgeFileName(i)));
                if (axis.NoiseFilterEnabled) {
                    list.Add(Path.Combine(folder, RemoteFiles.HighSamplingTrendFileNameForNoiseFilter(i)));
                }
            }

            return list;
        }


        /// <summary>
        /// Full load of one path. The first refresh uses the add-axis and PmcAddress counts the
        /// PathResult holds before General is read; once ReadGeneral updates them, a second refresh
        /// covers those files. ignoreMsgBox chooses a toast over a message box when Data.db is
        /// missing, and false is returned in that case.
        /// </summary>
        public bool ReadAll(CutResult result, string mcId, bool ignoreMsgBox = false)
        {
            if (result.PathResults.ContainsKey(this.PathNo).Not()) {
                result.PathResults.Add(this.PathNo, new PathResult() {
                    LoadResult = result.LoadResult,
                    PathNo = this.PathNo,
                });
            }

            List<String> list = this.GetAllReadFilePath(mcId);

            list.AddRange(this.GetAllPmcAddressFile(mcId, result.PathResults[this.PathNo].PmcAddressCount));
            list.AddRange(this.GetAllAddAxisFile(mcId, result.PathResults[this.PathNo].AddAxisCount));

            if (App.Cache.RefreshFiles(list).Not()) {
                App.ThrowException(ResStr(1).FormatStr(App.LastErrMsg));
            }
            string path = this.GetDataCachePath(mcId);
            if (this.SQLite != null && this.SQLite.FilePath.Equals(path).Not())
            {
                this.Close();
            }
            if (this.SQLite == null) {
                if (!System.IO.File.Exists(path)) {
                    App.SetErr(Exceptions.FileNotFound(path));
                    if (ignoreMsgBox) {
                        Ralvero.Common.UI.Toast.Show(ResStr(2));
                    }
                    else {
                        App.ShowErrMsgBox(ResStr(2), Ralvero.Common.UI.MsgBoxButtons.OK);
                    }
                    return false;
                }
                this.Open(path, true);
                result.PathResults[this.PathNo].BeginDate = result.BeginDate;
                result.PathResults[this.PathNo].EndDate = result.EndDate;

                this.ReadGeneral(result, this.GetGeneralCachePath(mcId));
                this.ReadUsedTools(result, this.GetGeneralCachePath(mcId));
                this.ReadToolSpans(result);

                this.ReadTrendStr(result);

                this.ReadPrgSpans(result.PathResults[this.PathNo]);
                this.ReadWelderFuncJobCodeSpans(result.PathResults[this.PathNo]);
                // Each readable type is loaded twice, once from its normal file and once from its
                // AbnormalValue_ file.
                foreach (var t in CutResultTrendTypeMixIn.GetAllReadEnums()) {
                    this.ReadTrend(result, t, mcId);
                    this.ReadTrend(result, t, mcId, isAbnormalValue: true);
                }

                var addAxisPmcFiles = GetAllPmcAddressFile(mcId , result.PathResults[this.PathNo].PmcAddressCount);
                addAxisPmcFiles.AddRange(GetAllAddAxisFile(mcId, result.PathResults[this.PathNo].AddAxisCount));
                if (App.Cache.RefreshFiles(addAxisPmcFiles).Not()) {
                    App.ThrowException(ResStr(1).FormatStr(App.LastErrMsg));
                }

                for (int i = 0; i < result.PathResults[this.PathNo].AddAxisCount; i++) {
                    this.ReadAddAxisTrends(result, i, mcId);
                }
                for (int i = 0; i < result.PathResults[this.PathNo].PmcAddressCount; i++) {
                    this.ReadPmcAddressTrends(result, i, mcId);
                }

                this.CalcCutTorqueStatistics(result);
                
                // Reversal runs after every trend has been read, and only for results flagged
                // EnabledOldFeedIsPerMin.
                if (result.EnabledOldFeedIsPerMin)
                {
                    result.PathResults[this.PathNo].ReverseFeedTrend();
                }

            }
            return true;
        }

        /// <summary>
        /// Reads the General section of a General.db into the path entry and the result, creating
        /// the path entry if needed. Every key has a default, so a missing key yields 0 or empty,
        /// LoggingInterval 500, FeedIsPerMin true, or DateTime's minimum value from 0 ticks.
        /// </summary>
        private void ReadGeneral(CutResult result , string path)
        {
            this.ValidatePath(result);
            PathResult path2 = result.PathResults[this.PathNo];
            using (IniBase ini = new IniOnSQLite(path))
            {
                ini.Section = "General";
                path2.Load.Sum = ini.GetValue<double>("CutForce.Sum" , 0);
                path2.Load.Count = ini.GetValue<int>("CutForce.Count" , 0);
                path2.Load.Max = ini.GetValue<double>("CutForce.Max", 0);
                path2.RawCutForce.Sum = ini.GetValue<double>("RawCutForce.Sum", 0);
                path2.RawCutForce.Count = ini.GetValue<int>("RawCutForce.Count", 0);
                path2.RawCutForce.Max = ini.GetValue<double>("RawCutForce.Max", 0);

                path2.TrendInterval = ini.GetValue<int>("LoggingInterval", 500);
                path2.LoadMeasValueType = ini.GetValue<LoadMeasValueType>("MeasValue", default(LoadMeasValueType));
                path2.TrendBeginDate = new DateTime(ini.GetValue<long>("TrendBeginDate", new DateTime().Ticks));
                path2.RowGCodeCount = ini.GetValue<int>("RowGCodeCount", 0);
                path2.RowMCodeCount = ini.GetValue<int>("RowMCodeCount", 0);
                path2.GCodeType = ini.GetValue<GCodeType>("GCodeType", GCodeType.None);
                // FeedIsPerMin2 holds the current flag and FeedIsPerMin is kept as
                // OldFeedIsPerMin. When EnabledOldFeedIsPerMin is set, the current flag becomes
                // the negation of the old one, so an old value of true gives false.
                path2.FeedIsPerMin = ini.GetValue<bool>("FeedIsPerMin2",true);
                path2.OldFeedIsPerMin = ini.GetValue<bool>("FeedIsPerMin", true);
                if (result.EnabledOldFeedIsPerMin)
                {
                    path2.FeedIsPerMin = path2.OldFeedIsPerMin.Not();
                }

                path2.SpindleNames.Clear();

                // Spindle names are stored as numbered Key/Value pairs; when a key repeats, its
                // first value is kept.
                var value = ini.GetValue<int>("SpindleNameCount", 0);
                for (var j = 0; j < value; j++) {
                    var key = ini.GetValue<int>("SpindleName.Key{0}".FormatStr(j), 0);
                    var value2 = ini.GetValue<string>("SpindleName.Value{0}".FormatStr(j), "");
                    if (path2.SpindleNames.ContainsKey(key).Not()) {
                        path2.SpindleNames.Add(key, value2);
                    }
                }

                // AddAxisInfos is rebuilt from AddAxisCount indexed entries, and missing names and
                // units fall back to the AddAxisInfo defaults.
                path2.AddAxisCount = ini.GetValue<int>("AddAxisCount", 0);
                path2.AddAxisInfos.Clear();
                for (int i = 0; i < path2.AddAxisCount; i++) {
                    var addAxis = new AddAxisInfo();

                    addAxis.Key = ini.GetValue<string>("AddAxisName.{0}".FormatStr(i) , "");
                    addAxis.Names = ini.GetValue<LanguageSet<string>>("AddAxisNames.{0}".FormatStr(i) , addAxis.DefaultNames);
                    addAxis.Units = ini.GetValue<LanguageSet<string>>("AddAxisUnits.{0}".FormatStr(i) , addAxis.DefaultUnits);
                    addAxis.TrendGraphSupport = ini.GetValue<bool>("AddAxisTrendGraphSupport.{0}".FormatStr(i) , true);
                    addAxis.IsAxisPt = ini.GetValue<bool>("AddAxisIsAxisPt.{0}".FormatStr(i), false);
                    addAxis.OnlyAxisName = ini.GetValue<string>("AddAxisAxisName.{0}".FormatStr(i), "");

                    path2.AddAxisInfos.Add(addAxis);
                }
                path2.PmcAddressCount = ini.GetValue<int>("PmcAddressCount", 0);
                path2.PmcAddressNameDescs.Clear();
                path2.PmcAddressNames.Clear();
                for (int k = 0; k < path2.PmcAddressCount; k++)
                {
                    path2.PmcAddressNameDescs.Add(ini.GetValue<string>("PmcAddressName." + k, ""));
                    path2.PmcAddressNames.Add(ini.GetValue<string>("PmcAddress." + k, ""));
                }

                // Each measuring-device entry lives under sub key i. A missing key defaults to
                // AxisTable2, and a repeated key takes the later string.
                var devChCount = ini.GetValue<int>("MeasDevNameCount", 0);
                result.MeasDevChNames.Clear();
                for (var i = 0; i < devChCount; i++) {
                    ini.DoActionWithSubKey(i.ToString() , () => {
                        var key = ini.GetValue<CutResultTrendType>("MeasDevNameKey" , CutResultTrendType.AxisTable2);
                        var value = ini.GetValue<string>("MeasDevNameStr", "");
                        result.MeasDevChNames[key] = value;
                    });
                }

                // Defaults when absent are DataAttributeIds {-1} and ValidMainAxisLoadIndex {0};
                // CheckNcLibMainAxisLoadExist uses the latter.
                result.DataAttributeIds = ini.GetValue("DataAttributeIds" , new List<int>{-1} );
                path2.ProgramEvaluationResultStr = ini.GetValue("ProgramEvaluationResultStr", "");

                result.ValidMainAxisLoadIndex = ini.GetValue("ValidMainAxisLoadIndex", new List<int>(){0});


                result.HighSamplingMeasInfos.ReadChild(ini , "");
            }
        }

        public void ReadGeneralByMcId(CutResult result , string mcId)
        {
            this.ReadGeneral(result , this.GetGeneralCachePath(mcId));
        }

        /// <summary>
        /// Skips quietly when this path has no entry; otherwise it reads through the PathResult
        /// overload, which needs an open database.
        /// </summary>
        public void ReadPrgSpans(CutResult result)
        {
            PathResult path = result.PathResults.ValueOrDefault(this.PathNo);
            if (path == null) {
                return;
            }
            this.ReadPrgSpans(path);
        }

        /// <summary>
        /// Replaces PrgSpans with every PrgSpan row, each converted back to absolute times using
        /// CutBeginDate.
        /// </summary>
        public void ReadPrgSpans(PathResult result)
        {
            result.PrgSpans.Clear();
            using (var table = SQLite.CreateContext())
            {
                var db = table.ExecuteQuery<PrgSpanDb>("Select * From [PrgSpan]").ToList();
                result.PrgSpans.AddRange(db.ToList(x => x.ToPrgSpan(this.CutBeginDate)));
            }
        }

        /// <summary>
        /// Files without the WelderFuncJobCodeSpan table leave the list empty instead of failing.
        /// </summary>
        public void ReadWelderFuncJobCodeSpans(PathResult result)
        {
            result.WelderFuncJobCodeSpans.Clear();
            using (var table = SQLite.CreateContext()) {
                if (table.ContainsTable<WelderFuncJobCodeSpanDb>()) {
                    var db = table.ExecuteQuery<WelderFuncJobCodeSpanDb>("Select * From [WelderFuncJobCodeSpan]").ToList();
                    result.WelderFuncJobCodeSpans.AddRange(db.ToList(x => x.ToStringSpan(this.CutBeginDate)));
                }
            }
        }

        /// <summary>
        /// Builds ToolSpans in the order the ToolSpan rows come back, then attaches each CutSpan
        /// row to ToolSpans[index], where index is the value returned by ToCutSpan. That index is a
        /// list position, so a cut span with index 2 lands on the third tool span read.
        /// </summary>
        public void ReadToolSpans(CutResult result)
        {
            if (result.PathResults.ContainsKey(this.PathNo).Not()) {
                return;
            }
            result.PathResults[this.PathNo].ToolSpans.Clear();

            var dbs = this.ReadToolSpanDbs();

            result.PathResults[this.PathNo].ToolSpans.AddRange(dbs.Select(x => x.ToToolSpan(this.CutBeginDate)).ToList());

            using (var table = SQLite.CreateContext()) {
                foreach (var cSpan in table.GetTable<CutSpanDb>().Select(x => x).ToList()) {
                    var span = cSpan.ToCutSpan(this.CutBeginDate , out var index);
                    result.PathResults[this.PathNo].ToolSpans[index].CutSpans.Add(span);
                }
            }
        }

        /// <summary>
        /// Reads the ToolSpan table with a raw reader instead of the mapped context. The load, cut
        /// rate, feed rate and raw cut force sums and maxima are text columns, matching the
        /// ToString calls in WriteToolSpan.
        /// </summary>
        private List<ToolSpanDb> ReadToolSpanDbs()
        {
            var list = new List<ToolSpanDb>();
            var sql = "Select * From [ToolSpan]";
            var reader = this.SQLite.ExecReader(sql);

            ToolSpanDb RecordToToolSpan(DbDataRecord record)
            {
                var db = new ToolSpanDb();
                db.No = record.GetInt64("No");
                db.ToolNo = record.GetInt64("ToolNo");
                
                db.BeginMsec = record.GetInt64("BeginMsec");
                db.EndMsec = record.GetInt64("EndMsec");

                db.LoadCount = record.GetInt64("CutForce.Count");
                db.LoadMax = record.GetString("CutForce.Max");
                db.LoadSum = record.GetString("CutForce.Sum");

                db.CutRateCount = record.GetInt64("CutRate.Count");
                db.CutRateMax = record.GetString("CutRate.Max");
                db.CutRateSum = record.GetString("CutRate.Sum");

                db.FeedRateCount = record.GetInt64("FeedRate.Count");
                db.FeedRateMax = record.GetString("FeedRate.Max");
                db.FeedRateSum = record.GetString("FeedRate.Sum");

                db.RawCutForceCount = record.GetInt64("RawCutForce.Count");
                db.RawCutForceMax = record.GetString("RawCutForce.Max");
                db.RawCutForceSum = record.GetString("RawCutForce.Sum");
                // ToolIsH is optional: a negative ordinal from GetOrdinal or a NULL value gives
                // null; otherwise the stored integer is used.
                var idx = reader.GetOrdinal("ToolIsH");
                if (idx >= 0 && record.IsDBNull(idx).Not())
                {
                    db.ToolIsH = record.GetInt32(idx);
                }
                else
                {
                    db.ToolIsH = null;
                }

                return db;
            }

            try
            {
                foreach (DbDataRecord record in reader)
                {
                    var db = RecordToToolSpan(record);

                    list.Add(db);

                }
            }
            finally
            {
                // The reader is disposed even when a record fails to convert.
                reader?.Dispose();
            }
            return list;
        }

        /// <summary>
        /// Refreshes the compressed files behind the given trend infos; an info with no field set
        /// contributes an empty path.
        /// </summary>
        public void RefreshTrendCache(CutResult result, IList<CutResultTrendInfo> infos, string mcId)
        {
            // 必ずファイルのキャッシュをするファイルだけを指定して下さい。
            // 制限情報収集によるアクセス制限の有無を確実に判定する為に必要です。

            var list = infos.Select(info => {
                return TrendFilePath(info, result.BeginDate, this.PathNo, mcId);
            }).ToList();

            list = list.Select(path => BinGZip.CompressPath(path)).ToList();

            if (App.Cache.RefreshFiles(list).Not()) {
                App.ThrowException(ResStr(1).FormatStr(App.LastErrMsg));
            }
        }

        /// <summary>
        /// Unlike the TrendFilePath overload that takes an info, every field that has a value is
        /// read, so an info with both a type and an add-axis index loads both.
        /// </summary>
        public void ReadTrend(CutResult result, CutResultTrendInfo info , string mcId)
        {
            if (info.TrendType.HasValue) {
                this.ReadTrend(result , info.TrendType.Value , mcId , info.IsAbnormalValue);
            }
            if (info.AddAxisIndex.HasValue) {
                this.ReadAddAxisTrends(result, info.AddAxisIndex.Value, mcId);
            }
            if (info.PmcAddressIndex.HasValue) {
                this.ReadPmcAddressTrends(result, info.PmcAddressIndex.Value, mcId);
            }
        }

        /// <summary>
        /// With no NcLibGuid, the file check stands. Otherwise a missing file stays missing,
        /// non-spindle types and spindle number 1 keep their result, and other spindle types count
        /// as present only when ValidMainAxisLoadIndex contains No() - 1: type number 3 needs index
        /// 2 in the list.
        /// </summary>
        private bool CheckNcLibMainAxisLoadExist(CutResult result, CutResultTrendType type, bool sourceExist)
        {
            if (result.Mc.NcLibGuid.IsNullOrEmpty()) {
                return sourceExist;
            }
            if (sourceExist.Not()) {
                return false;
            }
            if (type.IsSpindleData().Not()) {
                return sourceExist;
            }

            if (type.No() == 1) {
                return sourceExist;
            }
            return result.ValidMainAxisLoadIndex.Contains(type.No() - 1);
        }

        /// <summary>
        /// Reads all TrendStr rows, or uses an empty list when the table is absent, and passes the
        /// list to SetTrendStrs in both cases.
        /// </summary>
        private void ReadTrendStr(CutResult result)
        {
            if (result.PathResults.ContainsKey(this.PathNo).Not())
            {
                return;
            }

            using (var table = this.SQLite.CreateContext()) {
                var trendDb = new List<TrendStrDb>();
                if (table.ContainsTable<TrendStrDb>()) {
                    trendDb = table.GetTable<TrendStrDb>().ToList();
                }
                result.PathResults[this.PathNo].SetTrendStrs(trendDb);
            }

            
        }

        /// <summary>
        /// Clears the target lists first, then finds the file in plain or compressed form and
        /// records whether it exists. With a machine id, a missing file leaves the lists empty.
        /// Without one, the default trend type's file is opened instead, and its length yields that
        /// many zero samples, or -1 entries for list types.
        /// </summary>
        public void ReadTrend(CutResult result, CutResultTrendType type, string mcId, bool isAbnormalValue = false)
        {
            Skin.Dispose(dis => {

                if (result.PathResults.ContainsKey(this.PathNo).Not()) {
                    return;
                }

                var trends = result.PathResults[this.PathNo].GetTrend(type, isAbnormalValue);
                // Abnormal-value reads never touch ListTrends.
                var listTrends = isAbnormalValue ? null : result.PathResults[this.PathNo].ListTrends.ValueOrDefault(type);

                trends?.Clear();
                listTrends?.Clear();

                var (trendFileExist, path) = this.GetTrendFileInfo(type, mcId, isAbnormalValue);

                trendFileExist = CheckNcLibMainAxisLoadExist(result, type, trendFileExist);

                // パス読み込み時、指定されたパスの持続データが無かったかどうかは後でリモートアクセス失敗かゼロデータかを
                // 区別可能な判定材料の一部として使用されるのでとっておく
                result.PathResults[this.PathNo].SetTrendFileExist(type, isAbnormalValue, trendFileExist);

                if (string.IsNullOrEmpty(mcId) == false && trendFileExist.Not()) {
                    return;
                }

                // The default type's file only supplies a length here; trendFileExist stays false,
                // so no value is read from it.
                if (trendFileExist.Not()) {
                    path = FileCache.GetFullPath(this.TrendFilePath(this.GetDefaultCutResultTrendType(result), mcId));
                }

                // Plain and compressed files share one stream helper, and the length is taken from
                // the opened stream, so a compressed file is measured after decompression.
                using (var source = TrendFilePath(path, dis))
                using (var br = dis.Add(new BinaryReader(source))) {
                    var count = br.BaseStream.Length / 4;
                    // Scalar types hold one float per 4 bytes, with values that fail IsValue
                    // replaced by 0, so a 40-byte file gives 10 samples.
                    if (type.IsListValueType().Not()) {
                        for (int i = 0; i < count; i++) {
                            var value = trendFileExist ? br.ReadSingle() : 0f;
                            if(value.IsValue().Not()) value = 0f;

                            trends?.Add(value);
                        }
                    }
                    else{

                        // List types group the values into chunks of listLength and drop negatives
                        // from each chunk. With listLength 3, the floats 5, -1, 7, 2, 4, 6 give
                        // [5, 7] and [2, 4, 6]. A final chunk shorter than listLength is
                        // discarded.
                        var tmpListTrends = new List<float>();

                        int listLength = this.GetListTrendCount(result , type , br , ref count);
                        for (int i = 0; i < count; i++) {
                            tmpListTrends.Add(trendFileExist ? br.ReadSingle() : -1);

                            if(tmpListTrends.Count >= listLength) {
                                var ltmp = tmpListTrends;
                                tmpListTrends = new List<float>();
                                listTrends?.Add(ltmp.Where(x => x >= 0).ToList());
                            }
                        }

                    }
                }
            });
        }

        /// <summary>
        /// GCodeList and MCodeList use the row counts read from General. The alarm and welder lists
        /// read a leading Int32 c and reduce count by 4 + 4 * c before the data is read. The FftCsv
        /// types span FftRangeMin to FftRangeMax inclusive, so 1 to 50 gives 50. Any other type
        /// throws ArgumentOutOfRangeException.
        /// </summary>
        private int GetListTrendCount(CutResult result , CutResultTrendType type , BinaryReader br , ref long count)
        {
            switch (type) {
                case CutResultTrendType.GCodeList:
                    return result.PathResults[this.PathNo].RowGCodeCount;

                case CutResultTrendType.MCodeList:
                    return result.PathResults[this.PathNo].RowMCodeCount;

                case CutResultTrendType.AlarmList:
                case CutResultTrendType.AlarmList2:
                case CutResultTrendType.Alarm:
                case CutResultTrendType.WelderFuncList:
                    var c = br.ReadInt32();
                    count -= 4 + 4 * c;
                    return c;

                case CutResultTrendType.FftCsvStr:
                case CutResultTrendType.FftCsvTrqByOrder:
                    return (result.FftRangeMax - result.FftRangeMin) + 1;

                default: throw new ArgumentOutOfRangeException(nameof(type));

            }
        }

        /// <summary>
        /// Prefers the plain cached .bin. Otherwise it returns the compressed path with its
        /// existence, so when neither form exists the result is false paired with the compressed
        /// name.
        /// </summary>
        private (bool , string) GetTrendFileInfo(CutResultTrendType type, string mcId , bool isAbnormalValue = false)
        {
            var path = FileCache.GetFullPath(this.TrendFilePath(type, mcId , isAbnormalValue));
            if (File.Exists(path)) {
                return (true , path);
            }

            path = BinGZip.CompressPath(path);
            return (File.Exists(path), path);
        }

        /// <summary>
        /// Fallback type whose file is read when a requested trend is missing and no machine id is
        /// given.
        /// </summary>
        private CutResultTrendType GetDefaultCutResultTrendType(CutResult result)
        {
            return result.MachineMajorType.DefaultCutResultTrendType();
        }

        public void ReadUsedToolsByMcId(CutResult result, String mcId)
        {
            this.ReadUsedTools(result, this.GetGeneralCachePath(mcId));
        }

        /// <summary>
        /// Reads tools from any section whose name contains UsedTools2, throwing if ReadChild
        /// fails. Without such a section, the tools are taken from LoadResult.GetTools. The ini is
        /// disposed in finally either way.
        /// </summary>
        private void ReadUsedTools(CutResult result , string path)
        {
            IniBase ini;

            // Ensures a Tools instance exists for ReadChild to fill.
            result.Tools = result.Tools ?? new Tools();

            ini = new IniOnSQLite(path);
            try
            {
                if (ini.GetSections().Any(x => x.Contains("UsedTools2")))
                {
                    ini.Section = "UsedTools2";
                    if (result.Tools.ReadChild(ini, "").Not())
                    {
                        App.ThrowException();
                    }
                }
                else
                {
                    result.Tools = result.LoadResult.GetTools();
                }
            }
            finally
            {
                if (ini != null)
                {
                    ini.Dispose();
                }
            }

        }

        /// <summary>
        /// Creates the path entry, linked to the result's LoadResult, when it is missing; the read
        /// entry points repeat this inline.
        /// </summary>
        private void ValidatePath(CutResult result)
        {
            if (result.PathResults.ContainsKey(this.PathNo).Not())
            {
                result.PathResults.Add(this.PathNo , new PathResult {
                    LoadResult = result.LoadResult,
                    PathNo = this.PathNo,
                });
            }
        }

        /// <summary>
        /// Reloads all high-sampling trends for one measurement. It copies the measurement's info,
        /// clears the three trend maps and sets TargetConfig. It then reads the trend, judge and
        /// optional noise-filter file for each valid axis position into maps keyed by that
        /// position. Missing files become empty lists through the static ReadTrend.
        /// </summary>
        private void ReadHighSamplingTrend(CutResult result, HighSamplingMeasInfo info)
        {
            Skin.Dispose(dis => {

                if (result.PathResults.ContainsKey(this.PathNo).Not()) {
                    return;
                }

                var path = result.PathResults[this.PathNo].HighSamplingResult;
                path.Info.CopyFrom(info);

                // 毎度新規ロード
                path.Trends.Clear();
                path.JudgeTrends.Clear();
                path.NoiseFilterTrends.Clear();

                var setting = result.HighSamplingMeasInfos.GetSetting(info);
                path.TargetConfig = setting;

                for (int i = 0; i < setting.Detail.AxisDetails.Count; i++) {
                    var axis = setting.Detail.AxisDetails[i];
                    if (axis.CheckValid(setting.Detail.MeasDevice).Not()) continue;

                    var folder = RemoteFolders.HighSamplingDataFolder(result.Mc.McId, result.BeginDate, info.MeasStartDate);

                    var trends = ReadTrend(Path.Combine(folder, RemoteFiles.HighSamplingTrendFileName(i)) , dis);
                    path.Trends.Add(i, trends);

                    var judge = ReadTrend(Path.Combine(folder, RemoteFiles.HighSamplingJudgeFileName(i)), dis);
                    path.JudgeTrends.Add(i, judge);

                    if (axis.NoiseFilterEnabled) {
                        var noiseTrend = ReadTrend(Path.Combine(folder, RemoteFiles.HighSamplingTrendFileNameForNoiseFilter(i)), dis);
                        path.NoiseFilterTrends.Add(i, noiseTrend);
                    }
                }

                path.RefreshHighSamplingTrendInfo();
            });
        }

        /// <summary>
        /// Only removes entries from the trend and string-trend maps; the writers themselves are
        /// not closed here.
        /// </summary>
        public void ClearWriters()
        {
            TrendWriters.Clear();
            TrendStrWriters.Clear();
        }

        /// <summary>
        /// Needs an open database. Each string trend type gets a writer bound to the current
        /// connection, replacing any earlier set.
        /// </summary>
        public void InitTrendStrWriter()
        {
            TrendStrWriters.Clear();
            foreach (var t in CutResultTrendStrTypeMixIn.GetAll())
            {
                TrendStrWriters[t] = new TrendStrWriter(t, SQLite);
            }
        }

        /// <summary>
        /// Appends one 4-byte float to the add-axis file; the index must already have a writer.
        /// </summary>
        public void WriteAddAxisTrend(int index, float value)
        {
            AddAxisWriters[index].Write(value);
        }

        public void WritePmcAddressTrend(int index, float value)
        {
            PmcAddressWriters[index].Write(value);
        }

        /// <summary>
        /// Writes the General section to General.db next to the open Data database and records that
        /// file for deletion. Nothing happens when the path entry is missing or no database is
        /// open. The keys mirror those ReadGeneral reads, plus extras such as PartName, PathCount
        /// and the FftRange values.
        /// </summary>
        public void WriteGeneral(CutResult result)
        {
            if (result.PathResults.ContainsKey(this.PathNo).Not())
            {
                return;
            }
            if (this.SQLite == null)
            {
                return;
            }
            var path = result.PathResults[this.PathNo];
            using (IniBase ini = new IniOnSQLite(this.CuttingGeneralFilePath))
            {
                ini.Section = "General";
                ini.SetValue<int>("MainPrgNo", McPrgFuncs.PrgNameToNo(result.MainPrgName));

                // TrendBeginDate is stored as ticks so that ReadGeneral can rebuild it with new
                // DateTime(ticks).
                ini.SetValue("BeginDate", result.BeginDate, false);
                ini.SetValue("EndDate", result.EndDate, false);
                ini.SetValue<int> ("LoggingInterval"      , path.TrendInterval);
                ini.SetValue<double>("CutForce.Sum"       , path.Load.Sum);
                ini.SetValue<int>("CutForce.Count"        , path.Load.Count);
                ini.SetValue<double>("CutForce.Max"       , path.Load.Max);
                ini.SetValue<double>("RawCutForce.Sum"    , path.RawCutForce.Sum);
                ini.SetValue<int>("RawCutForce.Count"     , path.RawCutForce.Count);
                ini.SetValue<double>("RawCutForce.Max"    , path.RawCutForce.Max);
                ini.SetValue<LoadMeasValueType>("MeasValue", path.LoadMeasValueType);
                ini.SetValue<CutTorqueSrc>("TorqueSource" , result.TorqueSource);
                ini.SetValue<int>("TargetPathNo"          , result.TargetPathNo);
                McPrgInfo pgInfo = result.MainPgInfo;
                ini.SetValue<string>("PartName"           , pgInfo.PartName);
                ini.SetValue<string>("PartCode"           , pgInfo.PartCode);
                ini.SetValue<string>("ProcessName"        , pgInfo.ProcessName);
                ini.SetValue<string>("Material"           , pgInfo.Material);
                ini.SetValue<long>("TrendBeginDate"       , path.TrendBeginDate.Ticks);
                ini.SetValue<int>("RowGCodeCount"         , path.RowGCodeCount);
                ini.SetValue<int>("RowMCodeCount"         , path.RowMCodeCount);
                ini.SetValue<GCodeType>("GCodeType"       , path.GCodeType);
                // Only FeedIsPerMin2 is written here; the FeedIsPerMin key that ReadGeneral reads
                // as OldFeedIsPerMin is not.
                ini.SetValue<bool>("FeedIsPerMin2"        , path.FeedIsPerMin);
                ini.SetValue<int>("PathCount"             , result.PathCount);
                ini.SetValue<MachineMajorType>("MachineMajorType" , result.MachineMajorType);
                ini.SetValue<int>("SpindleNameCount"      , path.SpindleNames.Count);
                // Pairs are numbered 0 to Count-1 in dictionary enumeration order, matching the
                // Key{n}/Value{n} reader.
                for(int i = 0 ; i < path.SpindleNames.Count ; ++i)
                {
                    var pair = path.SpindleNames.ToList()[i];
                    ini.SetValue<int>("SpindleName.Key{0}".FormatStr(i), pair.Key);
                    ini.SetValue<string>("SpindleName.Value{0}".FormatStr(i), pair.Value);
                }
                ini.SetValue<int>("AddAxisCount"          , path.AddAxisCount);
                foreach (var (addAxis ,i ) in path.AddAxisInfos.AndIndex())
                {
                    ini.SetValue<string>("AddAxisName.{0}".FormatStr(i), addAxis.Key);
                    ini.SetValue<LanguageSet<string>>("AddAxisNames.{0}".FormatStr(i), addAxis.Names);
                    ini.SetValue<LanguageSet<string>>("AddAxisUnits.{0}".FormatStr(i), addAxis.Units);
                    ini.SetValue<bool>("AddAxisTrendGraphSupport.{0}".FormatStr(i), addAxis.TrendGraphSupport);
                    ini.SetValue<bool>("AddAxisIsAxisPt.{0}".FormatStr(i), addAxis.IsAxisPt);
                    ini.SetValue<string>("AddAxisAxisName.{0}".FormatStr(i), addAxis.OnlyAxisName);
                }
                ini.SetValue<bool>("PrgNameEnabled"        , true);
                ini.SetValue<string>("MainPrgName"         , result.MainPrgName);
                ini.SetValue<int> ("PmcAddressCount"       , path.PmcAddressCount);
                // PmcAddressNames is indexed alongside PmcAddressNameDescs, so it needs at least
                // as many entries. PmcAddressCount is written separately, and ReadGeneral loops
                // over that count.
                for (int i = 0; i < path.PmcAddressNameDescs.Count; i++) {
                    ini.SetValue<string> ("PmcAddressName."+ i, path.PmcAddressNameDescs[i]);
                    ini.SetValue<string> ("PmcAddress."    + i, path.PmcAddressNames[i])    ;
                }
                

                // Each device name is written under sub key i, matching the DoActionWithSubKey
                // loop in the reader.
                ini.SetValue<int>("MeasDevNameCount"    , result.MeasDevChNames.Count);
                for (int i = 0; i < result.MeasDevChNames.Count; i++) {
                    var key = result.MeasDevChNames.Keys.ToList()[i];
                    ini.DoActionWithSubKey(i.ToString(), () => {
                        ini.SetValue<CutResultTrendType>("MeasDevNameKey", key);
                        ini.SetValue<string>("MeasDevNameStr", result.MeasDevChNames[key]);
                    });
                }

                ini.SetValue<List<int>>("DataAttributeIds"   , result.DataAttributeIds          );
                ini.SetValue<bool>("IsInchInput"           , result.IsInchInput             );
                ini.SetValue<bool>("XPtIsRadius"           , result.XPtIsRadius             );
                ini.SetValue<bool>("FftCsvEnabled"         , result.FftCsvEnabled             );
                ini.SetValue<int>("FftRangeMin"            , result.FftRangeMin             );
                ini.SetValue<int>("FftRangeMax"            , result.FftRangeMax             );
                result.TrendNames.WriteChild(ini ,true, "TrendNames" );

                ini.SetValue<List<string>>("WorkIds"              , result.WorkIds);
                ini.SetValue<List<string>>("PersonIds"              , result.PersonIds);
                ini.SetValue<string>("ProcessId"              , result.ProcessId);

                ini.SetValue<List<int>>("ValidMainAxisLoadIndex"              , result.ValidMainAxisLoadIndex);

                ini.SetValue<string>("ProgramEvaluationResultStr", path.ProgramEvaluationResultStr);

                

                result.HighSamplingMeasInfos.WriteChild(ini, true, "");
            }
            this.AddWrotePath(this.CuttingGeneralFilePath);
        }

        /// <summary>
        /// Inserts one row numbered by PrgSpanDbNo, with times as whole milliseconds from
        /// CutBeginDate: a span starting 1.5 s after the cut start gets BeginMsec 1500. Null person
        /// and sub-process values become empty strings. The counter advances only after
        /// SubmitChanges returns.
        /// </summary>
        public void WritePrgSpan(PrgSpan item)
        {
            using (var table = SQLite.CreateContext()) {
                var db = new PrgSpanDb();
                var prgNo = McPrgFuncs.PrgNameToNo(item.PrgName);
                db.No = PrgSpanDbNo;
                db.PrgNo = prgNo;
                db.LogNo = item.LogNo;
                db.BlockNo = item.BlockNo;
                db.BeginMsec = (item.BeginDate - CutBeginDate).TotalMilliseconds.ToInt();
                db.EndMsec = (item.EndDate - CutBeginDate).TotalMilliseconds.ToInt();
                db.PrgNameEnabled = true.To01();
                db.PrgName = item.PrgName;
                db.PersonId = item.PersonId ?? "";
                db.SubProcessName = item.SubProcessName ?? "";

                table.GetTable<PrgSpanDb>().InsertOnSubmit(db);
                table.SubmitChanges();
            }

            this.PrgSpanDbNo++;
        }

        /// <summary>
        /// Same pattern as WritePrgSpan with its own counter, storing the span's Value as the job
        /// code.
        /// </summary>
        public void WriteWelderFuncJobCodeSpan(StringSpan item)
        {
            using (var table = SQLite.CreateContext()) {
                var db = new WelderFuncJobCodeSpanDb();
                db.No = WelderFuncJobCodeSpanDbNo;
                db.WelderFuncJobCode = item.Value;
                db.BeginMsec = (item.BeginDate - CutBeginDate).TotalMilliseconds.ToInt();
                db.EndMsec = (item.EndDate - CutBeginDate).TotalMilliseconds.ToInt();

                table.GetTable<WelderFuncJobCodeSpanDb>().InsertOnSubmit(db);
                table.SubmitChanges();
            }

            this.WelderFuncJobCodeSpanDbNo++;
        }

        /// <summary>
        /// The tool span row takes the caller's index as No and stores its sums and maxima as
        /// strings. Its cut spans are inserted in a second context, each tagged with the same index
        /// and numbered from the shared CutSpanDbNo counter, so ReadToolSpans can attach them by
        /// index.
        /// </summary>
        public void WriteToolSpan(int index, ToolSpan item)
        {
            using (var table = SQLite.CreateContext()) {

                var db = new ToolSpanDb();
                db.No = index;
                db.ToolNo = item.ToolNo;
                db.BeginMsec = (item.BeginDate - this.CutBeginDate).TotalMilliseconds.ToInt();
                db.EndMsec = (item.EndDate - this.CutBeginDate).TotalMilliseconds.ToInt();
                db.LoadSum = item.Load.Sum.ToString();
                db.LoadCount = item.Load.Count;
                db.LoadMax = item.Load.Max.ToString();
                db.CutRateSum = item.CutRate.Sum.ToString();
                db.CutRateCount = item.CutRate.Count;
                db.CutRateMax = item.CutRate.Max.ToString();
                db.FeedRateSum = item.FeedRate.Sum.ToString();
                db.FeedRateCount = item.FeedRate.Count;
                db.FeedRateMax = item.FeedRate.Max.ToString();
                db.RawCutForceSum = item.RawCutForce.Sum.ToString();
                db.RawCutForceCount = item.RawCutForce.Count;
                db.RawCutForceMax = item.RawCutForce.Max.ToString();
                db.ToolIsH = item.ToolIsH.To01();
                table.GetTable<ToolSpanDb>().InsertOnSubmit(db);
                table.SubmitChanges();
            }

            using (var table = SQLite.CreateContext())
            {
                var dbs = new List<CutSpanDb>();
                dbs.AddRange(item.CutSpans.Select(x => CutSpanToDb(index, x)).ToList());

                table.GetTable<CutSpanDb>().InsertAllOnSubmit(dbs);
                table.SubmitChanges();
            }
        }

        /// <summary>
        /// Called once per cut span and increments CutSpanDbNo, so numbers run on across all tool
        /// spans in the file.
        /// </summary>
        private CutSpanDb CutSpanToDb(int index, CutSpan value)
        {
            var db = new CutSpanDb();
            db.No = this.CutSpanDbNo;
            db.ToolSpanIndex = index;
            db.BeginMsec = (value.BeginDate - this.CutBeginDate).TotalMilliseconds.ToInt();
            db.EndMsec = (value.EndDate - this.CutBeginDate).TotalMilliseconds.ToInt();
            this.CutSpanDbNo++;
            return db;
        }

        /// <summary>
        /// A type without a registered writer is skipped silently.
        /// </summary>
        public void WriteTrend(CutResultTrendType type, float value, bool isAbnormalValue = false)
        {
            var w = this.GetTrendWriter(type, isAbnormalValue);
            w?.Write(value);
        }

        public void WriteTrend(CutResultTrendStrType type, string str)
        {
            this.TrendStrWriters.ValueOrDefault(type)?.Write(str);
        }

        /// <summary>
        /// Writes the tools into the UsedTools2 section of General.db, throwing if WriteChild
        /// fails. An open Data database is required, and General.db is recorded for deletion.
        /// </summary>
        public void WriteUsedTools(Tools usedTools)
        {
            if (this.SQLite == null)
            {
                return;
            }
            using (IniBase ini = new IniOnSQLite(this.CuttingGeneralFilePath))
            {
                ini.Section = "UsedTools2";
                if (usedTools.WriteChild(ini, true, "").Not())
                {
                    App.ThrowException();
                }
            }
            this.AddWrotePath(this.CuttingGeneralFilePath);
        }

        /// <summary>
        /// Opens a trend file as a stream: compressed paths are decompressed whole into a
        /// MemoryStream, and others are opened read-only. Either stream is registered with dis.
        /// </summary>
        internal static Stream TrendFilePath(string path, DisposableManager dis)
        {
            Stream source;
            if (BinGZip.IsCompressPath(path)) {
                MemoryStream mem;
                BinGZip.Decompress(path, out mem);
                source = dis.Add(mem);
            }
            else {
                source = dis.Add(new FileStream(path, FileMode.Open, FileAccess.Read));
            }

            return source;
        }

        /// <summary>
        /// Returns the cached plain path if it exists, otherwise the compressed variant without
        /// checking that it exists; callers test it afterwards.
        /// </summary>
        internal static string TrendFilePath(string basePath)
        {
            var path = FileCache.GetFullPath(basePath);
            if (File.Exists(path)) {
                return path;
            }

            path = BinGZip.CompressPath(path);

            return path;
        }

        /// <summary>
        /// Reads a whole float file, plain or compressed, and returns an empty list when neither
        /// form exists. Unlike the instance ReadTrend, it applies no zero filling and no value
        /// checks.
        /// </summary>
        internal static List<float> ReadTrend(string trendPath, DisposableManager dis)
        {
            trendPath = TrendFilePath(trendPath);
            if (File.Exists(trendPath).Not()) return new List<float>();

            using (Stream source = TrendFilePath(trendPath, dis)) {
                using (var br = dis.Add(new BinaryReader(source))) {
                    List<float> trends = new List<float>();
                    var count = br.BaseStream.Length / 4;
                    for (int i = 0; i < count; i++) {
                        trends.Add(br.ReadSingle());
                    }
                    return trends;
                }
            }
        }
    }
}
