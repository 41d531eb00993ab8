/*
 * Loads and holds operation, worker linkage, FANUC operation and alarm data for each machine and
 * the date range in a ShowWorkerLinkDataCondition, then hands itself to a DataViewerForm. ShowForm
 * runs ReadOpes, which fills per-machine dictionaries keyed by McId and reorders them to the
 * condition's machine order. When no machine has valid linkage or FANUC data, a message box is
 * shown instead of the form. CreateDailyWorkerRateData builds per-day present and absent hours
 * from the linkage dictionary that ReadOpes filled.
 */
using Ralvero.Common.Data;
using Ralvero.Common.UI;
using Ralvero.VALVARIO.KMLib;
using Ralvero.VALVARIO.KMLib.FanucOpeHistoryFuncs;
using Ralvero.VALVARIO.KMLib.Mc;
using Ralvero.VALVARIO.KMLib.Operation;
using Ralvero.VALVARIO.KMLib.WorkerDataLinkages;
using Ralvero.VALVARIO.ViewerPluginBase;
using Ralvero.VALVARIO.ViewerPluginBase.FuncArgses;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Ralvero.VALVARIO.WorkerLinkagePlugin
{
    public class WorkerLinkDataSeq
    {
        public WorkerLinkDataSeq(ShowWorkerLinkDataCondition condition)
        {
            DataCondition = condition;
        }
        public Dictionary<string, Operations> OperationList { get; set; } = new Dictionary<string, Operations>();
        public Dictionary<string, Operations> SimpleOpesDic { get; set; } = new Dictionary<string, Operations>();
        public ShowWorkerLinkDataCondition DataCondition { get; set; }

        public List<DateTime> DisplayDateList
        {
            get
            {
                // Dates come from the first machine's FirstPath keys only, filtered to the
                // condition's range; with no machines loaded the result is an empty list.
                return OperationList.FirstOrDefault().Value?.FirstPath.Keys.ToList().Where(x => x.IsBetween(DataCondition.StartDate, DataCondition.EndDate)).ToList() ?? new List<DateTime>();
            }
        }
        internal Dictionary<String, WorkerLinkageInfoPair> WorkerLinkageInfoList { get; set; } = new Dictionary<string, WorkerLinkageInfoPair>();
        internal Dictionary<string, FanucInfosPair> FanucOpeInfoList { get; set; } = new Dictionary<string, FanucInfosPair>();
        internal Dictionary<DateTime, WorkerRateData> WorkerRateData { get; set; } = new Dictionary<DateTime, WorkerRateData>();
        public Dictionary<string, McAlarms> Alarms { get; set; } = new Dictionary<string, McAlarms>();
        public Dictionary<string, bool> FanucOpeInfoValid { get; set; } = new Dictionary<string, bool>();

        public void ShowForm()
        {
            ReadOpes();
            // The form opens if either kind of data is valid for any machine; the message shows
            // the range in YYMMDD form.
            if (HasLinkData.Not() && HasFanucOpeData.Not())
            {
                MsgBox.Show(
                    string.Format(ResStr(1), DataCondition.StartDate.ToYYMMDD(), DataCondition.EndDate.ToYYMMDD()),
                    ResStr(2));
                return;
            }
            var frm = new DataViewerForm();
            frm.Seq = this;
            Program.Viewer.AddChildForm(frm);

        }
        internal static bool GetEnable(Operations ops, DateTime date)
        {
            try
            {
                // Missing dates yield defaults from ValueOrDefault, and WorkerLinkageInfos decides
                // validity from them.
                var res = ops.WorkerLinkageInfoList.ValueOrDefault(date);
                var resArea = ops.WorkerLinkAreaInfo.ValueOrDefault(date);
                var infos = new WorkerLinkageInfos(res, resArea, date);
                // A null or empty FANUC list for the date makes this false.
                var fanInfos = ops.FanucOperationInfoList.ValueOrDefault(date)?.Count > 0;

                return infos.ValidData() || fanInfos;
            }
            catch (Exception ex)
            {
                Program.SetErr(ex);
                return false;
            }
        }

        bool HasLinkData
        {
            get
            {
                return WorkerLinkageInfoList.Any(x => x.Value.ContainsValidData());
            }
        }
        bool HasFanucOpeData
        {
            get
            {
                return FanucOpeInfoList.Any(x => x.Value.ContainsValidData());
            }
        }
        /// <summary>
        /// Each machine's dictionaries are reassigned under its McId, so a machine listed twice
        /// keeps only its last read.
        /// </summary>
        void ReadOpes()
        {
            OperationList = new Dictionary<string, Operations>();
            WorkerLinkageInfoList = new Dictionary<string, WorkerLinkageInfoPair>();
            Alarms = new Dictionary<string, McAlarms>();

            foreach (MachineInfo mcInfo in DataCondition.SearchMcs)
            {
                Operations ops = new Operations();
                ops.ReadWorkerLinkDataEnabled = true;
                ops.ReadFanucOperationDataEnabled = true;

                var startDate = DataCondition.StartDate.Date;

                var unitId = mcInfo.McId;

                ops.Read(mcInfo, startDate, DataCondition.EndDate.Date);
                OperationList[unitId] = ops;
                WorkerLinkageInfoList[unitId] = new WorkerLinkageInfoPair(ops.WorkerLinkageInfoList, ops.WorkerLinkAreaInfo);
                SimpleOpesDic[unitId] = ops.GetSimple(mcInfo.MajorType.RealWorkOperationType(), null);
                McAlarms alarms = new McAlarms();
                // The end passed here is one day past EndDate, while ops.Read receives EndDate
                // itself.
                alarms.Read(unitId, startDate, DataCondition.EndDate.Date.AddDays(1));
                Alarms[unitId] = alarms;

                FanucOpeInfoList[unitId] = new FanucInfosPair(ops.FanucOperationInfoList);

                FanucOpeInfoValid[unitId] = FanucOpeInfoList[unitId].ContainsValidData();
            }
            // Reordering puts every dictionary in the order of DataCondition.SearchMcs.
            Sort();
        }

        public void CreateDailyWorkerRateData()
        {
            // Each display date starts with empty rate data and an empty interval list before any
            // machine is merged in.
            var dates = DisplayDateList;
            WorkerRateData.Clear();
            WorkerRateData.Initialize(dates, x => new WorkerRateData());
            var linkInfoList = new Dictionary<DateTime, List<LinkageInfo>>();
            linkInfoList.Initialize(dates, x => new List<LinkageInfo>());
            foreach (var (unitId, infoListPair) in WorkerLinkageInfoList)
            {
                // Keys is copied with ToList so the loop walks a fixed set of dates while entries
                // are reassigned.
                foreach (var date in linkInfoList.Keys.ToList())
                {
                    var workerList = infoListPair.ValueOrDefault(date)?.WorkerLinkageInfoList;
                    if (workerList != null)
                    {
                        // Intervals from every machine for the same date are merged into one list.
                        linkInfoList[date] = CreateLinkageList(workerList, linkInfoList[date]);
                    }
                    else
                    {
                        // A date without linkage data for this machine is only logged and adds
                        // nothing.
                        Program.AddLog($"{Current.MethodName} data is default McId={unitId} Date={date.ToYYYYMMDD_HHMMSS()}");
                    }
                }
            }
            foreach (var date in linkInfoList.Keys.ToList())
            {
                // For example, intervals 08:00–12:00 and 13:00–17:30 sum to 8.5 hours, giving
                // NonExistHour 15.5.
                var existHour = linkInfoList[date].Sum(x => (x.EndDate - x.StartDate).TotalHours);
                WorkerRateData[date].ExistHour = existHour;
                WorkerRateData[date].NonExistHour = 24 - existHour;
            }
        }
        private List<LinkageInfo> CreateLinkageList(SortedDictionary<WorkerLinkageAreaIdType, List<LinkageInfo>> infos, List<LinkageInfo> baseList)
        {
            // result is the same list as baseList, so aggregation fills it in place before
            // ValidateLinkageList returns the list kept.
            var result = baseList;
            foreach (var (_, info) in infos)
            {
                LinkageInfo.AggregateLinkageInfos(info, result);
            }
            result = LinkageInfo.ValidateLinkageList(result);
            return result;
        }
        static string ResStr(int no)
        {
            return ViewerPlugin.ResStr.Get("DataSeq", no);
        }

        public void Sort()
        {
            Sort(OperationList);
            Sort(SimpleOpesDic);
            Sort(WorkerLinkageInfoList);
            Sort(Alarms);
        }
        void Sort<T>(Dictionary<string, T> items)
        {
            var lst = KeyValueList.New(items);
            lst.Sort((xItem, yItem) =>
            {
                // Each key's rank is its position in SearchMcs; a key not found gets -1 and sorts
                // first.
                var xIdx = DataCondition.SearchMcs.Select(x => x.McId).ToList().IndexOf(xItem.Key);
                var yIdx = DataCondition.SearchMcs.Select(x => x.McId).ToList().IndexOf(yItem.Key);
                return xIdx.CompareTo(yIdx);
            });
            // The dictionary is emptied and refilled from the sorted list, so its entries are
            // re-added in that order.
            items.Clear();
            items.AddRange(lst);

        }
    }
}
