/*
 * Loads a recorded cut result for one machine and one cut start date into a CutResult. Header
 * values and program codes come from the SQLite-backed ini store of the general database. Per-path
 * data is read by PathResultFile objects that ExecEachPath creates. Public reads first refresh the
 * cached copies of the data and general files, then open the data database, read the general
 * section, and only then walk the paths, because the path count can depend on what was read. The
 * Paths collection and the open SQLite handle are shared state that these steps reset. Static
 * helpers load many overlay results in parallel and list cut start dates from folder names.
 */
using System;
using Ionic.Zip;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Ralvero.Common.Data;
using Ralvero.Common.UI;
using Ralvero.VALVARIO.KMLib.Mc;
using GalleVio;
using GalleVio.AzureDb;
using GalleVio.SqlServerModel;

namespace Ralvero.VALVARIO.KMLib.Work
{
    public class CutResultFileReader : CutResultFile
    {
        #region Constructors (1) 

        /// <summary>
        /// CutBeginDate given here selects the dated remote folder that every path helper below
        /// builds on.
        /// </summary>
        public CutResultFileReader(DateTime cutBeginDate) : base(cutBeginDate)
        {

        }

        #endregion Constructors 

        #region Methods (28) 

        /// <summary>
        /// Local cache location of the general database; the file is only present there after
        /// App.Cache.RefreshFiles has fetched it.
        /// </summary>
        private string GetGeneralCachePath(string mcId)
        {
            return FileCache.GetFullPath(GetGeneralPath(mcId));
        }
        private String GetGeneralPath(String mcId)
        {
            return RemoteFiles.McProcessGeneralDb(mcId, CutBeginDate);
        }

        private string GetDataPath(string mcId)
        {
            return RemoteFiles.McProcessDataDb(mcId, CutBeginDate);
        }

        /// <summary>
        /// Both the data and general database paths are passed through BinGZip.CompressPath before
        /// callers hand the list to App.Cache.RefreshFiles.
        /// </summary>
        private List<string> GetAllReadFilePath(string mcId)
        {
            var files = new List<string>
            {
                GetDataPath(mcId),
                GetGeneralPath(mcId),
            };
            for (int i = 0; i < files.Count; i++)
            {
                files[i] = BinGZip.CompressPath(files[i]);
            }
            return files;
        }

        /// <summary>
        /// Reads the header first and returns false without visiting any path when the data
        /// database is missing. Otherwise true is returned only if every path's ReadAll succeeds.
        /// </summary>
        public bool ReadAll(CutResult result, String mcId, bool ignoreMsgBox = false)
        {
            if (ReadHeader(result, mcId, ignoreMsgBox).Not())
            {
                return false;
            }
            return ExecEachPath(result, mcId, x => x.ReadAll(result, mcId, ignoreMsgBox));
        }

        /// <summary>
        /// Same sequence as ReadAll, but a missing data database never shows a message box.
        /// </summary>
        public bool ReadPrgSpan(CutResult result, string mcId)
        {
            if (ReadHeader(result, mcId, true).Not())
            {
                return false;
            }
            return ExecEachPath(result, mcId, x => x.ReadPrgSpan(result, mcId));
        }

        /// <summary>
        /// No header is read here, so the paths use whatever MachineMajorType and path count result
        /// already holds; a count not yet marked valid is taken from the folder layout.
        /// </summary>
        public bool ReadCsvFftData(CutResult result, string mcId)
        {
            return ExecEachPath(result, mcId, x => x.ReadFftCsvData(result, mcId));
        }

        /// <summary>
        /// 高速サンプリングの波形データを取得する。
        /// 工程の稼働開始～工程の稼働終了の範囲で取得する。
        /// </summary>
        /// <param name="result">計測データ</param>
        /// <param name="info">高速ｲﾝﾀｰﾊﾞﾙｻﾝﾌﾟﾘﾝｸﾞ計測情報</param>
        /// <returns>取得できたかどうか</returns>
        public bool ReadHighSamplingData(CutResult result, HighSamplingMeasInfo info)
        {
            // The machine id comes from result.Mc, so result must already be bound to a machine.
            return ExecEachPath(result, result.Mc.McId, x => x.ReadHighSamplingData(result, info));

        }

