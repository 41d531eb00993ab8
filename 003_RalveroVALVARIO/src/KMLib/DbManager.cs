/*
 * Abstract base that talks to the server through a WebService to load work materials, tool
 * catalogues, machine lists and process history, and that runs a repeating background job. Init
 * restarts the stopwatches and calls InitInner, AsyncStart runs DoWork on _work, and Term calls
 * TermInner, then cancels the loop and waits up to 5000 ms. The catalogue getters share one shape:
 * reset the out value, route a missing connection to App.ThrowException, fetch inside
 * Skin.Progress, and turn any exception into App.SetErr plus a false result. SetDetailState and
 * UpdateToolLife remember what they last sent so that a repeat of the same data is not sent again.
 */
using Ralvero.Common.Data;
using Ralvero.Common.UI;
using Ralvero.VALVARIO.KMLib.ToolRelated;
using Ralvero.Valvario.KMC;
using GalleVio;
using GalleVio.AzureDb.SearchConditions;
using GalleVio.Mobile;
using GalleVio.SqlServerModel;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using Ralvero.VALVARIO.KMLib.Plugin;
using System.Linq;
using System.Runtime.Serialization;

namespace Ralvero.VALVARIO.KMLib {
    [TypeConverter(typeof(CommentPropertyConverter))]
    public abstract class DbManager : IDbManager, IDisposable {
        /// <summary>
        /// Both lock objects are static, so tool-life and detail-state sends are serialized across
        /// every DbManager instance in the process, not per instance.
        /// </summary>
        private static readonly object ToolLifeLockObj = new object();
        private static readonly object DetailStateLockObj = new object();

        /// <summary>
        /// Runs DoWork in the background; started by AsyncStart and cancelled by Term.
        /// </summary>
        protected readonly AsyncWork _work;
        /// <summary>
        /// Optional override; while it is null the WebService property falls back to App.Service,
        /// and only this field is disposed in Dispose.
        /// </summary>
        private WebService _webService;

        public ToolInfos ToolInfos { get; set; } = new ToolInfos();
        public List<WorkMaterial> WorkMaterials { get; set; } = new List<WorkMaterial>();
        /// <summary>
        /// Ids of the materials in use, filled by RefreshToolInfos and resolved against
        /// WorkMaterials by GetWorkMaterialList.
        /// </summary>
        private List<UserUsageMaterial> UsageWorkMaterialList { get; set; } = new List<UserUsageMaterial>();
        public List<WorkMaterialCategory> WorkMaterialCategorys { get; set; } = new List<WorkMaterialCategory>();
        public bool FastSendFileEnabled { get; set; }
        /// <summary>
        /// The constructor gives stopped instances so these are never null before Init replaces
        /// them with running ones.
        /// </summary>
        protected Stopwatch FileSendElipseTime { get; set; }
        protected Stopwatch AppDataSW { get; set; }
        public long SendByteLimit { get; set; } = 50000000L;
        public int SendFileCountLimit { get; set; } = 10000;

        /// <summary>
        /// Reused to turn each McStateDetail into text, which SetDetailState compares against the
        /// last text sent.
        /// </summary>
        private DataContractSerializer McStateDetailSerializer { get; } = new DataContractSerializer(typeof(McStateDetail));
        /// <summary>
        /// Serialized text of the last detail sent; it changes only after SetMcStateDetails
        /// returns.
        /// </summary>
        private string PrevMcStateDetailStr { get; set; } = "";

        public TransferLinkInfo TransferLinkInfo { get; set; } = new TransferLinkInfo();
        public TransferLinkInfoConfig TransferLinkInfoConfig { get; set; } = new TransferLinkInfoConfig();
        /// <summary>
        /// A copy of the last tool-life list sent, so later changes to the caller's list do not
        /// shift the comparison baseline.
        /// </summary>
        private List<ToolLife> BefoToolLifeList { get; set; } = new List<ToolLife>();

        protected DbManager() {
            _work = new AsyncWork();
            FileSendElipseTime = new Stopwatch();
            AppDataSW = new Stopwatch();
            FastSendFileEnabled = false;
        }

