/*
 * Loads per-machine operation records for a set of days and keeps them per machining path and day,
 * then answers queries over them. Read fetches the day files into the cache and reads process
 * infos in parallel. It then builds ProcessInfoForComp and reads each day's per-path operations,
 * which need that map to fill in process and part fields. CheckOperation then pulls in
 * neighbouring days when a program run crosses midnight at either end, and AddPcPowerOff fills
 * every uncovered gap with power-off entries. The other methods filter, merge (Join) or summarize
 * the stored operations.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.Contracts;
using System.Linq;
using Ralvero.Common;
using Ralvero.Common.Data;
using Ralvero.VALVARIO.KMLib.DataAttributes;
using Ralvero.VALVARIO.KMLib.FanucOpeHistoryFuncs;
using Ralvero.VALVARIO.KMLib.Mc;
using Ralvero.VALVARIO.KMLib.Operation.Plugin;
using Ralvero.VALVARIO.KMLib.ToolRelated;
using Ralvero.VALVARIO.KMLib.WorkerDataLinkages;
using Ralvero.VALVARIO.KMLib.Work;
using GalleVio;
using GalleVio.KaizenApps;

namespace Ralvero.VALVARIO.KMLib.Operation {
    public class Operations : IOperations {

        public const int NotRefinementONum = int.MinValue;

        public const string NotRefinementStr = "-";

        /// <summary>
        /// Path index -&gt; day (midnight key, kept sorted) -&gt; that day's operations in file
        /// order. Reads fill paths 0 to App.MaxPath - 1, and each day key is added once per path.
        /// </summary>
        private Dictionary<int, SortedDictionary<DateTime, List<Operation>>> _PathItems { get; }

        public int PathCount { get; set; }

        /// <summary>
        /// Filled by ReadProcessInfos from several threads under ProcessInfosLockObj, then sorted
        /// by ToStrForComp after reading.
        /// </summary>
        public List<OneDayProcessInfo> ProcessInfos { get; private set; }

        /// <summary>
        /// The same process infos grouped by the calendar day of ProcessEndDt. It is rebuilt after
        /// every ProcessInfos change so that ReadOpeFilesFromDate sees current data.
        /// </summary>
        public Dictionary<DateTime, List<OneDayProcessInfo>> ProcessInfoForComp { get; private set; }

        private List<ProcessPotentialInfo> PotentialList { get; } = new List<ProcessPotentialInfo>();

        public List<WorkerLinkTimeInfo> StopLinkTimeInfos { get; set; } = new List<WorkerLinkTimeInfo>();

        public List<WorkerLinkTimeInfo> PauseLinkTimeInfos { get; set; } = new List<WorkerLinkTimeInfo>();

        public List<OperationHighSamplingMeasInfo> HighSamplingMeasInfos { get; set; } = new List<OperationHighSamplingMeasInfo>();

        public Dictionary<DateTime, List<LinkageInfo>> WorkerLinkageInfoList { get; set; } = new Dictionary<DateTime, List<LinkageInfo>>();

        public Dictionary<DateTime, List<FanucUserOpSpanInfo>> FanucOperationInfoList { get; set; } = new Dictionary<DateTime, List<FanucUserOpSpanInfo>>();

        public Dictionary<DateTime, List<LinkAreaInfo>> WorkerLinkAreaInfo { get; set; } = new Dictionary<DateTime, List<LinkAreaInfo>>();

        public Operations() {
            ProcessInfos = new List<OneDayProcessInfo>();
            _PathItems = new Dictionary<int, SortedDictionary<DateTime, List<Operation>>>();
        }

        /// <summary>
        /// Path 0 (the first path), or null when path 0 has not been added.
        /// </summary>
        public SortedDictionary<DateTime, List<Operation>> FirstPath
            => _PathItems.ValueOrDefault(0);

        public List<ProcessPotentialInfo> GetPotentialList() {
            // Returns a copy of the list, so callers cannot change the stored potential data.
            return PotentialList.ToList();
        }

        /// <summary>
        /// Scans path 0 day by day in date order and returns the first McInfo found on any
        /// operation, or null when none has one.
        /// </summary>
        public MachineInfoForOperation McInfo => PathItems[0].Values
            .Select(x => x.FirstOrDefault(y => y.McInfo != null)?.McInfo)
            .Where(x => x != null)
            .FirstOrDefault();

        public ReadOnlyDictionary<int, SortedDictionary<DateTime, List<Operation>>> PathItems =>
            this._PathItems.AsReadOnly();

        List<IOperation> IOperations.GetPart(DateTime cutBeginDate, int pathNo) {
            return GetPart(cutBeginDate, pathNo).Cast<IOperation>().ToList();
        }

        public List<DateTime> PathDates(int pathIndex) => 
            _PathItems.ValueOrDefault(pathIndex)?.Keys.ToList() ?? new List<DateTime>();

        /// <summary>
        /// Builds new dictionaries and lists on each access, so the result is a snapshot typed as
        /// IOperation rather than a live view.
        /// </summary>
        System.Collections.ObjectModel.ReadOnlyDictionary<int, Dictionary<DateTime, List<IOperation>>> IOperations.PathItems =>
            PathItems.ToDictionary(x => x.Key, y => y.Value.ToDictionary(x => x.Key, x => x.Value.Cast<IOperation>().ToList()))
                .AsReadOnly();

        public bool ReadWorkerLinkDataEnabled { get; set; }

        public bool ReadFanucOperationDataEnabled { get; set; }

        public DateTime ReadErrDate { get; set; }

        /// <summary>
        /// One lock per shared collection, so the parallel per-day reads only block each other on
        /// the collection they are writing.
        /// </summary>
        private readonly object PathItemsLockObj = new object();
        private readonly object ProcessInfosLockObj = new object();
        private readonly object PotentialInfosLockObj = new object();
        private readonly object LinkTimeInfoLockObj = new object();
        private readonly object LinkDataLockObj = new object();
        private readonly object FanucOperationDataLockObj = new object();
        private readonly object HighSampleInfoLockObj = new object();
        /// <summary>
        /// Idempotent: an existing path keeps its data.
        /// </summary>
        public void AddPath(int index) {
            if (this._PathItems.ContainsKey(index)) {
                return;
            }
            this._PathItems.Add(index, new SortedDictionary<DateTime, List<Operation>>());
        }

        /// <summary>
        /// Rewrites every day list of every path in place, adding power-off entries for time the
        /// records do not cover.
        /// </summary>
        public void AddPcPowerOff(MachineInfoKey info) {
            foreach (int i in _PathItems.Keys.ToList()) {
                foreach (var (date, ops) in _PathItems[i]) {
                    AddPcPowerOff(ops, date, info);
                }
            }
        }

        /// <summary>
        /// Walks the day's operations in order, tracking where the last one ended as an offset from
        /// midnight. Any gap before the next BeginTime becomes a PowerOff operation cut up by
        /// SplitHour. Example: on a past day with runs 08:00-12:00 and 13:00-17:00, it adds
        /// power-off for 00:00-08:00, 12:00-13:00 and 17:00-24:00.
        /// </summary>
        public static void AddPcPowerOff(List<Operation> ops, DateTime date, MachineInfoKey info) {
            var noPowerOffData = new List<Operation>();
            var lastNoPowerOffSpanEnd = TimeSpan.Zero;
            foreach (var noPowerOffDatum in ops) {
                if (lastNoPowerOffSpanEnd < noPowerOffDatum.BeginTime) {
                    // CutBeginDateIsDefault marks generated fillers, so CopyProcessInfo skips
                    // them.
                    var add = new Operation(OperationType.PowerOff, date + lastNoPowerOffSpanEnd, noPowerOffDatum.BeginDate) {
                        CutBeginDateIsDefault = true
                    }.SplitHour();
                    CopyMcInfo(add, info);
                    noPowerOffData.AddRange(add);
                }

                noPowerOffData.Add(noPowerOffDatum);
                lastNoPowerOffSpanEnd = noPowerOffDatum.EndDate - date;
            }

            // The tail gap runs to midnight for past days, but only up to the current time for
            // today, so not-yet-elapsed time is not shown as power-off.
            var endTime = TimeSpan.FromDays(1);
            if (date == DateTime.Now.Date) {
                endTime = DateTime.Now.TimeOfDay;
            }

            if (lastNoPowerOffSpanEnd < endTime) {
                // Future days get no tail filler, although gaps between their recorded operations
                // are still filled.
                if (date <= DateTime.Now.Date) {
                    var add = new Operation(OperationType.PowerOff, date + lastNoPowerOffSpanEnd, date + endTime) {
                        CutBeginDateIsDefault = true
                    }.SplitHour();
                    CopyMcInfo(add, info);
                    noPowerOffData.AddRange(add);
                }
            }

            // Replaces the contents rather than the list object, because the caller's dictionary
            // holds this same list.
            ops.Clear();
            ops.AddRange(noPowerOffData);
        }

        /// <summary>
        /// PathCount ends as 2 only when path 1 has at least one non-empty day list, otherwise 1.
        /// Paths above 1 are never counted.
        /// </summary>
        private void CheckPathCount() {
            PathCount = 2;
            if (!_PathItems.ContainsKey(1)) {
                PathCount = 1;
                return;
            }

            if (_PathItems[1].Count <= 0) {
                PathCount = 1;
                return;
            }

            if (_PathItems[1].All(x => x.Value == null || !(x.Value.Count > 0))) {
                PathCount = 1;
            }
        }

        /// <summary>
        /// The new per-day lists are separate from the source's, but they hold the same Operation
        /// and process info objects, so editing one operation affects both instances.
        /// </summary>
        public void CopyFrom(Operations opes) {
            ProcessInfos.Clear();
            foreach (var info in opes.ProcessInfos) {
                ProcessInfos.Add(info);
            }

            _PathItems.Clear();
            foreach (int path in opes.PathItems.Keys.ToList()) {
                _PathItems.Add(path, new SortedDictionary<DateTime, List<Operation>>());
                foreach (var date in opes.PathItems[path].Keys.ToList()) {
                    _PathItems[path].Add(date, new List<Operation>(opes.PathItems[path][date]));
                }
            }

            PathCount = opes.PathCount;
        }

        /// <summary>
        /// Only operations with a real main program and no parts code, name or material are
        /// touched. They are looked up in the path 0 program infos whatever path they belong to.
        /// When the program is absent there, the three fields are set to empty strings.
        /// </summary>
        public void CopyPrgInfo(McPrgInfos infos) {
            foreach (int path in PathItems.Keys.ToList()) {
                foreach (var list in PathItems[path].Values) {
                    foreach (var ope in list) {
                        if (ope.MainPrgName.Equals(McPrgCode.InvalidPrgName)) {
                            continue;
                        }

                        if (ope.PartsCode.IsNullOrEmpty() && ope.PartsName.IsNullOrEmpty() && ope.Material.IsNullOrEmpty()) {
                            if (infos.GetPathInfos(0).ContainsPg(ope.MainPrgName).Not()) {
                                ope.PartsCode = "";
                                ope.PartsName = "";
                                ope.Material = "";
                            }
                            else {
                                var info = infos.GetPathInfos(0)[ope.MainPrgName];
                                ope.PartsCode = info.PartCode;
                                ope.PartsName = info.PartName;
                                ope.Material = info.Material;
                            }
                        }
                    }
                }
            }
        }

        public void CopyPrgInfoForProcessInfo(McPrgInfos infos) {
            ProcessInfos.ForEach(x => x.CopyProcessInfo(infos));
        }

        /// <summary>
        /// Finds the day by calendar date. When no day matches, key becomes default and no items
        /// are found, so the result is null. Otherwise the operation covering the time is found by
        /// binary search within that day.
        /// </summary>
        public Operation GetOperation(DateTime date, int pathIndex) {
            var key = PathItems[pathIndex].Keys.FirstOrDefault(x => x.Date == date.Date);
            var items = PathItems[pathIndex].ValueOrDefault(key);
            if (items.IsNullOrEmpty()) {
                return null;
            }

            return items.FindByBinarySearch(date);
        }

        /// <summary>
        /// Expects dates in ascending order within each day. The scan resumes from the last
        /// examined index instead of restarting, and restarts at 0 when the day changes. A date
        /// whose day has no stored records is skipped rather than reported, so the result can be
        /// shorter than the input.
        /// </summary>
        public List<OperationType> GetOperationTypes(IList<DateTime> dates, int pathIndex) {
            var previousDay = default(DateTime);
            const int startCheckFlag = 0;
            var startIndex = 0;
            var opeTypes = new List<OperationType>();
            foreach (var date in dates) {
                var key = PathItems[pathIndex].Keys.FirstOrDefault(x => x.Date == date.Date);
                // The default DateTime signals that FirstOrDefault found no day for this date.
                if (key == default(DateTime)) {
                    continue;
                }

                if (previousDay != date.Date) {
                    startIndex = startCheckFlag;
                }

                var items = PathItems[pathIndex][key];
                var type = OperationType.Nodata;
                for (var i = startIndex; i < items.Count; i++) {
                    var item = items[i];
                    // Saved before the range test, so the next date of the same day starts at the
                    // item that matched, or at the last item when none matched.
                    startIndex = i;
                    if ((item.BeginDate > date) || (item.EndDate < date)) {
                        continue; //// このアイテムの日付範囲に入っていない
                    }

                    //// 入っていた場合
                    type = item.Type;
                    break;
                }

                opeTypes.Add(type);
                previousDay = date.Date;
            }

            return opeTypes;
        }

        /// <summary>
        /// Collects clones of the operations whose CutBeginDate equals the given one to the second,
        /// then merges touching pieces with Join. The day before is included because a cut that
        /// began late may have been recorded under the earlier day.
        /// </summary>
        public List<Operation> GetPart(DateTime cutBeginDate, int pathNo) {
            var dates = new List<DateTime>();
            foreach (var key in _PathItems[pathNo].Keys.ToList()) {
                if (key < cutBeginDate.Date.AddDays(-1)) {
                    continue;
                }

                dates.Add(key);
            }

            var ops = new List<Operation>();
            foreach (var date in dates) {
                if (_PathItems[pathNo].ContainsKey(date).Not()) {
                    continue;
                }

                foreach (var ope in _PathItems[pathNo][date]) {
                    // Ends the scan of this day at the first operation whose cut began later than
                    // the wanted one. Later days are still scanned.
                    if (ope.CutBeginDate.IsDefault().Not() && (ope.CutBeginDate.WithoutMsec() > cutBeginDate.WithoutMsec())) {
                        break;
                    }

                    if (ope.CutBeginDate.WithoutMsec() == cutBeginDate.WithoutMsec()) {
                        ops.Add(ope.Clone());
                    }
                }
            }

            return Join(ops);
        }

        public static List<int> GetPathIndexes(List<Operations> opes) {
            // Returns 0 to the largest PathCount minus 1. With an empty list, Max throws
            // InvalidOperationException.
            return Enumerable.Range(0, opes.Select(x => x.PathCount).Max()).ToList();
        }

        public ReadOnlyDictionary<DateTime, List<Operation>> this[int pathIndex] => GetPathItems(pathIndex);

        /// <summary>
        /// An unknown path index falls back to whichever path the dictionary enumerates first,
        /// instead of failing.
        /// </summary>
        public ReadOnlyDictionary<DateTime, List<Operation>> GetPathItems(int pathIndex) {
            if (this._PathItems.ContainsKey(pathIndex).Not()) {
                return this._PathItems.FirstOrDefault().Value.AsReadOnly();
            }

            return this._PathItems[pathIndex].AsReadOnly();
        }

        /// <summary>
        /// A pause counts when its begin or its end lies between start and end. Each pause comment
        /// is split into parts, each part is turned into a reason, and duplicates are dropped at
        /// the end.
        /// </summary>
        public List<PauseReasons> GetPauseReasons(DateTime start, DateTime end, int pathIndex) {
            var reasons = new List<PauseReasons>();
            foreach (var date in PathItems[pathIndex].Keys.ToList()) {
                var comments = PathItems[pathIndex][date]
                    .Where(x => x.Type.Equals(OperationType.Pause) && (x.BeginDate.IsBetween(start, end) || x.EndDate.IsBetween(start, end)))
                    .Select(x => x.PauseComment)
                    .ToList()
                    .Select(McPrgFuncs.CommentToPauseComment)
                    .ToList()
                    ;
                foreach (var comment in comments) {
                    reasons.AddRange(comment.Select(PauseReasonsMixin.FromComment));
                }
            }

            return reasons.RemoveOverlap();
        }

        /// <summary>
        /// Without de-duplication it returns clones. With it, it keeps the first info for each
        /// ToStrForComp string and sorts by that string ordinally. The kept entries are the stored
        /// objects, not clones.
        /// </summary>
        public List<OneDayProcessInfo> GetProcessInfos(bool doRemoveOverlap = false) {
            if (doRemoveOverlap.Not()) {
                return this.ProcessInfos.Select(x => x.Clone()).ToList();
            }

            var ret = new List<OneDayProcessInfo>();
            foreach (var info in this.ProcessInfos.Where(info => ret.All(x => x.ToStrForComp() != info.ToStrForComp()))) {
                ret.Add(info);
            }

            ret.Sort((x, y) => string.Compare(x.ToStrForComp(), y.ToStrForComp(), StringComparison.Ordinal));

            return ret;
        }

        /// <summary>
        /// For each operation that runs a real program it uses ProcessStr, falling back to
        /// MainPrgName when that is empty. Duplicates are removed as days are added.
        /// </summary>
        public List<string> GetProcessNames() {
            var ret = new List<string>();
            foreach (var path in PathItems.Keys.ToList()) {
                foreach (var date in PathItems[path].Keys.ToList()) {
                    var ops = PathItems[path][date]
                        .Where(x => x.Type.IsPrgExec() && x.MainPrgName.Equals(McPrgCode.InvalidPrgName).Not())
                        .Select(x => x)
                        .ToList()
                        ;
                    ret.AddRange(ops.Select(x => x.ProcessStr.IsNullOrEmpty() ? x.MainPrgName : x.ProcessStr));
                    ret = ret.RemoveOverlap();
                }
            }
            return ret;
        }

        /// <summary>
        /// Produces a new instance with the same paths and days, where selected operation types are
        /// renamed to type and program and tool details are cleared, so runs of one type merge.
        /// Days are processed in parallel.
        /// </summary>
        public Operations GetSimple(OperationType type, List<OperationType> opeList = null) {
            return MethodInfoLiteMixIn.Method(this).Log(new { type, opeList = opeList.JoinStr(",") }.GetDump(), () => {
                var ret = new Operations();
                ret.PathCount = this.PathCount;
                foreach (int path in this._PathItems.Keys.ToList()) {
                    ret.AddPath(path);
                }

                this._PathItems.Keys
                    .SelectMany(pathNo => this._PathItems[pathNo]
                        .ToList(x => new ValueTuple<int, DateTime, List<Operation>>(pathNo, x.Key, x.Value)))
                    .AsParallel().ForAll(x => {
                        var simpleItems = this.GetSimple(x.Item3, opeList, type);
                        // SortedDictionary is not thread-safe, so writes into one path's day map
                        // are serialized on that map.
                        lock (ret._PathItems[x.Item1]) {
                            ret._PathItems[x.Item1][x.Item2] = simpleItems;
                        }
                    });
                return ret;
            });
        }

        /// <summary>
        /// With no opeList, every program-execution type is replaced by type. Otherwise only the
        /// listed types are replaced. PrgName and ToolNo are reset on all items so Join can merge
        /// neighbours. MainPrgName is kept and still separates runs of different main programs.
        /// </summary>
        private List<Operation> GetSimple(IList<Operation> items, List<OperationType> opeList, OperationType type) {
            if (opeList.IsNullOrEmpty()) {
                opeList = new List<OperationType>();
            }

            var ret = new List<Operation>();
            for (var i = 0; i < items.Count; i++) {
                var ope = items[i].Clone();
                if (opeList.IsNullOrEmpty() && ope.Type.IsPrgExec()
                    || opeList.IsNullOrEmpty().Not() && opeList.Contains(ope.Type)) {
                    ope.Type = type;
                }

                ope.PrgName = McPrgCode.InvalidPrgName;
                ope.ToolNo = Tool.InvalidNo;
                ret.Add(ope);
            }

            return Join(ret);
        }

        /// <summary>
        /// Returns nothing for an unknown path. It concatenates the spans of every day whose date
        /// lies in the given range, ignoring the time part of beginDt and endDt.
        /// </summary>
        public List<OperationSpan> GetSpans(int pathIndex, bool enabledMinute, DateTime beginDt, DateTime endDt) {
            if (this._PathItems.ContainsKey(pathIndex).Not()) {
                return new List<OperationSpan>();
            }

            var allData = this._PathItems[pathIndex];
            var ret = new List<OperationSpan>();
            foreach (var (date, ops) in allData) {
                if (date.Date.IsBetween(beginDt.Date, endDt.Date).Not()) {
                    continue;
                }

                ret.AddRange(ops.SelectMany(x => x.ToSpanList(enabledMinute)).ToList());
            }

            return ret;
        }

        public List<OperationType> GetToolSpanTypes(ToolSpan span, int interval, int pathIndex) {
            // Samples the span at the given interval and looks up the operation type at each
            // sample. A time with no stored operation yields Nodata.
            return span.GetDates(interval).Select(x => GetOperation(x, pathIndex)?.Type ?? OperationType.Nodata).ToList();
        }

        /// <summary>
        /// Two operations merge only when they have the same type and the first ends where the
        /// second begins, and their CutBeginDate values agree, both within 0.1 s.
        /// Non-transfer-robot types must also share main program, program and tool number.
        /// </summary>
        private static bool IsJoin(Operation lastItem, Operation nowItem) {
            if (lastItem.Type != nowItem.Type) {
                return false;
            }

            if ((lastItem.EndDate - nowItem.BeginDate).TotalSeconds.Abs() > 0.1) {
                return false;
            }

            if ((lastItem.CutBeginDate - nowItem.CutBeginDate).TotalSeconds.Abs() > 0.1) {
                return false;
            }

            // The types are already equal here, so either both are transfer-robot types or neither
            // is.
            if (OperationTypeMixIn.IsTransferRobotType(lastItem.Type).Not()
                && OperationTypeMixIn.IsTransferRobotType(nowItem.Type).Not()) {
                if (lastItem.MainPrgName != nowItem.MainPrgName) {
                    return false;
                }

                if (lastItem.PrgName != nowItem.PrgName) {
                    return false;
                }

                if (lastItem.ToolNo != nowItem.ToolNo) {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Works on clones, so the input operations are never changed. The first pass marks each
        /// item that can extend the one before it, comparing against the unmerged previous item.
        /// The second pass extends the last kept item's EndDate over each marked one. Example:
        /// touching items A and B of the same program become one item from A's begin to B's end.
        /// </summary>
        public static List<Operation> Join(IEnumerable<Operation> items) {
            var opeList = items.ToList();
            var checkItems = new List<ValueTuple<bool, Operation>>();
            for (var i = 0; i < opeList.Count; i++) {
                var ope = opeList[i].Clone();
                var result = i > 0;
                if (result) {
                    result = IsJoin(opeList[i - 1], ope);
                }

                checkItems.Add(new ValueTuple<bool, Operation>(result, ope));
            }

            var ret = new List<Operation>();
            var allSimpleStr = new List<string>();
            for (var i = 0; i < checkItems.Count; i++) {
                var checkItem = checkItems[i];
                if (checkItem.Item1) {
                    var last = ret.Last();
                    last.EndDate = checkItem.Item2.EndDate;
                    allSimpleStr = AddSimpleStr(allSimpleStr, checkItem.Item2);
                    // SimpleLabel becomes the distinct non-empty simple and detail labels of the
                    // whole merged run, joined by CRLF. Example: A (simple x, detail d1) plus B
                    // (simple x, detail d2) gives x, d1, d2 on three lines.
                    last.SimpleLabel = CreateSimpleLabel(allSimpleStr);

                    if (last.Type.IsPrgExec()) {
                        last.CopyProcessInfoWhenExist(checkItem.Item2);
                    }
                }
                else {
                    ret.Add(checkItem.Item2);
                    // A new run starts here, so labels from the previous run must not carry over.
                    allSimpleStr = new List<string>();
                    allSimpleStr = AddSimpleStr(allSimpleStr, checkItem.Item2);
                }
            }

            return ret;
        }

        private static List<string> AddSimpleStr(List<string> strs, Operation ope) {
            strs.Add(ope.SimpleLabel);
            strs.Add(ope.DetailLabel);
            return strs;
        }

        private static string CreateSimpleLabel(List<string> strs) {
            if (strs.Count <= 0) {
                return "";
            }

            return strs.Where(x => x.IsNullOrEmpty().Not()).Distinct().JoinStr("\r\n");
        }

        /// <summary>
        /// Lists every calendar day from beginDate to endDate inclusive. The do-while reads at
        /// least the begin day even when endDate is earlier.
        /// </summary>
        public void Read(MachineInfoKey mcInfo, DateTime beginDate, DateTime endDate) {
            var dates = new List<DateTime>();
            do {
                dates.Add(beginDate.Date);
                beginDate = beginDate.Date.AddDays(1);
            } while (beginDate <= endDate.Date);

            ReadInner(mcInfo, dates);
        }

        public void Read(MachineInfoKey mcInfo, IList<DateTime> dates) {
            // Normalizes to distinct, ascending midnights. ReadInner relies on this, because the
            // last entry is taken as the configured end day.
            var sortedDates = dates.Select(x => x.Date).Distinct().OrderBy(x => x).ToList();

            ReadInner(mcInfo, sortedDates);
        }

        /// <summary>
        /// Resets all stored data and creates empty day maps for paths 0 to App.MaxPath - 1. It
        /// then fetches the files and reads them in two parallel passes, followed by the edge and
        /// gap fixes. An empty date list leaves these empty paths.
        /// </summary>
        private void ReadInner(MachineInfoKey mcInfo, IList<DateTime> dates) {
            this.ProcessInfos.Clear();
            this.ResetReadOpeFilesData();
            this._PathItems.Clear();

            this._PathItems.Initialize(Enumerable.Range(0, App.MaxPath), _ => new SortedDictionary<DateTime, List<Operation>>());
            if (dates.Count <= 0) {
                return;
            }

            // Throws when the cache cannot refresh the files, before anything is read.
            GetOpeFileFromServer(mcInfo, dates);

            MethodInfoLiteMixIn.Method(this).Log(new { mcInfo.McId, dates.Count }.GetDump(), () => {
                dates.AsParallel().ForAll(date => {
                    using (var file = new OperationFile(false)) {
                        this.ReadProcessInfos(mcInfo, new List<DateTime> {date}, file);
                    }
                });

                // Every process info must be read and grouped by end day before the second pass,
                // because ReadOpeFilesFromDate looks up ProcessInfoForComp for each day.
                this.ProcessInfos.Sort((x, y) => string.Compare(x.ToStrForComp(), y.ToStrForComp(), StringComparison.Ordinal));
                this.ProcessInfoForComp = CreateProcessInfoForComp();
                dates.AsParallel().ForAll(date => {
                    using (var file = new OperationFile(false)) {
                        this.ReadOpeFilesFromDate(mcInfo, new List<DateTime> {date}, file);
                    }
                });

                // Edge extension and power-off filling run after all days are in place, since both
                // inspect the first and last days of each path.
                CheckPathCount();
                CheckOperation(mcInfo, dates.Last());
                AddPcPowerOff(mcInfo);

                foreach (var info in ProcessInfos) {
                    info.McInfo.CopyFrom(mcInfo);
                }
            });
        }

        private Dictionary<DateTime, List<OneDayProcessInfo>> CreateProcessInfoForComp() {
            var dic = new Dictionary<DateTime, List<OneDayProcessInfo>>();
            foreach (var info in ProcessInfos) {
                if (!dic.ContainsKey(info.ProcessEndDt.Date)) {
                    dic[info.ProcessEndDt.Date] = new List<OneDayProcessInfo>();
                }

                dic[info.ProcessEndDt.Date].Add(info);
            }

            return dic;
        }

        private static void GetOpeFileFromServer(MachineInfoKey mcInfo, IList<DateTime> dates) {
            GetOpeFileFromServer(mcInfo.McId, dates);
        }

        /// <summary>
        /// Downloads or refreshes the operation file of each day into the local cache. Failure ends
        /// in App.ThrowException.
        /// </summary>
        public static void GetOpeFileFromServer(string mcId, IList<DateTime> dates) {
            var files = dates.Select(x => RemoteFiles.Operation(mcId, x)).ToList();
            if (App.Cache.RefreshFiles(files, false).Not()) {
                App.ThrowException();
            }
        }

        /// <summary>
        /// Replaces any earlier entry for this day instead of appending.
        /// </summary>
        private void ReadWorkerLinkData(string path, OperationFile file, DateTime date) {
            lock (this.LinkTimeInfoLockObj) {
                this.WorkerLinkageInfoList[date] = file.ReadAllWorkerLinkageInfo(path, date);
                this.WorkerLinkAreaInfo[date] = file.ReadAllWorkerLinkAreaInfo(path, date);
            }
        }

        private void ReadFanucOperationData(string path, OperationFile file, DateTime date) {
            this.FanucOperationInfoList[date] = file.ReadAllFanucOperationData(path, date);
        }

        /// <summary>
        /// Called from parallel per-day tasks, so the shared list is only appended to under its
        /// lock.
        /// </summary>
        private void ReadProcessInfos(MachineInfoKey mcInfo, List<DateTime> coreDates, OperationFile file) {
            foreach (var date in coreDates) {
                var remoteFilePath = RemoteFiles.Operation(mcInfo.McId, date);
                var infos = file.ReadAllProcess(FileCache.GetFullPath(remoteFilePath), date, mcInfo.McId);
                lock (this.ProcessInfosLockObj) {
                    ProcessInfos.AddRange(infos);
                }
            }
        }

        /// <summary>
        /// Empties the per-path day maps but keeps the path keys.
        /// </summary>
        private void ResetReadOpeFilesData() {
            PotentialList.Clear();
            StopLinkTimeInfos.Clear();
            PauseLinkTimeInfos.Clear();
            HighSamplingMeasInfos.Clear();
            WorkerLinkageInfoList.Clear();
            WorkerLinkAreaInfo.Clear();
            FanucOperationInfoList.Clear();

            foreach (int path in _PathItems.Keys.ToList()) {
                _PathItems[path].Clear();
            }
        }

        /// <summary>
        /// For each day it reads the potential, link-time, high-sampling and optional worker-link
        /// or Fanuc data, then each path's operations. It records the day in ReadErrDate if
        /// anything throws, and rethrows the error.
        /// </summary>
        private void ReadOpeFilesFromDate(MachineInfoKey mcInfo, List<DateTime> coreDates, OperationFile file) {
            var forErrDate = default(DateTime);
            ReadErrDate = forErrDate;
            try {
                foreach (var date in coreDates) {
                    forErrDate = date;
                    var remoteFilePath = RemoteFiles.Operation(mcInfo.McId, date);
                    var potential = file.ReadAllPotential(FileCache.GetFullPath(remoteFilePath), date);
                    lock (this.PotentialInfosLockObj) {
                        PotentialList.AddRange(potential);
                    }

                    var stop = file.ReadAllStopLinkTimeInfos(FileCache.GetFullPath(remoteFilePath), date);
                    var pause = file.ReadAllPauseLinkTimeInfos(FileCache.GetFullPath(remoteFilePath), date);
                    lock (this.LinkTimeInfoLockObj) {
                        StopLinkTimeInfos.AddRange(stop);
                        PauseLinkTimeInfos.AddRange(pause);
                    }

                    var highSamplingMeas = file.ReadAllHighSamplingMeasInfos(FileCache.GetFullPath(remoteFilePath), date);
                    lock (this.HighSamplingMeasInfos) {
                        HighSamplingMeasInfos.AddRange(highSamplingMeas);
                    }

                    if (this.ReadWorkerLinkDataEnabled) {
                        lock (this.LinkDataLockObj) {
                            this.ReadWorkerLinkData(FileCache.GetFullPath(remoteFilePath), file, date);
                        }
                    }

                    if (this.ReadFanucOperationDataEnabled) {
                        lock (this.FanucOperationDataLockObj) {
                            this.ReadFanucOperationData(FileCache.GetFullPath(remoteFilePath), file, date);
                        }
                    }

                    // Process infos ending on the next day are included because a process cut that
                    // begins on this day may finish after midnight.
                    var nowInfos = ProcessInfoForComp.ValueOrDefault(date.Date) ?? new List<OneDayProcessInfo>();
                    var nextDate = date.Date.AddDays(1);
                    var nextInfos = ProcessInfoForComp.ValueOrDefault(nextDate) ?? new List<OneDayProcessInfo>();
                    var infos = nowInfos.Concat(nextInfos).ToList();
                    for (int i = 0; i < App.MaxPath; i++) {
                        var data = file.Read(FileCache.GetFullPath(remoteFilePath), date, i, mcInfo.McId);
                        lock (this.ProcessInfosLockObj) {
                            // Attribute check, pause comments, machine info and process info are
                            // applied before the list is published into _PathItems.
                            data = DataAttributes.DataAttributeMng.CheckOperationAttribute(mcInfo, data);
                            AddPauseComment(data);
                            CopyMcInfo(data, mcInfo);
                            CopyProcessInfo(data, infos);
                        }

                        lock (this.PathItemsLockObj) {
                            // Dictionary.Add throws if this day is already stored for the path, so
                            // each day may be read only once per path.
                            this._PathItems[i].Add(date, data);
                        }
                    }
                }
            }
            catch (Exception ex) {
                ReadErrDate = forErrDate;
                throw;
            }
        }

        /// <summary>
        /// For each non-empty path it checks whether a program run crosses midnight at the first or
        /// last stored day. Any such neighbouring days are read in, then it recurses with
        /// startDateSkip set, so only the end keeps extending. It stops once the last day's final
        /// run no longer reaches midnight or its cut began after configEndDate's day.
        /// </summary>
        private void CheckOperation(MachineInfoKey mcInfo, DateTime configEndDate, bool startDateSkip = false) {
            var reDates = new List<DateTime>();

            for (int i = 0; i < App.MaxPath; i++) {
                var path = this._PathItems[i];
                if (path.IsNullOrEmpty()) {
                    continue;
                }

                var (sDate, sOpes) = path.FirstOrDefault();
                if (startDateSkip.Not()) {
                    reDates.AddRange(GetStartAddDates(sDate, sOpes));
                }

                var (eDate, eOpes) = path.LastOrDefault();
                reDates.AddRange(GetEndAddDates(eDate, eOpes, configEndDate));
            }

            if (reDates.Any().Not()) {
                return;
            }

            reDates = reDates.Distinct().ToList();
            var file = new OperationFile(false);
            try {
                GetOpeFileFromServer(mcInfo, reDates);
                // New process infos are appended to those already read and then resorted and
                // regrouped, before those days' operations are read.
                ReadProcessInfos(mcInfo, reDates, file);
                this.ProcessInfos.Sort((x, y) => string.Compare(x.ToStrForComp(), y.ToStrForComp(), StringComparison.Ordinal));
                this.ProcessInfoForComp = CreateProcessInfoForComp();
                ReadOpeFilesFromDate(mcInfo, reDates, file);
                CheckOperation(mcInfo, configEndDate, true);
            }
            finally {
                file?.Dispose();
            }
        }

        /// <summary>
        /// Returns the following day only when the last operation is a program run whose EndDate
        /// lies within 5 s of the end of eDate (23:59:59.999). Its CutBeginDate must also be no
        /// later than the end of configEndDate's day.
        /// </summary>
        private List<DateTime> GetEndAddDates(DateTime eDate, IList<Operation> opeList, DateTime configEndDate) {
            var ret = new List<DateTime>();
            if (opeList.IsNullOrEmpty()) {
                return new List<DateTime>();
            }

            var ope = opeList.Last();
            var configEndCheckDate = (configEndDate.Date.AddDays(1)).AddMilliseconds(-1);
            if (ope.CutBeginDate > configEndCheckDate) {
                return new List<DateTime>();
            }

            var checkDate = (eDate.Date.AddDays(1)).AddMilliseconds(-1);
            if (AddDateAvailable(ope, checkDate, ope.EndDate).Not()) {
                return new List<DateTime>();
            }

            ret.Add(eDate.AddDays(1));
            return ret;
        }

        /// <summary>
        /// Only program-execution types can continue across midnight. Any other type never triggers
        /// reading another day.
        /// </summary>
        private static bool AddDateAvailable(Operation ope, DateTime checkDate, DateTime checkOpeDate) {
            if (ope.Type.IsPrgExec()) {
                return Math.Abs((checkDate - checkOpeDate).TotalSeconds) <= 5;
            }
            return false;
        }

        /// <summary>
        /// When the first operation is a program run starting within 5 s of the first day's
        /// midnight, it adds every day from its cut-begin day up to the day before. Example: first
        /// day D and cut beginning on D-2 give D-2 and D-1.
        /// </summary>
        private List<DateTime> GetStartAddDates(DateTime fDate, IList<Operation> opeList) {
            var ret = new List<DateTime>();
            if (opeList.IsNullOrEmpty()) {
                return new List<DateTime>();
            }

            var ope = opeList.FirstOrDefault();
            if (AddDateAvailable(ope, fDate.Date, ope.BeginDate).Not()) {
                return new List<DateTime>();
            }

            var add = ope.CutBeginDate.Date;
            while (add < fDate) {
                if (add.Date == fDate) {
                    continue;
                }

                ret.Add(add);
                add = add.AddDays(1);
            }

            return ret;
        }

        /// <summary>
        /// Only operations lacking process name and all part fields are filled. They take the first
        /// info whose program equals the main program and whose process ends after the cut began.
        /// Generated power-off entries are skipped.
        /// </summary>
        private void CopyProcessInfo(List<Operation> ops, List<OneDayProcessInfo> processInfos) {
            foreach (var op in ops) {
                if (op.CutBeginDateIsDefault) {
                    continue;
                }

                if (op.ProcessName.IsNullOrEmpty()  
                    && op.PartsCode.IsNullOrEmpty() 
                    && op.PartsName.IsNullOrEmpty() 
                    && op.Material.IsNullOrEmpty()) {
                    var info = processInfos.FirstOrDefault(x => (op.CutBeginDate < x.ProcessEndDt) && (x.PrgName == op.MainPrgName));
                    if (info != null) {
                        op.ProcessName = info.ProcessName;
                        op.PartsCode = info.PartsNum;
                        op.PartsName = info.PartsName;
                        op.Material = info.Material;
                    }
                }
            }
        }

        private static void CopyMcInfo(IEnumerable<Operation> opes, MachineInfoKey info) {
            foreach (var ope in opes) {
                ope.McInfo.CopyFrom(info);
            }
        }

        /// <summary>
        /// Suggested comments are gathered in dic first and written afterwards, so a comment given
        /// to one short pause is not picked up by the next pause in the same pass.
        /// </summary>
        private void AddPauseComment(List<Operation> opes) {
            var dic = new Dictionary<int, string>();
            for (int i = 0; i < opes.Count; i++) {
                //// コメントの無い1秒未満の一時停止には、前後のコメントを付けておく
                if ((opes[i].Type == OperationType.Pause)
                    && (opes[i].PauseComment.IsNullOrEmpty())
                    && ((opes[i]).Span() < TimeSpan.FromSeconds(1))) {
                    var fromBefore = McPrgFuncs.CommentToPauseComment(i > 0 ? opes[i - 1].PauseComment : "");
                    fromBefore.AddRange(McPrgFuncs.CommentToPauseComment(i < opes.Count - 1 ? opes[i + 1].PauseComment : ""));
                    fromBefore = fromBefore.Distinct().ToList();
                    if (fromBefore.Count > 0) {
                        // Example: a neighbour comment giving A before and B after yields the
                        // comment (A+B).
                        dic[i] = fromBefore.Count > 0 ? "(" + fromBefore.JoinStr("+") + ")" : "";
                    }
                }
            }

            foreach (var key in dic.Keys.ToList()) {
                opes[key].PauseComment = dic[key];
            }
        }

        /// <summary>
        /// Removes from every path each day outside the range. PathItems exposes the same inner
        /// maps, so the removal changes the stored data. Keys are copied first so the maps can be
        /// changed while looping.
        /// </summary>
        public void ResizeOperation(DateTime beginDate, DateTime endDateTime) {
            foreach (int path in _PathItems.Keys.ToList()) {
                foreach (var date in _PathItems[path].Keys.ToList()) {
                    if (date.IsBetween(beginDate, endDateTime)) {
                        continue;
                    }

                    PathItems[path].Remove(date);
                }
            }
        }

        /// <summary>
        /// Sums durations per type for operations whose midpoint lies in the range. An operation
        /// crossing the range boundary counts either in full or not at all.
        /// </summary>
        public Dictionary<OperationType, TimeSpan> GetOperationTimes(int pathIndex, IDateTimeRange dateTimeRange) {
            var ret = new Dictionary<OperationType, TimeSpan>();
            foreach (var op in PathItems[pathIndex].Values.Flat()) {
                if (dateTimeRange.ContainsDate(op.CenterDate()).Not()) {
                    continue;
                }

                if (ret.ContainsKey(op.Type).Not()) {
                    ret.Add(op.Type, 0.Sec());
                }

                ret[op.Type] += op.Span();
            }

            return ret;
        }

        /// <summary>
        /// Collects the distinct valid tool numbers of program-execution operations with a real
        /// main program, across all paths and days.
        /// </summary>
        public List<int> GetToolNos() {
            var ret = new List<int>();
            foreach (var path in PathItems.Keys.ToList()) {
                foreach (var date in PathItems[path].Keys.ToList()) {
                    var ops = PathItems[path][date]
                        .Where(x => x.Type.IsPrgExec() && x.MainPrgName.Equals(McPrgCode.InvalidPrgName).Not())
                        .Select(x => x)
                        .ToList()
                        ;
                    ret.AddRange(ops.Select(x => x.ToolNo).Where(x => x.Equals(Tool.InvalidNo).Not()));
                    ret = ret.RemoveOverlap();
                }
            }
            return ret;
        }
    }
}