        /// <summary>
        /// Refreshes the cached files, then reads the general section and each path's general data,
        /// optionally including used tools.
        /// </summary>
        public void ReadAllGeneral(CutResult result, String mcId, Int32 pathCount = 0, bool withUsedTools = false)
        {
            // A positive pathCount is stored and marked valid, which stops ReadGeneralInner and
            // CheckPathCountFromFolder from replacing it; zero or less leaves the count to be read
            // from the files.
            if (pathCount > 0)
            {
                result.PathCount = pathCount;
                result.PathCountValid = true;
            }
            var files = GetAllReadFilePath(mcId);
            // A failed refresh throws with App.LastErrMsg instead of returning false.
            if (App.Cache.RefreshFiles(files).Not())
            {
                App.ThrowException(ResStr(1).FormatStr(App.LastErrMsg));
            }

            ReadGeneral(result, mcId);
            ReadPathGeneral(result, mcId, withUsedTools);
        }

        private void ReadGeneral(CutResult result, String mcId)
        {
            string path = GetGeneralCachePath(mcId);
            ReadGeneralInner(result, path);
        }

        /// <summary>
        /// Opens the ini store at path and copies the General section into result; any missing key
        /// falls back to the default given beside it.
        /// </summary>
        private void ReadGeneralInner(CutResult result, string path)
        {
            using (IniBase ini = new IniOnSQLite(path))
            {
                ini.Section = "General";
                result.MainPrgName = McPrgFuncs.PrgNoToStr(ini.GetValue("MainPrgNo", -1));
                result.BeginDate = ini.GetValue("BeginDate", DateTime.MinValue);
                // The stored BeginDate is replaced by this reader's CutBeginDate.
                result.BeginDate = CutBeginDate;
                result.EndDate = ini.GetValue("EndDate", DateTime.MinValue);
                result.TorqueSource = ini.GetValue("TorqueSource", CutTorqueSrc.Spindle);
                result.TargetPathNo = ini.GetValue("TargetPathNo", 0);

                result.MachineMajorType = ini.GetValue("MachineMajorType", MachineMajorType.Unknown);

                // A stored program name replaces the one built from MainPrgNo only when
                // PrgNameEnabled is true.
                if (ini.GetValue("PrgNameEnabled", false))
                {
                    result.MainPrgName = ini.GetValue("MainPrgName", McPrgCode.InvalidPrgName);
                }
                McPrgInfo prgInfo = result.MainPgInfo;
                prgInfo.PartName = ini.GetValue("PartName", "");
                prgInfo.PartCode = ini.GetValue("PartCode", "");
                prgInfo.ProcessName = ini.GetValue("ProcessName", "");
                prgInfo.Material = ini.GetValue("Material", "");
                // Validation runs after MachineMajorType has been read because it is passed in.
                prgInfo.Validate(result.MachineMajorType);

                // Only the presence of the key is used; its value is not read.
                result.EnabledOldFeedIsPerMin = ini.ContainsKey("FeedIsPerMin");

                // A count already marked valid is kept. Otherwise the count defaults to 1 and is
                // valid only if the key exists, leaving CheckPathCountFromFolder to derive it
                // later.
                if (result.PathCountValid.Not())
                {
                    result.PathCountValid = ini.ContainsKey("PathCount");
                    result.PathCount = ini.GetValue("PathCount", 1);
                }
                result.DataAttributeIds = ini.GetValue("DataAttributeIds", new List<int> { -1 });
                result.IsInchInput = ini.GetValue("IsInchInput", false);
                result.XPtIsRadius = ini.GetValue("XPtIsRadius", false);
                result.TrendNames.ReadChild(ini, "TrendNames");

                result.WorkIds = ini.GetValue("WorkIds", new List<string>());
                result.PersonIds = ini.GetValue("PersonIds", new List<string>());
                result.ProcessId = ini.GetValue("ProcessId", "");

                result.FftCsvEnabled = ini.GetValue("FftCsvEnabled", false);
                result.FftRangeMin = ini.GetValue("FftRangeMin", 10);
                result.FftRangeMax = ini.GetValue("FftRangeMax", 10000);
            }
        }