        /// <summary>
        /// Walks the usage list in order and takes the first WorkMaterial with a matching Id. Ids
        /// with no match are dropped, and withoutNone also drops IsNone entries. For example, usage
        /// [1, 9, 1] with materials {1, 2} gives [mat1, mat1], because a repeated id is added
        /// again.
        /// </summary>
        public List<WorkMaterial> GetWorkMaterialList(bool withoutNone)
        {
            var res = new List<WorkMaterial>();
            foreach (var item in UsageWorkMaterialList)
            {
                var work = WorkMaterials.FirstOrDefault(x => x.Id.Equals(item.WorkMaterialId));
                if (work == null) continue;
                if (withoutNone && work.IsNone) continue;
                res.Add(work);
            }
            return res;
        }

        /// <summary>
        /// Every server call in this class goes through this property, so setting an override
        /// redirects all of them away from App.Service.
        /// </summary>
        protected WebService WebService {
            get => _webService ?? App.Service;
            set => _webService = value;
        }

        /// <summary>
        /// サーバーより、WorkMaterial、ToolInfosを読み込む
        /// </summary>
        public void RefreshToolInfos() {
            // The four collections are replaced one by one inside a single Skin.Progress call. If
            // a later call throws, the earlier assignments stay in place.
            Skin.Progress(ResStr(18), () => {
                WorkMaterials = WebService.GetDbWorkMaterials();
                UsageWorkMaterialList = WebService.GetMaterialUsageList();
                // カテゴリーリスト取得
                WorkMaterialCategorys = WebService.GetAllWorkCategory();
                ToolInfos = new ToolInfos();
                ToolInfos.GetFromServer(WebService);
            });
        }

        /// <summary>
        /// 10,000 ms in fast mode, otherwise 5 × 60 × 1000 = 300,000 ms (five minutes).
        /// </summary>
        protected int SendDataWaitTime => FastSendFileEnabled ? 10000 : 5 * (60 * 1000);

        /// <summary>
        /// Fixed 2 × 60 × 1000 = 120,000 ms, whatever FastSendFileEnabled is.
        /// </summary>
        protected int SendLimitTime => 2 * (60 * 1000);

        /// <summary>
        /// The pause DoWork keeps between DoWorkInner passes: 1,000 ms in fast mode, 60,000 ms
        /// otherwise.
        /// </summary>
        private int DbLoopSpan => FastSendFileEnabled ? 1000 : 60 * 1000;

        public bool DbEnabled => WebService.IsConnected;

        /// <summary>
        /// Returns only the names of the immediate subfolders of path; a path holding folders A and
        /// B gives ["A", "B"]. When not connected it returns an empty list even if the folder
        /// exists, and any error message is formatted into resource string 1.
        /// </summary>
        public List<string> AutoConfigMcList(string path) {
            try {
                if (!DbEnabled) {
                    return new List<string>();
                }

                return Directory.GetDirectories(path).Select(Path.GetFileName).ToList();
            }
            catch (Exception ex) {
                App.ThrowException(ResStr(1).FormatStr(ex.Message));
                return new List<string>();
            }
        }

        /// <summary>
        /// The work runs through Skin.Async and this returns its Task. A null detail is ignored.
        /// The text is compared with the previous one, and a send happens only when the text
        /// differs. Because the baseline is updated after the send, a send that throws leaves the
        /// old text, so the same detail is tried again on the next call.
        /// </summary>
        public System.Threading.Tasks.Task SetDetailState(McStateDetail det) {
            return Skin.Async(
                () => {
                    Skin.TryLock(DetailStateLockObj, () => {
                        if (det == null) {
                            return;
                        }
                        var detailStr = DataContractSerializerMixIn.GetText(McStateDetailSerializer, det);
                        if (detailStr == PrevMcStateDetailStr) {
                            // 同じ内容なので、サーバーへ送らずに戻る
                            return;
                        }
                        WebService.SetMcStateDetails(det);
                        PrevMcStateDetailStr = detailStr;
                    });
                });
        }

        /// <summary>
        /// Built from App.AppDataPath with backslash separators and a trailing backslash, so
        /// relative paths can be appended directly.
        /// </summary>
        public string EditedToolsRootDir => App.AppDataPath + "\\EditedTools\\";

