/*
 * Holds the state behind a welder abnormal-detection andon dashboard and turns service data into
 * graph data. RefreshMcs loads the arc-welder machines and RefreshDetConfig loads the enabled
 * detection configs and the expectation list. SearchData then fetches detection records for each
 * id in Config.McIds between the configured dates. CalcDashboardGraphData and CalcMcListGraphData
 * turn those records into per-day warning types and plotted points. ShowForm pairs a new instance
 * with the andon form and writes its Config back to the plugin when the form closes, while
 * CanAutoUpdate decides when a timed re-search may run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Ralvero.Common;
using Ralvero.Common.Data;
using Ralvero.Common.UI;
using Ralvero.VALVARIO.KMLib;
using Ralvero.VALVARIO.KMLib.Enums;
using Ralvero.VALVARIO.ViewerPluginBase;
using Ralvero.VALVARIO.WelderAbnormalAndonPlugin.Forms;
using GalleVio;
using GalleVio.AzureDb;
using GalleVio.Enums;
using GalleVio.ServiceArgses;
using GalleVio.SqlServerModel;
using static Ralvero.VALVARIO.KMLib.MachineInfoMixIn;

// ReSharper disable StringLiteralTypo
// ReSharper disable IdentifierTypo

namespace Ralvero.VALVARIO.WelderAbnormalAndonPlugin.Dashboards
{
    internal class AndonSeq
    {
        public DashboardConfig Config { get; set; } = new();

        /// <summary>
        /// Graph data for the machine in Config.CurrentMcId, one entry per abnormal-level trend
        /// type; CalcDashboardGraphData replaces the whole dictionary.
        /// </summary>
        public Dictionary<CutResultTrendType, DashboardGraphData> DashboardGraphData { get; private set; } =
            new();

        /// <summary>
        /// Per-machine warning data for one trend type, keyed by machine id; CalcMcListGraphData
        /// replaces the whole dictionary.
        /// </summary>
        public Dictionary<string, DashboardGraphData> McListGraphData { get; private set; } = new();

        /// <summary>
        /// Only machines whose MajorType equals targetMajorType; stays empty until RefreshMcs runs.
        /// </summary>
        private List<MachineInfo> AllMcList { get; set; } = new();

        /// <summary>
        /// Detection records per machine id, each list sorted by ProcessEndDate ascending.
        /// SearchData swaps in a complete new dictionary, so a failed search keeps the previous
        /// results.
        /// </summary>
        private Dictionary<string, List<WelderAbnormalDetData>> AbnormalDataList { get; set; } =
            new();

        /// <summary>
        /// Stays null until RefreshExpList runs, and CalcDashboardGraphData searches it, so
        /// RefreshDetConfig must run first.
        /// </summary>
        public List<WelderAbnormalDetExpInfo> AbnormalExpList { get; set; }

        /// <summary>
        /// Minimum hours between unforced config reloads. DetConfigRefreshDate starts at its
        /// default value, so the first call always reloads.
        /// </summary>
        public double DetConfigRefreshHourSpan = 1;

        public DateTime DetConfigRefreshDate { get; set; }

        /// <summary>
        /// Hours that must pass after DataSearchDate before CanAutoUpdate allows another search.
        /// </summary>
        public double DataAutoUpdateHourSpan = 1;

        internal DateTime DataSearchDate { get; set; }

        /// <summary>
        /// Holds only configs with AbnormalDetEnabled set, and stays null until RefreshDetConfig
        /// loads it.
        /// </summary>
        private List<WelderAbnormalPreDetConfig> AllDetConfigs { get; set; }

        public MachineInfo CurrentMcInfo { get; set; } = new();

        private readonly MachineMajorType targetMajorType =
            MachineMajorType.ArcWelder;

        /// <summary>
        /// Keeps the AllMcList machines whose ids appear in Config.McIds and sorts them with
        /// CompareMachineInfo, so the order of the ids does not matter. Ids missing from AllMcList
        /// are dropped, and a null or empty id list gives an empty result.
        /// </summary>
        public List<MachineInfo> GetSelectedMcInfos()
        {
            List<string> ids = Config.McIds;
            if (ids.IsNullOrEmpty())
            {
                return new List<MachineInfo>();
            }

            List<MachineInfo> list = AllMcList
                 .Where(x => ids.Contains(x.McId))
                 .ToList();
            list.Sort(MachineInfo.CompareMachineInfo);
            return list;
        }

        /// <summary>
        /// Maps the three trend types to resource strings 1 to 3; any other value throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public static string GetTrendValueName(
            CutResultTrendType type)
        {
            switch (type)
            {
                case CutResultTrendType.Length:
                    return ResStr(1);
                case CutResultTrendType.Current:
                    return ResStr(2);
                case CutResultTrendType.TipDressingCount:
                    return ResStr(3);
                default:
                    throw new ArgumentOutOfRangeException(
                        nameof(type),
                        type,
                        null);
            }
        }

        /// <summary>
        /// Does nothing when no machines are loaded. Otherwise it skips the reload while the last
        /// one is recent and no force is given. For example, with a span of 1 and a refresh 40
        /// minutes ago, 0.67 &lt;= 1 skips it. The timestamp is set only after both service calls
        /// return.
        /// </summary>
        public void RefreshDetConfig(bool forceRefreshDetConfig = false)
        {
            List<string> ids = AllMcList.Select(x => x.McId)
                 .ToList();
            if (ids.IsNullOrEmpty())
            {
                return;
            }

            if ((DateTime.Now - DetConfigRefreshDate).TotalHours <=
                DetConfigRefreshHourSpan && forceRefreshDetConfig.Not())
            {
                return;
            }

            // The expectation list is reloaded on the same schedule as the configs, since both are
            // needed by CalcDashboardGraphData.
            RefreshExpList();

            List<WelderAbnormalPreDetConfig> configs =
                Program.Viewer.Service.GetWelderAbnormalPreDetConfigs(
                    new GetWelderAbnormalPreDetConfigsArgs
                    {
                        McIds = ids
                    });

            AllDetConfigs = configs.Where(
                                        x =>
                                            x.AbnormalDetEnabled)
                                   .ToList();
            DetConfigRefreshDate = DateTime.Now;
        }

        public void RefreshExpList()
        {
            AbnormalExpList =
                Program.Viewer.Service.GetWelderAbnormalDetExpInfoList();
        }

        /// <summary>
        /// Replaces the machine list and then prunes the selection to ids that are still arc
        /// welders. For example, McIds {A, B} with B no longer listed becomes {A}.
        /// </summary>
        public void RefreshMcs()
        {
            List<MachineInfo> mcList =
                Program.Viewer.GetMachineInfosAndRefresh();

            AllMcList = mcList
                       .Where(
                            x => x.MajorType
                                  .Equals(targetMajorType))
                       .ToMachineInfos();

            if (Config.McIds.Any())
            {
                Config.McIds = Config.McIds
                                     .Where(
                                          x => AllMcList.Any(
                                              y =>
                                                  y.McId.Equals(
                                                      x)))
                                     .ToList();
            }
        }

        /// <summary>
        /// Makes one service call per selected machine. DoSearch stays true for the whole loop, so
        /// CanAutoUpdate refuses to start a second search. The finally block clears it even when a
        /// call throws, and in that case AbnormalDataList, CanGraphDraw and DataSearchDate keep
        /// their old values.
        /// </summary>
        public void SearchData()
        {
            DoSearch = true;
            try
            {
                var dict = new Dictionary<string, List<WelderAbnormalDetData>>();
                foreach (string mcId in Config.McIds)
                {
                    var args = new SearchWelderAbnormalDetDataArgs
                    {
                        McId = mcId,
                        StartDate = Config.StartDate,
                        EndDate = Config.EndDate
                    };
                    List<WelderAbnormalDetData> data =
                        Program.Viewer.Service
                               .SearchWelderAbnormalDetData(args);
                    // Sorting by end date gives every later pass records in time order.
                    data.Sort(
                        (x, y) => x.ProcessEndDate.CompareTo(
                            y.ProcessEndDate));
                    dict[mcId] = data;
                }

                AbnormalDataList = dict;
                CanGraphDraw = true;
                DataSearchDate = DateTime.Now;
            }
            finally
            {
                DoSearch = false;
            }
        }

        private bool DoSearch { get; set; }

        public bool CanGraphDraw { get; private set; }

        /// <summary>
        /// Offers the machines that have at least one enabled detection config, together with the
        /// current selection. An empty pick returns false and leaves Config.McIds unchanged.
        /// Exceptions are passed to Program.SetErr and also return false.
        /// </summary>
        public bool SelectMcs(Form owner)
        {
            try
            {
                List<MachineInfo> unselectableMcs =
                    AllMcList.Where(
                                 x => AllDetConfigs.Any(
                                     y =>
                                         y.McId.Equals(
                                             x.McId)))
                             .ToList();
                List<MachineInfo> _ = unselectableMcs.SelectItems(owner,
                    GetSelectedMcInfos());
                if (_.Count <= 0)
                {
                    return false;
                }

                Config.McIds = _.Select(x => x.McId)
                                .ToList();
                return true;
            }
            catch (Exception e)
            {
                Program.SetErr(e);
                return false;
            }
        }

        /// <summary>
        /// Requires at least one selected machine, and otherwise shows a message and returns false.
        /// It forces a config reload before editing and again after saving, so AllDetConfigs
        /// matches what the service stored.
        /// </summary>
        public bool ShowAndonConfigFrm(
            Form owner)
        {
            List<MachineInfo> mcs = GetSelectedMcInfos();
            if (mcs.Count <= 0)
            {
                MsgBox.Show(ResStr(4));
                return false;
            }

            Skin.Progress(ResStr(5), () => {
                RefreshDetConfig(true);
            });

            var frm = new AndonConfigForm();
            frm.McInfoList = mcs;
            List<WelderAbnormalPreDetConfig> selectedConfigs = AllDetConfigs
                 .Where(
                      x => mcs.Any(
                          y =>
                              y.McId.Equals(
                                  x.McId)))
                 .ToList();
            // The form edits copies, so cancelling leaves AllDetConfigs untouched.
            frm.ConfigList = selectedConfigs
                            .Select(
                                 x =>
                                 {
                                     var temp = new WelderAbnormalPreDetConfig();
                                     temp.CopyFrom(x);
                                     return temp;
                                 })
                            .ToList();

            if (frm.ShowDialogAndDispose(owner).IsNotOk())
            {
                return false;
            }

            // On OK these edited copies are sent to the service, and the cached configs are then
            // reloaded rather than patched.
            List<WelderAbnormalPreDetConfig> editedConfigs = frm.ConfigList;

            Skin.Progress(ResStr(6), () => {
                Program.Viewer.Service
                       .UpdateWelderAbnormalAndonConfigs(
                            editedConfigs);
                RefreshDetConfig(true);
            });

            return true;
        }

        /// <summary>
        /// Each call builds a separate instance whose Config starts as a copy of the plugin's
        /// dashboard config.
        /// </summary>
        public static void ShowForm()
        {
            var seq = new AndonSeq();
            var frm = new AndonForm();
            seq.Config.CopyFrom(ViewerPlugin.Config.DashboardConfig);
            frm.Seq = seq;
            // On close, the Config edited during the session is copied back into the plugin's
            // dashboard config.
            frm.Closed += seq.FrmOnClosed;
            Program.Viewer.AddChildForm(frm);
        }

        /// <summary>
        /// For each selected machine, collects the level of trendType for every record into buckets
        /// keyed by the record's end date. The buckets are pre-filled from Config.DateList, so days
        /// with no records still appear with empty lists. Each record's end date must be one of
        /// those keys, and SearchData must have run for the same machine ids.
        /// </summary>
        public void CalcMcListGraphData(CutResultTrendType trendType)
        {
            List<MachineInfo> mcList = GetSelectedMcInfos();
            var dict = new Dictionary<string, DashboardGraphData>();

            foreach (MachineInfo machine in mcList)
            {
                string mcId = machine.McId;
                var data = new DashboardGraphData();
                data.McInfo = machine;
                var frequency =
                    new Dictionary<DateTime, List<WelderAbnormalLvType>>();
                frequency.Initialize(Config.DateList, _ => new List<WelderAbnormalLvType>());
                foreach (WelderAbnormalDetData temp in
                    AbnormalDataList[mcId])
                {
                    frequency[temp.ProcessEndDate.Date]
                           .Add(temp.AbnormalLv[trendType]);
                }

                // First throws when the machine has no enabled config; SelectMcs only offers
                // machines that have one.
                WelderAbnormalPreDetConfig detConfig =
                    AllDetConfigs.First(x => x.McId.Equals(mcId));
                // Each day's levels become one warning entry whose x value is the day converted by
                // ToDblForTChart.
                foreach (var (day, abnormalLvs) in frequency)
                {
                    WelderAbnormalWarningType warningType =
                        WelderAbnormalWarningTypeMixin.CalcWarningType(trendType,
                            detConfig,
                            abnormalLvs);
                    data.WarningList.Add(
                        day.ToDblForTChart(),
                        warningType);
                }

                dict.Add(mcId, data);
            }

            McListGraphData = dict;
        }

        /// <summary>
        /// Builds graph data for Config.CurrentMcId for every trend type. Points are split by
        /// abnormal level and placed either in the newest-day set or the history set, and per-day
        /// level counts become warning types. CurrentMcInfo and DashboardGraphData are assigned
        /// only at the end.
        /// </summary>
        public void CalcDashboardGraphData()
        {
            var resultDict = new Dictionary<CutResultTrendType, DashboardGraphData>();
            resultDict.Initialize(WelderAbnormalDetData.AbnormalLvTypes,
                x => new DashboardGraphData
                {
                    GraphValueType = Config.GraphValueTypes[x]
                });

            List<WelderAbnormalDetData> source =
                AbnormalDataList[Config.CurrentMcId];
            // The newest day is the latest record end date, or Config.EndDate when there are no
            // records.
            DateTime maxDate = source.MaxOrDefault(x => x.ProcessEndDate,
                    Config.EndDate)
               .Date;

            var counterDict =
                new Dictionary<CutResultTrendType, Dictionary<DateTime,
                    List<WelderAbnormalLvType>>>();
            counterDict.Initialize(WelderAbnormalDetData.AbnormalLvTypes,
                _ =>
                {
                    var frequency = new Dictionary<DateTime, List<WelderAbnormalLvType>>();
                    frequency.Initialize(Config.DateList,
                        dt => new List<WelderAbnormalLvType>());
                    return frequency;
                });

            foreach (WelderAbnormalDetData temp in source)
            {
                // Records on the newest day go to NewestLvValues so they can be drawn apart from
                // older points.
                bool isNewest = maxDate == temp.ProcessEndDate.Date;
                foreach (CutResultTrendType type in
                    WelderAbnormalDetData.AbnormalLvTypes)
                {
                    DashboardGraphData graphData = resultDict[type];
                    WelderAbnormalLvType lvType = temp.AbnormalLv[type];
                    double xValue =
                        temp.GetXValue(type, Config);
                    double yValue =
                        temp.GetYValue(type, Config);

                    Dictionary<WelderAbnormalLvType, GraphValues> graphValuesDict =
                        isNewest
                            ? graphData.NewestLvValues
                            : graphData.LvValues;

                    graphValuesDict[lvType]
                           .XValues
                           .Add(xValue);

                    graphValuesDict[lvType]
                           .YValues
                           .Add(yValue);

                    // Keeps the process times, parts name, coordinates and level with each point.
                    var valueInfo = new GraphValueInfo(temp.ProcessStartDate.DateTime,
                        temp.ProcessEndDate.DateTime,
                        temp.PartsName);
                    valueInfo.XValue = xValue;
                    valueInfo.YValue = yValue;
                    valueInfo.AbnormalLv = lvType;
                    graphValuesDict[lvType]
                       .ValueInfoList.Add(valueInfo);

                    Dictionary<DateTime, List<WelderAbnormalLvType>> lvFrequency =
                        counterDict[type];
                    // Day counting uses the same DateList keys as CalcMcListGraphData, with one
                    // bucket set for each trend type.
                    lvFrequency[temp.ProcessEndDate.Date]
                       .Add(lvType);
                }
            }

            MachineInfo curMc =
                AllMcList.FirstOrDefault(x => x.McId.Equals(Config.CurrentMcId));
            // A missing or disabled config falls back to a new default object, so the rest of the
            // method can still run.
            WelderAbnormalPreDetConfig detConfig =
                AllDetConfigs.FirstOrDefault(x => x.McId.Equals(Config.CurrentMcId),
                    new WelderAbnormalPreDetConfig());
            // Yesterday's date: NewestWarningType is taken from that day's bucket and keeps its
            // default when yesterday is not in Config.DateList.
            var date = DateTime.Now.AddDays(-1)
                .Date;
            WelderAbnormalDetExpInfo expInfo =
                AbnormalExpList.FirstOrDefault(x => x.Id.Equals(detConfig.AbnormalDetExpId),
                    new WelderAbnormalDetExpInfo());
            Dictionary<CutResultTrendType, Dictionary<WelderAbnormalLvType, double>> abnormalCoeffDict =
                detConfig.AbnormalCoeffDict();
            foreach (var (type, data) in resultDict)
            {
                Dictionary<DateTime, List<WelderAbnormalLvType>> frequency =
                    counterDict[type];
                data.DayList = frequency.Keys.ToList();

                data.McInfo = curMc;
                // The Caution coefficient sets the width of the allowed band around the expected
                // mean.
                double lv1Coeff =
                    abnormalCoeffDict[type][WelderAbnormalLvType.Caution];
                (double abnormalDifMin, double abnormalDifMax) =
                    GetAbnormalDifRange(type,
                        expInfo,
                        lv1Coeff);
                data.AbnormalDifMin = abnormalDifMin;
                data.AbnormalDifMax = abnormalDifMax;
                foreach (var (day, abnormalLvs) in frequency)
                {
                    WelderAbnormalWarningType warningType =
                        WelderAbnormalWarningTypeMixin.CalcWarningType(type,
                            detConfig,
                            abnormalLvs);
                    data.WarningList.Add(
                        day.ToDblForTChart(),
                        warningType);
                    if (day == date)
                    {
                        data.NewestWarningType = warningType;
                    }
                }
            }

            CurrentMcInfo = curMc;
            DashboardGraphData = resultDict;
        }

        /// <summary>
        /// Length and Current get a band on both sides of mu. For example, mu 100, sigma 5 and
        /// coefficient 2 give a delta of 10 and a band of (90, 110). Any other type has only an
        /// upper bound, mu + coeff * sigma, with double.MinValue as the low end.
        /// </summary>
        public static (double Low, double High) GetAbnormalDifRange(
            CutResultTrendType type,
            WelderAbnormalDetExpInfo expInfo,
            double lv1Coeff)
        {
            double mu = expInfo.ParamsMu()[type];
            double sigma = expInfo.ParamsSigma()[type];

            switch (type)
            {
                case CutResultTrendType.Length:
                case CutResultTrendType.Current:
                    double delta = lv1Coeff * sigma;
                    return (mu - delta, mu + delta);
                default:
                    return (double.MinValue,
                        mu + lv1Coeff * sigma);
            }
        }

        private void FrmOnClosed(
            object sender,
            EventArgs e)
        {
            ViewerPlugin.Config.DashboardConfig.CopyFrom(Config);
        }

        /// <summary>
        /// Steps through the sorted selection and wraps at both ends. For example, with three
        /// machines, next from index 2 gives 3, which is out of range, so it becomes 0. Previous
        /// from 0 gives -1, so it becomes LastIndex(). It returns false when the target equals the
        /// current machine, as with a single selection.
        /// </summary>
        public bool ToNextMc(bool toNext)
        {
            string originMcId = Config.CurrentMcId;
            List<MachineInfo> infos = GetSelectedMcInfos();
            int index = infos.FindIndex(
                x => x.McId == Config.CurrentMcId);
            int targetIndex = toNext
                ? index + 1
                : index - 1;
            if (targetIndex < 0)
            {
                targetIndex =
                    infos.LastIndex();
            }

            if (infos.ContainsIndex(targetIndex).Not())
            {
                targetIndex = 0;
            }

            string targetMcId = infos[targetIndex].McId;
            if (targetMcId == originMcId)
            {
                return false;
            }

            Config.CurrentMcId = targetMcId;
            return true;
        }

        /// <summary>
        /// Auto-update needs no search running, at least one finished search, and more than
        /// DataAutoUpdateHourSpan hours since that search.
        /// </summary>
        public bool CanAutoUpdate()
        {
            if (DoSearch)
            {
                return false;
            }

            if (CanGraphDraw.Not())
            {
                return false;
            }

            if ((DateTime.Now - DataSearchDate).TotalHours <=
                DataAutoUpdateHourSpan)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Looks up strings by this class name and a number in the plugin's resource table.
        /// </summary>
        private static string ResStr(int no)
        {
            return ViewerPlugin.ResStr.Get(nameof(AndonSeq), no);
        }
    }
}