        /// <summary>
        /// Ensures the data database is open and reads the general data. If a database for this
        /// same path is already open it returns true without reading anything; one open for another
        /// path is closed first.
        /// </summary>
        public bool ReadGeneralOnly(CutResult result, String mcId, bool ignoreErr = false)
        {
            var files = GetAllReadFilePath(mcId);
            if (App.Cache.RefreshFiles(files).Not())
            {
                App.ThrowException(ResStr(1).FormatStr(App.LastErrMsg));
            }

            string path = FileCache.GetFullPath(GetDataPath(mcId));
            if (SQLite != null && SQLite.FilePath.Equals(path).Not())
            {
                Close();
            }
            if (SQLite != null)
            {
                return true;
            }
            // A missing file records FileNotFound, shows a message unless ignoreErr is set, and
            // returns false.
            if (File.Exists(path).Not())
            {
                App.SetErr(Exceptions.FileNotFound(path));
                if (ignoreErr.Not())
                {
                    App.ShowErrMsgBox(ResStr(2));
                }
                return false;
            }

            OpenDb(path, true);

            // ReadAllGeneral refreshes the cached files a second time before reading.
            ReadAllGeneral(result, mcId);
            return true;
        }

        /// <summary>
        /// Loads one CutResult per process end, each in its own task. A progress display is shown
        /// only when none is already running. A null setting reads normal overlay data, otherwise
        /// high sampling data for that setting. Results whose header or any path read fails are
        /// dropped, so the list can be shorter than processEnds.
        /// </summary>
        public static List<CutResult> ReadOverlayData(MachineInfo mc,
            List<ProcessEnd> processEnds,
            bool isAll = false,
            HighSpeedSamplingSetting setting = null)
        {
            return Skin.Option(Skin.ProgressCount <= 0,
                act => Skin.Progress(ResStr(5), act),
                () => Skin.Dispose(dis =>
                {
                    var tasks = processEnds.Select(processEnd =>
                    {
                        return Skin.Async(() =>
                        {
                            // Each task uses its own reader, added to dis so Skin.Dispose receives
                            // it.
                            var reader = dis.Add(new CutResultFileReader(processEnd.StartDate));
                            var result = new CutResult();
                            // Creates LoadResult when missing so the target machine can be set on
                            // its Config.
                            if (result.LoadResult == null)
                            {
                                result.LoadResult = new LoadResult();
                            }
                            result.LoadResult.Config.TargetMc = mc;
                            if (reader.ReadOverlayHeader(result, mc.McId, true).Not())
                            {
                                return null;
                            }
                            if (reader.ExecEachPath(result, mc.McId,
                                x => setting == null
                                    ? x.ReadOverlayData(result, mc.McId, isAll)
                                    : x.ReadOverlayDataForHighSampling(result, mc.McId, setting))
                                .Not())
                            {
                                return null;
                            }
                            return result;
                        });
                    }).ToArray();
                    // Every task finishes before Result is read; null entries from failed reads
                    // are then filtered out.
                    Task.WaitAll(tasks);

                    return tasks.Select(x => x.Result).ToList().Where(x => x != null).ToList();
                }));
        }

        /// <summary>
        /// Returns false without throwing when the data database is missing. Otherwise it reads the
        /// general values and program codes, and the database is closed in finally even if a read
        /// throws.
        /// </summary>
        private bool ReadOverlayHeader(CutResult result, String mcId, bool ignoreMsgBox)
        {
            var files = GetAllReadFilePath(mcId);
            if (App.Cache.RefreshFiles(files).Not())
            {
                App.ThrowException(ResStr(1).FormatStr(App.LastErrMsg));
            }

            string targetFile = "Data";
            if (CutResultExist(mcId, ignoreMsgBox, targetFile).Not())
            {
                return false;
            }
            try
            {
                ReadGeneral(result, mcId);
                ReadPrgCodes(result, mcId);
            }
            finally
            {
                Close();
            }
            return true;
        }

        /// <summary>
        /// Reads from an explicit general file path with no cache refresh or existence check; it
        /// always returns true, so failures surface only as exceptions.
        /// </summary>
        public bool ReadHeaderFromPath(CutResult result, String filePath, bool prgReadEnabled)
        {
            ReadGeneralInner(result, filePath);
            if (prgReadEnabled)
            {
                ReadPrgCodesInner(result, filePath);
            }
            return true;
        }