        /// <summary>
        /// For mcId "M1" this gives "M1\Data\" followed by Tools.FileName.
        /// </summary>
        public string EditedToolsRelativePath(string mcId) {
            return "{0}\\Data\\{1}".FormatStr(mcId, Tools.FileName);
        }

        public string EditedToolsPath(string mcId) {
            return EditedToolsRootDir + EditedToolsRelativePath((mcId));
        }

        /// <summary>
        /// An empty list is never sent and leaves the previous list in place. The first non-empty
        /// list is always sent. After that, sending is skipped when every previously sent entry
        /// matches some entry of the new list, and every new entry matches some previously sent
        /// entry, by EqualsToolInfo.
        /// </summary>
        protected void UpdateToolLife(List<ToolLife> lifeList) {
            Skin.TryLock(ToolLifeLockObj,
                () => {
                    // An empty list returns before the baseline is touched, so the previous list
                    // stays the reference.
                    if (lifeList.Count <= 0) {
                        return;
                    }
                    if (BefoToolLifeList.Count > 0) {
                        // The comparison is set-like and ignores order and count. A previous [A,
                        // B] against a new [B, A, A] matches both ways, so nothing is sent.
                        if (BefoToolLifeList.All(x => lifeList.Any(y => y.EqualsToolInfo(x)))
                            && lifeList.All(y => BefoToolLifeList.Any(x => y.EqualsToolInfo(x)))) {
                            return;
                        }
                    }
                    // Sent under the current machine's McId from App.NcInfo. The baseline changes
                    // only after the call returns, so a failed send is tried again next time.
                    WebService.ToolLifeUpdate(App.NcInfo.McId, lifeList);
                    BefoToolLifeList = new List<ToolLife>(lifeList);
                });
        }

        /// <summary>
        /// The stopwatches restart before InitInner, so their elapsed time counts from the start of
        /// initialisation. Any exception is recorded and turns into false.
        /// </summary>
        public bool Init() {
            try {
                AppDataSW = Stopwatch.StartNew();
                FileSendElipseTime = Stopwatch.StartNew();
                InitInner();
                return true;
            }
            catch (Exception ex) {
                App.SetErr(ex);
                return false;
            }
        }

        protected abstract void InitInner();

        /// <summary>
        /// DoWork then repeats until Term cancels _work.
        /// </summary>
        public void AsyncStart() {
            _work.Start(DoWork);
        }

        /// <summary>
        /// TermInner runs before the loop is cancelled, so DoWorkInner may still be running while
        /// it executes. The end log entry is written in finally, even on failure.
        /// </summary>
        public bool Term() {
            App.AddLog("DB", "TermStart", false);
            try {
                TermInner();
                _work.CancelAndWait(5000);
                return true;
            }
            catch (Exception ex) {
                App.SetErr(ex);
                return false;
            }
            finally {
                App.AddLog("DB", "TermEnd", false);
            }
        }

        /// <summary>
        /// Default does nothing; subclasses override it for their own shutdown steps.
        /// </summary>
        protected virtual void TermInner() {
        }

        /// <summary>
        /// One pass of the background job. DoWork catches its exceptions, so a failing pass does
        /// not end the loop.
        /// </summary>
        protected abstract void DoWorkInner();