        /// <summary>
        /// Same steps as ReadOverlayHeader: a missing data database returns false, otherwise
        /// general values and program codes are read and the database is closed afterwards.
        /// </summary>
        private bool ReadHeader(CutResult result, String mcId, bool ignoreMsgBox)
        {
            var files = GetAllReadFilePath(mcId);
            if (App.Cache.RefreshFiles(files).Not())
            {
                App.ThrowException(ResStr(1).FormatStr(App.LastErrMsg));
            }

            string targetFile = "Data";
            if (CutResultExist(mcId, ignoreMsgBox, targetFile).Not())
            {
                return false;
            }
            try
            {
                ReadGeneral(result, mcId);
                ReadPrgCodes(result, mcId);
            }
            finally
            {
                Close();
            }
            return true;
        }

        /// <summary>
        /// Adapts an Action to the generic walk by returning a dummy 0; the returned list is
        /// discarded.
        /// </summary>
        private void ExecEachPath(CutResult result, String mcId, Action<PathResultFile> act)
        {
            ExecEachPath(result, mcId, x =>
            {
                act(x);
                return 0;
            });
        }

        /// <summary>
        /// True only when every path's call returns true; all paths are still visited after a
        /// failure, because the full list is built before All checks it.
        /// </summary>
        private bool ExecEachPath(CutResult result, String mcId, Func<PathResultFile, bool> act)
        {
            return ExecEachPath<bool>(result, mcId, act).All(x => x);
        }

        /// <summary>
        /// Paths is cleared and rebuilt on every call, so objects from an earlier walk are
        /// replaced. Path 0 is always processed, even when PathCount is 0 or less. Path i is stored
        /// under key i and gives the result at position i; with PathCount 3 the calls go to paths
        /// 0, 1 and 2.
        /// </summary>
        private List<TResult> ExecEachPath<TResult>(CutResult result, String mcId, Func<PathResultFile, TResult> act)
        {
            Paths.Clear();
            // Uses result.MachineMajorType, so the general section must be read before this walk.
            var path0 = new PathResultFile(CutBeginDate, 0, result.MachineMajorType);
            Paths.Add(0, path0);

            var resultList = new List<TResult>();
            resultList.Add(act(path0));

            // パス数をみる情報はファイル群にしかないため必要
            CheckPathCountFromFolder(result, mcId);
            for (int i = 1; i < result.PathCount; i++)
            {
                var path = new PathResultFile(CutBeginDate, i, result.MachineMajorType);
                Paths.Add(i, path);
                resultList.Add(act(path));
            }
            return resultList;
        }
        /// <summary>
        /// Ensures the SQLite database for targetFile is open. An open database for another path is
        /// closed, one for the same path is reused, and a missing file is logged, records
        /// ResStr(2), optionally shows it and returns false.
        /// </summary>
        private bool CutResultExist(String mcId, Boolean ignoreMsgBox, String targetFile)
        {
            string databasePath = FileCache.GetFullPath(RemoteFiles.McProcess(mcId, CutBeginDate, targetFile, "db"));
            if (SQLite != null && SQLite.FilePath.Equals(databasePath).Not())
            {
                Close();
            }
            if (SQLite == null)
            {
                if (File.Exists(databasePath).Not())
                {
                    // ダウンロードしていないデータ/ダウンロード完了直後を誤表示する場合があるためログに格納
                    App.AddLog(this.Method(), $"Not Exists {databasePath}");

                    // エラーの発生場所が違うので、メッセージを表示する際はThrowExceptionを使わない
                    App.SetErr(ResStr(2));
                    if (ignoreMsgBox.Not())
                    {
                        App.ShowErrMsgBox(ResStr(2));
                    }
                    return false;
                }
                OpenDb(databasePath, true);
            }
            return true;
        }

        /// <summary>
        /// Each path refreshes and opens its own general files before reading them; used tools are
        /// read only when withUsedTools is set.
        /// </summary>
        private void ReadPathGeneral(CutResult result, String mcId, bool withUsedTools)
        {
            ExecEachPath(result, mcId,
                x =>
                {
                    x.RefreshGeneralFiles(mcId);
                    x.OpenByMcId(mcId, true);
                    x.ReadGeneralByMcId(result, mcId);
                    if (withUsedTools)
                    {
                        x.ReadUsedToolsByMcId(result, mcId);
                    }
                });
        }

        public void ReadPrgCodes(CutResult result)
        {
            ReadPrgCodes(result, result.Mc.McId);
        }
        private void ReadPrgCodes(CutResult result, String mcId)
        {
            string path = GetGeneralCachePath(mcId);
            ReadPrgCodesInner(result, path);
        }

        /// <summary>
        /// Throws ResStr(4) when the program codes cannot be read; JobConversion runs after the ini
        /// store is disposed.
        /// </summary>
        private static void ReadPrgCodesInner(CutResult result, string path)
        {
            using (IniBase ini = new IniOnSQLite(path))
            {
                if (result.PrgCodes.Read(ini).Not())
                {
                    App.ThrowException(ResStr(4));
                }
            }
            JobConversion.Exec(result);
        }
        /// <summary>
        /// Each path result is matched to the PathResultFile with the same PathNo from the most
        /// recent ExecEachPath walk.
        /// </summary>
        public void ReadToolSpans(CutResult result)
        {
            foreach (var pathResult in result.PathResults.Values)
            {
                this.Paths[pathResult.PathNo].ReadToolSpans(result);
            }
        }

        /// <summary>
        /// Derives the path count only when it is not already valid. Folder names containing
        /// RemoteFolders.McPath have that text removed and the rest is parsed as a number; the
        /// count is the highest number plus one. Names made of McPath followed by 0 and by 2 give
        /// 3, and no matching folder gives 1.
        /// </summary>
        private void CheckPathCountFromFolder(CutResult result, String mcId)
        {
            if (result.PathCountValid)
            {
                return;
            }
            String generalPath = GetGeneralPath(mcId);
            List<String> paths;
            // Without an open database the folder beside the general file is listed through
            // App.Service; with one, the local folder holding the open database is listed.
            if (SQLite == null || SQLite.FilePath.IsNullOrEmpty())
            {
                paths = App.Service.GetDirectories(Path.GetDirectoryName(generalPath), "");
            }
            else
            {
                paths = Directory.GetDirectories(Path.GetDirectoryName(SQLite.FilePath)).ToList();
            }
            int pathCount = paths
                .Where(x => x.Contains(RemoteFolders.McPath)).ToList()
                .Select(x => Path.GetFileName(x).Replace(RemoteFolders.McPath, "").ToInt()).MaxOrDefault(0);

            result.PathCountValid = true;
            result.PathCount = pathCount + 1;
        }

        /// <summary>
        /// Collects cut start dates from folders named Cut_yyyyMMdd_HHmmss under each machine day
        /// folder. Offline, local cache folders are scanned and scanning stops at the first day
        /// folder that does not exist, so later days are not scanned; online, App.Service fetches
        /// all days in one call.
        /// </summary>
        public static List<DateTime> GetCutBeginDates(String mcId, List<DateTime> dates)
        {
            var cutDates = new List<DateTime>();
            List<String> mcDays = new List<String>();
            foreach (var date in dates)
            {
                mcDays.Add(RemoteFolders.McDay(mcId, date));
            }
            List<string> directories = new List<string>();
            if (App.Service.IsConnected.Not())
            {
                for (int i = 0; i < mcDays.Count; i++)
                {
                    string relativPath = mcDays[i];
                    string checkDir = Path.Combine(FileCache.RootDirectory, relativPath);
                    if (Directory.Exists(checkDir).Not())
                    {
                        break;
                    }
                    directories.AddRange(Directory.GetDirectories(checkDir, "Cut_*_*").ToList());
                }
            }
            else
            {
                var dir = App.Service.GetManyDirectories(mcDays, "Cut_*_*");
                directories = dir.SelectMany(x => dir[x.Key]).ToList();
            }
            foreach (var directory in directories)
            {
                // Upper-casing both the name and the prefix makes the prefix removal
                // case-insensitive, so CUT_yyyyMMdd_HHmmss becomes yyyyMMdd_HHmmss. Names that do
                // not match the format are ignored.
                if (DateTime.TryParseExact(Path.GetFileName(directory).ToUpper().Replace("Cut_".ToUpper(), ""), "yyyyMMdd_HHmmss", null,
                        System.Globalization.DateTimeStyles.None, out DateTime date))
                {
                    cutDates.Add(date);
                }
            }
            return cutDates;
        }
        /// <summary>
        /// Resource strings are looked up under the base class name CutResultFile, not this class.
        /// </summary>
        private static String ResStr(int no)
        {
            return App.ResStr.Get(typeof(CutResultFile).Name, no);
        }

        #endregion Methods 
    }
}