        /// <summary>
        /// プロセスの情報を取得する。
        /// </summary>
        public bool GetProcessInfoList(out Dictionary<string, Dictionary<string, List<string>>> dictionary,
            List<string> mcIdList) {
            // Looks back 30 days: FromDate is today minus 30 and ToDate is today. The result nests
            // part name, then part number, then a list of names. A null name or number becomes "".
            // PrgName is used only when the name, number and ProcessName are all empty; otherwise
            // ProcessName is added. A record with no part data and process "" stores its PrgName
            // under ["", ""].
            dictionary = new Dictionary<string, Dictionary<string, List<string>>>();
            try {
                var cond = new ProcessEndSearchCondition();
                cond.SelectedMcIdList = mcIdList;
                cond.FromDate = DateTime.Today.AddDays(-30);
                cond.ToDate = DateTime.Today;
                if (!DbEnabled) {
                    App.ThrowException(ResStr(3));
                }
                List<PipeProcessInfo> infos = null;
                Skin.Progress(ResStr(4),
                    () => {
                        infos = WebService.SearchDwhProcessInfoList(cond);
                    });
                foreach (var info in infos) {
                    var nameKey = info.PartsName ?? "";
                    if (!dictionary.ContainsKey(nameKey)) {
                        dictionary.Add(nameKey, new Dictionary<string, List<string>>());
                    }
                    var numDict = dictionary[nameKey];
                    var numKey = info.PartsNum ?? "";
                    if (!numDict.ContainsKey(numKey)) {
                        numDict.Add(numKey, new List<string>());
                    }
                    var progList = numDict[numKey];
                    if (nameKey.IsNullOrEmpty() && numKey.IsNullOrEmpty()
                                                && info.ProcessName.IsNullOrEmpty()) {
                        progList.Add(info.PrgName);
                    }
                    else {
                        progList.Add(info.ProcessName);
                    }
                }
                return true;
            }
            catch (Exception ex) {
                App.SetErr(ex);
                return false;
            }
        }

        /// <summary>
        /// A null key goes down the failure path. Every error is recorded and then rethrown as a
        /// new Exception carrying only resource string 20, not the original as an inner exception.
        /// </summary>
        public MachineInfo GetMcInfo(string mcId) {
            try {
                var machineInfoKey = WebService.GetMcInfo(mcId);
                if (machineInfoKey == null) {
                    App.ThrowException();
                }
                return MachineInfo.FromInfoKey(machineInfoKey);
            }
            catch (Exception e) {
                App.SetErr(e);
                throw new Exception(ResStr(20));
            }
        }

        /// <summary>
        /// Unlike the catalogue getters, this does not check DbEnabled. progressEnabled picks
        /// between CancelableProgress and a plain call. The MachineInfoKey to MachineInfo
        /// conversion runs inside Skin.Log. On failure the out list stays empty.
        /// </summary>
        public bool GetMcList(out List<MachineInfo> list, bool myCompanyOnly = false, bool enableOnly = true,
            bool strokesRefresh = false, bool addDataDisclosureToMaker = false, bool progressEnabled = true) {
            list = new List<MachineInfo>();
            try {
                List<MachineInfoKey> mcs = null;
                Action action = () => {
                    mcs = WebService.GetMcInfos(myCompanyOnly, enableOnly, strokesRefresh, addDataDisclosureToMaker);
                };
                if (progressEnabled) {
                    WebService.CancelableProgress(ResStr(4), action);
                }
                else {
                    action.Invoke();
                }
                var newList = Skin.Log(MethodInfoLiteMixIn.Method(this), "FromInfoKey",
                    () => MachineInfoMixIn.ToMachineInfos(mcs));
                list.AddRange(newList);
                return true;
            }
            catch (Exception ex) {
                App.SetErr(ex);
                return false;
            }
        }

        /// <summary>
        /// On failure it shows a message box with App.LastErrMsg and returns a fresh empty list, so
        /// callers always get a non-null list.
        /// </summary>
        public List<MachineInfo> GetMcList(bool myCompanyOnly = false, bool enableOnly = true,
            bool strokesRefresh = false, bool addDataDisclosureToMaker = false, bool progressEnabled = true) {
            var list = new List<MachineInfo>();
            if (!GetMcList(out list, myCompanyOnly, enableOnly, strokesRefresh, addDataDisclosureToMaker,
                progressEnabled)) {
                App.ShowErrMsgBox(ResStr(9).FormatStr(App.LastErrMsg));
                return new List<MachineInfo>();
            }
            return list;
        }

        /// <summary>
        /// Follows the shared getter shape; on any failure the out list stays the empty list
        /// created first.
        /// </summary>
        public bool GetToolTypeList(out List<string> list) {
            list = new List<string>();
            try {
                if (!DbEnabled) {
                    App.ThrowException(ResStr(5));
                }
                var types = new List<string>();
                Skin.Progress(ResStr(6),
                    () => {
                        types = WebService.GetToolTypeList();
                    });
                list = types;
                return true;
            }
            catch (Exception ex) {
                App.SetErr(ex);
                return false;
            }
        }

        /// <summary>
        /// Same shape, fetching the part-number formats under resource string 19.
        /// </summary>
        public bool GetCommentInfoList(out List<PartsNoFormat> list) {
            list = new List<PartsNoFormat>();
            try {
                if (!DbEnabled) {
                    App.ThrowException(ResStr(5));
                }
                var types = new List<PartsNoFormat>();
                Skin.Progress(ResStr(19),
                    () => {
                        types = WebService.GetRelationPartsNoFormatList();
                    });
                list = types;
                return true;
            }
            catch (Exception ex) {
                App.SetErr(ex);
                return false;
            }
        }

        /// <summary>
        /// Same shape, fetching every specific cutting force Kc record under resource string 21.
        /// </summary>
        public bool GetKcInfoList(out List<SpecificCutForceKcInfo> list) {
            list = new List<SpecificCutForceKcInfo>();
            try {
                if (!DbEnabled) {
                    App.ThrowException(ResStr(5));
                }
                var types = new List<SpecificCutForceKcInfo>();
                Skin.Progress(ResStr(21),
                    () => {
                        types = WebService.GetAllSpecificCutForceKcInfos();
                    });
                list = types;
                return true;
            }
            catch (Exception ex) {
                App.SetErr(ex);
                return false;
            }
        }

        /// <summary>
        /// Same shape, fetching every chip discharge expression under resource string 22.
        /// </summary>
        public bool GetChipDischargeExpList(out List<ChipDischargeExpressionInfo> list) {
            list = new List<ChipDischargeExpressionInfo>();
            try {
                if (!DbEnabled) {
                    App.ThrowException(ResStr(5));
                }
                var types = new List<ChipDischargeExpressionInfo>();
                Skin.Progress(ResStr(22),
                    () => {
                        types = WebService.GetAllChipDischargeExpressionInfos();
                    });
                list = types;
                return true;
            }
            catch (Exception ex) {
                App.SetErr(ex);
                return false;
            }
        }

        /// <summary>
        /// ツール情報(工具情報CSVをDBに格納したもの)を取得する
        /// </summary>
        public ToolInfos GetToolsInfos() {
            // Loads categories, substrates, subcategories and manufacturers in that order. A
            // failure goes to App.ThrowException with resource string 10, 11, 12 or 13
            // respectively. Unlike RefreshToolInfos, this does not call ToolInfos.GetFromServer;
            // it fills only these four lists.
            var valueOutClass = new ToolInfos();
            if (!GetToolCategories(out var toolCategoryList)) {
                App.ThrowException(ResStr(10));
            }
            if (!GetToolSubstrates(out var toolSubstrateList)) {
                App.ThrowException(ResStr(11));
            }
            if (!GetToolSubcategories(out var toolSubcategoryList)) {
                App.ThrowException(ResStr(12));
            }
            if (!GetToolManufacture(out var toolManufacturer)) {
                App.ThrowException(ResStr(13));
            }
            valueOutClass.ToolSubcategories = toolSubcategoryList;
            valueOutClass.ToolSubstrates = toolSubstrateList;
            valueOutClass.ToolCategories = toolCategoryList;
            valueOutClass.ToolManufacture = toolManufacturer;
            return valueOutClass;
        }

        /// <summary>
        /// Getter for tool categories, shown under resource string 14; also the first step of
        /// GetToolsInfos.
        /// </summary>
        public bool GetToolCategories(out List<ToolCategory> list) {
            list = new List<ToolCategory>();
            try {
                if (!DbEnabled) {
                    App.ThrowException(ResStr(5));
                }
                var types = new List<ToolCategory>();
                Skin.Progress(ResStr(14),
                    () => {
                        types = WebService.GetToolCategory();
                    });
                list = types;
                return true;
            }
            catch (Exception ex) {
                App.SetErr(ex);
                return false;
            }
        }

        /// <summary>
        /// Getter for tool subcategories, shown under resource string 15.
        /// </summary>
        public bool GetToolSubcategories(out List<ToolSubcategory> list) {
            list = new List<ToolSubcategory>();
            try {
                if (!DbEnabled) {
                    App.ThrowException(ResStr(5));
                }
                var types = new List<ToolSubcategory>();
                Skin.Progress(ResStr(15),
                    () => {
                        types = WebService.GetToolSubcategory();
                    });
                list = types;
                return true;
            }
            catch (Exception ex) {
                App.SetErr(ex);
                return false;
            }
        }

        /// <summary>
        /// Getter for tool manufacturers, shown under resource string 16.
        /// </summary>
        public bool GetToolManufacture(out List<ToolManufacture> list) {
            list = new List<ToolManufacture>();
            try {
                if (!DbEnabled) {
                    App.ThrowException(ResStr(5));
                }
                var types = new List<ToolManufacture>();
                Skin.Progress(ResStr(16),
                    () => {
                        types = WebService.GetToolManufacture();
                    });
                list = types;
                return true;
            }
            catch (Exception ex) {
                App.SetErr(ex);
                return false;
            }
        }

        /// <summary>
        /// Getter for tool substrates, shown under resource string 17.
        /// </summary>
        public bool GetToolSubstrates(out List<ToolSubstrate> list) {
            list = new List<ToolSubstrate>();
            try {
                if (!DbEnabled) {
                    App.ThrowException(ResStr(5));
                }
                var types = new List<ToolSubstrate>();
                Skin.Progress(ResStr(17),
                    () => {
                        types = WebService.GetToolSubstrate();
                    });
                list = types;
                return true;
            }
            catch (Exception ex) {
                App.SetErr(ex);
                return false;
            }
        }

        /// <summary>
        /// Looks up localized text by the section "DbManager" and a number.
        /// </summary>
        private static string ResStr(int no) {
            return App.ResStr.Get("DbManager", no);
        }

        protected void DoWork() {
            // Names the worker thread after this method.
            Current.Thread.SetName(Current.TypeAndMethodName);

            while (!_work.CancellationPending) {
                try {
                    DoWorkInner();
                }
                catch (Exception ex) {
                    App.SetErr(ex);
                }
                finally {
                    // Running in finally means the wait also happens after a failed pass, so
                    // errors repeat at the DbLoopSpan pace rather than in a tight loop.
                    var sw = Stopwatch.StartNew();
                    while (true) {
                        if (_work.CancellationPending) break;
                        // The wait polls every 100 ms, so cancellation is noticed within about 100
                        // ms instead of a whole span. DbLoopSpan is read on each poll, so
                        // switching fast mode changes the current wait; in fast mode the wait is
                        // about ten polls.
                        if (sw.ElapsedMilliseconds >= DbLoopSpan) break;
                        TimeSpanMixIn.Sleep(100.MSec());
                    }
                }
            }
        }
        /// <summary>
        /// The target comes from replacing the TempCuttingDataDir text in the path with
        /// TempDataDir, and its folder is created if missing. An existing target is deleted first
        /// because File.Move fails when the destination exists. doMove chooses between moving the
        /// file and copying it with overwrite.
        /// </summary>
        protected void SendFileCuttingToTemp(string file, bool doMove) {
            var tempPath = file.Replace(App.TempCuttingDataDir, App.TempDataDir);
            if (!Directory.Exists(Path.GetDirectoryName(tempPath))) {
                Directory.CreateDirectory(Path.GetDirectoryName(tempPath));
            }
            if (File.Exists(tempPath)) {
                File.Delete(tempPath);
            }
            App.AddLog("SendFileCuttingToTemp Start: From {0} To {1}".FormatStr(file, tempPath), false);
            if (doMove) {
                File.Move(file, tempPath);
            }
            else {
                File.Copy(file, tempPath, true);
            }
            App.AddLog("SendFileCuttingToTemp End: From {0} To {1}".FormatStr(file, tempPath), false);
        }

        /// <summary>
        /// 指定されたディレクトリとその中のすべてのファイル、およびサブディレクトリを削除します。
        /// </summary>
        /// <param name="stDirPath"></param>
        public static void DeleteDirectory(string stDirPath) {
            // Convenience overload that wraps the path in a DirectoryInfo.
            DeleteDirectory(new DirectoryInfo(stDirPath));
        }

        /// <summary>
        /// 指定されたディレクトリとその中のすべてのファイル、およびサブディレクトリを削除します。
        /// </summary>
        /// <param name="hDirectoryInfo"></param>
        public static void DeleteDirectory(DirectoryInfo hDirectoryInfo) {
            foreach (FileInfo hFileInfo in hDirectoryInfo.GetFiles()) {
                // ReadOnly属性を解除
                if ((hFileInfo.Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly) {
                    hFileInfo.Attributes = FileAttributes.Normal;
                }
            }
            foreach (System.IO.DirectoryInfo hDirectoryInfoBuff in hDirectoryInfo.GetDirectories()) {
                // 再帰的に削除
                DeleteDirectory(hDirectoryInfoBuff);
            }
            // ReadOnly属性を解除
            if ((hDirectoryInfo.Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly) {
                hDirectoryInfo.Attributes = FileAttributes.Directory;
            }
            hDirectoryInfo.Delete(true);
        }
        
        /// <summary>
        /// Forwards to the out-list overload with progressEnabled left at true and hands back a
        /// copy of the list.
        /// </summary>
        bool IDbManager.GetMcList(out List<MachineInfo> list, bool myCompanyOnly, bool enableOnly, bool strokesRefresh, bool addDataDisclosureToMaker) {
            var result = GetMcList(out var res, myCompanyOnly, enableOnly, strokesRefresh, addDataDisclosureToMaker);
            list = res.ToList();
            return result;
        }
        
        /// <summary>
        /// Goes through the message-box wrapper, so failures appear to the user and yield an empty
        /// list.
        /// </summary>
        List<MachineInfo> IDbManager.GetMcList(bool myCompanyOnly, bool enableOnly, bool strokesRefresh, bool addDataDisclosureToMaker) {
            return GetMcList(myCompanyOnly, enableOnly, strokesRefresh, addDataDisclosureToMaker).ToList();
        }

        (List<MachineInfo> mcInfos, List<string> mcIds) IDbManager.GetAllMcInfosAndFullAccessMcIds(bool enableOnly, bool strokesRefresh)
        {
            // Each MachineInfoKey is converted with MachineInfo.FromInfoKey; the full-access id
            // list is passed through unchanged.
            var (mcInfos, fullAccessMcIds) = WebService.GetAllMcInfosAndFullAccessMcIds(enableOnly, strokesRefresh);
            var newMcInfos = mcInfos.ToList(x => MachineInfo.FromInfoKey(x));
            return (newMcInfos, fullAccessMcIds );
        }

        public void Dispose()
        {
            // Only the override is disposed; the App.Service fallback is left alone.
            _webService?.Dispose();
        }
        
        public bool ReadTools(string mcId)
        {
            // Uses App.Service directly rather than the WebService override, downloading the
            // latest tool file to EditedToolsPath.
            return App.Service.ReadLatestToolFile(mcId, EditedToolsPath(mcId));
        }
        
        /// <summary>
        /// Downloads through App.DbManager, which may be a different instance from this one, then
        /// parses the file into a fresh Tools. Both steps are logged. On failure, tools stays an
        /// empty Tools and the result is false.
        /// </summary>
        public bool ReadTools(string mcId, out Tools tools)
        {
            tools = new Tools();
            var valTools = new Tools();
            if (!Skin.Log<bool>(MethodInfoLiteMixIn.Method(this), "", log => {
                    if (!App.DbManager.ReadTools(mcId)) return false;
                    log.AddLog("ReadTools End");
                    if (!valTools.Read(EditedToolsPath(mcId))) return false;
                    log.AddLog("ReadTools2 End");
                    return true;
                }))
                return false;
            tools = valTools;
            return true;
        }
        
        /// <summary>
        /// Uploads the tool file at toolsPath for mcId through App.Service, not the WebService
        /// override.
        /// </summary>
        public bool SendTools(string mcId, string toolsPath)
        {
            return App.Service.WriteToolManageFile(mcId, toolsPath);
        }
    }
}
