/*
 * Holds the state and calculations behind a production-load distribution form. SearchSchedule
 * loads a schedule for the chosen machines and span, fetches cycle-time analysis rows, adds
 * zero-filled rows for parts that have cycle times but no schedule entry, and fetches daily
 * aggregates; the results become the Current* properties that every other method reads. User edits
 * are kept apart in EditedData, and GetEditedScheduleList lays them over the searched schedule
 * before load percentages, operation-rate differences and daily result graphs are computed. Edits
 * can be written to and read from files, and BefoLoadSaveInfo keeps the last saved or read state
 * so unsaved changes can be detected. Init must run before a search, because SearchSchedule
 * filters DbMcs.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using GalleVio;
using GalleVio.AutomaticProductionLoads;
using GalleVio.AzureDb;
using GalleVio.AzureDb.Plugin;
using GalleVio.AzureDb.SearchConditions;
using GalleVio.ServiceArgses;
using GalleVio.SqlServerModel;
using Ralvero.Common.Data;
using Ralvero.Common.UI;
using Ralvero.VALVARIO.KMLib;
using Ralvero.VALVARIO.KMLib.Controls;
using Ralvero.VALVARIO.KMLib.Mc;
using Ralvero.VALVARIO.KMLib.Plugin;
using Ralvero.VALVARIO.KMLib.ProductionSchedules;
using Ralvero.VALVARIO.ViewerPluginBase;
using static Ralvero.VALVARIO.ViewerPluginBase.Program;
 
 namespace Ralvero.VALVARIO.AutomaticProductionLoadForecastPlugin.LoadDistribute
{
     /// <summary>
     /// Keeps one form and the searched data behind it, so the same instance must be searched
     /// before its Get* methods return meaningful results.
     /// </summary>
     public class LoadDistributeSeq
    {
        /// <summary>
        /// Created once in the constructor with this instance passed in; it is reused by Show and
        /// ShowAndSearch and is the owner of the schedule selection dialog.
        /// </summary>
        private readonly LoadDistributeForm _Form;

        /// <summary>
        /// Set by SearchSchedule; while it is still null, CurrentScheduleName returns an empty
        /// string.
        /// </summary>
        private ProductionScheduleCsvInfo _scheduleCsvInfo;

        /// <summary>
        /// Multiplied into each month's capacity in CalcMonthlyCapabilities, once per operation day
        /// and shift factor.
        /// </summary>
        private readonly double WorkedHours = 8;

        /// <summary>
        /// Snapshot of the searched config and edits taken after a successful save or read;
        /// IsChangeEditedInfo compares against it.
        /// </summary>
        private LoadSaveInfo BefoLoadSaveInfo { get; set; } = new LoadSaveInfo();

        /// <summary>
        /// Working config: Show copies it from SoftConfig and FormClosed copies it back, so changes
        /// persist only when the form closes.
        /// </summary>
        internal LoadDistributeConfig CurrentConfig { get; set; } = new LoadDistributeConfig();

        /// <summary>
        /// Cycle-time rows for the searched machines; each calculation filters them by McId and
        /// matches them to schedule keys with EqualsInfo.
        /// </summary>
        internal List<CycleTimeAnalysisInfo> CurrentCycleData { get; set; } = new List<CycleTimeAnalysisInfo>();

        /// <summary>
        /// Clones of the DbMcs entries whose McId was in the last search config; GetLoadData
        /// requires every scheduled machine to be present here.
        /// </summary>
        public List<MachineInfo> CurrentMcInfo { get; set; } = new List<MachineInfo>();

        /// <summary>
        /// The searched schedule plus merged rows; edits are not written into it, and
        /// GetEditedScheduleList overlays them instead.
        /// </summary>
        internal ScheduleDataList CurrentScheduleData { get; set; } = new ScheduleDataList();

        /// <summary>
        /// Get-only and updated through CopyFrom in SearchSchedule; its span and McIds drive
        /// CreateDisplayDateList, SearchDayAggregate and MergeScheduleData.
        /// </summary>
        public LoadDistributeConfig CurrentSearchedInfo { get; } = new LoadDistributeConfig();

        /// <summary>
        /// Overrides of single month counts; EditScheduleData keeps at most one entry per
        /// EqualsEditedInfo match.
        /// </summary>
        internal List<ScheduleEditedData> EditedData { get; set; } = new List<ScheduleEditedData>();

        /// <summary>
        /// Daily aggregates for the searched span, replaced on each search by SearchDayAggregate.
        /// </summary>
        internal DayAggregateList AggregateList { get; set; } = new DayAggregateList();

        internal static Color DgvInputBackColor = Color.White;

        internal static Color DgvInputForeColor = Color.Black;

        /// <summary>
        /// The form is built here, so it exists before Init or any search runs.
        /// </summary>
        public LoadDistributeSeq()
        {
            _Form = new LoadDistributeForm(this) { Icon = Properties.Resources.h_navi_DistributeTheProductionLoad };
        }

        /// <summary>
        /// Set only at the end of a search body that got that far.
        /// </summary>
        internal bool DataSearched { get; set; }

        /// <summary>
        /// Filled by Init; SearchSchedule dereferences it, so a search before Init fails.
        /// </summary>
        public IMachineInfos DbMcs { get; private set; }

        /// <summary>
        /// Reads through to CurrentConfig, so anything changed via this property changes
        /// CurrentConfig.
        /// </summary>
        internal LoadOperationRateConfig CurrentRateConfig => CurrentConfig.RateConfig;

        /// <summary>
        /// Plugin-wide stored config: the source for Show and the target for FormClosed.
        /// </summary>
        internal LoadDistributeConfig SoftConfig
        {
            get
            {
                return ViewerPlugin.Config.LoadDistribute;
            }
        }

        /// <summary>
        /// 稼働率は上限値で計算した月間キャパ
        /// </summary>
        /// <param name="config"></param>
        /// <returns></returns>
        private Dictionary<DateTime, double> CalcMonthlyCapabilities(LoadOperationRateConfig config, ShiftType type)
        {
            // Example: 20 operation days, a shift factor of 2, 8 hours and a rate of 0.85 give 20
            // × 2 × 8 × 0.85 = 272 for that month.
            Dictionary<DateTime, double> capaDic = new Dictionary<DateTime, double>();
            // One entry for each first-of-month in the display span, so the keys match the month
            // keys used by GetOperationRateData.
            foreach (DateTime date in CreateDisplayDateList())
            {
                capaDic[date] = config.GetOperationDays(date) * type.GetCalcValue() * WorkedHours * config.Rate;
            }
            return capaDic;
        }

        /// <summary>
        /// Auto-uploaded data always shows the fixed auto name; otherwise ScheduleName is used, or
        /// CsvName when the name is blank.
        /// </summary>
        public string CurrentScheduleName
        {
            get
            {
                if (_scheduleCsvInfo == null)
                {
                    return "";
                }

                string name = _scheduleCsvInfo.ScheduleName;
                string CsvName = _scheduleCsvInfo.CsvName;

                if (_scheduleCsvInfo.IsAutoUploadData)
                {
                    return ProductionScheduleCsvInfo.AutoScheduleDisplayName;
                }

                return !name.IsNullOrWhiteSpace() ? name : CsvName;
            }
        }

        /// <summary>
        /// 月別の工数
        /// </summary>
        private class MonthlyData
        {
            /// <summary>
            /// Each dictionary is summed across all parts of one machine per month: CycleTime from
            /// planned counts, RemainTime from planned minus completed (floored at zero), CompTime
            /// from completed counts.
            /// </summary>
            public Dictionary<DateTime, double> CycleTime { get; set; } = new Dictionary<DateTime, double>();

            public Dictionary<DateTime, double> RemainTime { get; set; } = new Dictionary<DateTime, double>();

            public Dictionary<DateTime, double> CompTime { get; set; } = new Dictionary<DateTime, double>();
        }
        /// <summary>
        /// 月別の工数を求める
        /// </summary>
        /// <param name="mcId"></param>
        /// <param name="scheduleData"></param>
        /// <returns></returns>
        private MonthlyData CalcMonthlyProcessTime(string mcId, ScheduleDataList scheduleData)
        {
            MonthlyData monthlyData = new MonthlyData();
            List<CycleTimeAnalysisInfo> mcCycleTimeData = CurrentCycleData.Where(x => x.McId.Equals(mcId)).ToList();
            // Reads planned and completed counts through the same machine and part keys, so every
            // planned key and date must also exist in CompValues or the lookup below throws;
            // MergeScheduleData and GetEditedScheduleList keep the two in step.
            Dictionary<ScheduleDataKey, Dictionary<DateTime, double>> partsDic = scheduleData[mcId];
            Dictionary<ScheduleDataKey, Dictionary<DateTime, double>> compPartsDic = scheduleData.CompValues[mcId];
            foreach ((ScheduleDataKey key, Dictionary<DateTime, double> countDic) in partsDic)
            {
                // Uses ProcessTimeMid; a part with no matching cycle-time row contributes 0 to
                // every total.
                double cycleTime = mcCycleTimeData.FirstOrDefault(x => x.EqualsInfo(key))?.ProcessTimeMid ?? 0;
                foreach ((DateTime date, double num) in countDic)
                {
                    double remCount = compPartsDic[key][date];
                    // Example: planned 100, completed 30, cycle time 120 gives CycleTime += 200,
                    // RemainTime += 70 × 120 / 60 = 140 and CompTime += 60; completed 120 against
                    // planned 100 gives a remaining time of 0 while CompTime still counts 120.
                    double adjustNum = Math.Max(num - remCount, 0);
                    monthlyData.CycleTime[date] = monthlyData.CycleTime.ValueOrDefault(date) + (num <= 0 ? 0 : (num * cycleTime / 60));
                    monthlyData.RemainTime[date] = monthlyData.RemainTime.ValueOrDefault(date) + (adjustNum <= 0 ? 0 : (adjustNum * cycleTime / 60));
                    monthlyData.CompTime[date] = monthlyData.CompTime.ValueOrDefault(date) + (remCount <= 0 ? 0 : (remCount * cycleTime / 60));
                }
            }
            return monthlyData;
        }

        /// <summary>
        /// Returns true when the edit equals the searched value, meaning it changes nothing; an
        /// unknown machine or part key returns false.
        /// </summary>
        private bool ContainsEditedSchedule(ScheduleEditedData scheduleEditedData)
        {
            ScheduleDataKey key = scheduleEditedData.ToScheduleKey();

            if (CurrentScheduleData.Values.ContainsKey(scheduleEditedData.McId).Not())
            {
                return false;
            }

            if (CurrentScheduleData.Values[scheduleEditedData.McId].ContainsKey(key).Not())
            {
                return false;
            }

            Dictionary<DateTime, double> datas = CurrentScheduleData.Values[scheduleEditedData.McId][key];

            // A missing month counts as equal to an edit of zero or less, so clearing a month that
            // was never planned is treated as no change.
            if ((datas.ContainsKey(scheduleEditedData.Date).Not()) && scheduleEditedData.Count <= 0)
            {
                return true;
            }

            if (datas.ContainsKey(scheduleEditedData.Date).Not())
            {
                return false;
            }

            return datas[scheduleEditedData.Date].Equals(scheduleEditedData.Count);
        }

        /// <summary>
        /// Builds the first day of every month from SpanStart's month through SpanEnd; a span from
        /// mid-January to early March yields January, February and March, and an end before
        /// SpanStart's month yields an empty list.
        /// </summary>
        internal List<DateTime> CreateDisplayDateList()
        {
            List<DateTime> dateList = new List<DateTime>();

            for (DateTime date = new DateTime(CurrentSearchedInfo.SpanStart.Year, CurrentSearchedInfo.SpanStart.Month, 1); date <= CurrentSearchedInfo.SpanEnd; date = date.AddMonths(1))
            {
                dateList.Add(new DateTime(date.Year, date.Month, 1));
            }
            return dateList;
        }

        /// <summary>
        /// If the edit now matches the searched value, any stored override for that cell is
        /// removed, so typing the original value back clears the edit; otherwise the override is
        /// added or its count updated.
        /// </summary>
        internal void EditScheduleData(ScheduleEditedData scheduleEditedData)
        {
            if (ContainsEditedSchedule(scheduleEditedData))
            {
                ScheduleEditedData info = EditedData.FirstOrDefault(x => x.EqualsEditedInfo(scheduleEditedData));
                if (info != null)
                {
                    EditedData.Remove(info);
                }
                return;
            }

            ScheduleEditedData item = EditedData.FirstOrDefault(x => x.EqualsEditedInfo(scheduleEditedData));

            if (item == null)
            {
                EditedData.Add(scheduleEditedData);
                return;
            }

            item.Count = scheduleEditedData.Count;
        }

        /// <summary>
        /// Persists the working config to the plugin config when the form closes.
        /// </summary>
        internal void FormClosed()
        {
            SoftConfig.CopyFrom(CurrentConfig);
        }

        /// <summary>
        /// With no edits it returns CurrentScheduleData itself, so a caller that modifies the
        /// result also modifies the searched schedule.
        /// </summary>
        private ScheduleDataList GetEditedScheduleList()
        {
            if (EditedData.Count <= 0)
            {
                return CurrentScheduleData;
            }

            ScheduleDataList scheduleData = new ScheduleDataList();
            // Edits are applied to a new list filled by CopyScheduleData instead of to
            // CurrentScheduleData, so the searched values stay available to ContainsEditedSchedule
            // and MergeExcelData.
            scheduleData.CopyScheduleData(CurrentScheduleData);

            foreach (ScheduleEditedData item in EditedData)
            {
                ScheduleDataKey key = item.ToScheduleKey();
                // Edits whose machine or part key is not in the schedule are skipped without
                // error.
                if (scheduleData.Values.ContainsKey(item.McId).Not())
                {
                    continue;
                }

                if (scheduleData[item.McId].ContainsKey(key).Not())
                {
                    continue;
                }

                // The edited count replaces the planned count and the completed count is reset to
                // 0, so CalcMonthlyProcessTime treats the whole edited count as remaining.
                scheduleData[item.McId][key][item.Date] = item.Count;
                scheduleData.CompValues[item.McId][key][item.Date] = 0;
            }
            return scheduleData;
        }

        internal LoadDataList GetLoadData()
        {
            LoadDataList loadData = new LoadDataList();
            ScheduleDataList scheduleData = GetEditedScheduleList();

            List<string> mcList = scheduleData.Values.Keys.ToList();

            loadData.Initialize(mcList, x => new LoadData());

            foreach (string mcId in mcList)
            {
                MonthlyData monthlyData = CalcMonthlyProcessTime(mcId, scheduleData);

                // First throws if the machine is missing from CurrentMcInfo; machines without
                // their own operation rate use 0.85.
                double mcCapacity = CurrentMcInfo.First(x => x.McId.Equals(mcId)).ProcessCapacity * CurrentRateConfig.McIdOpeRatePair.ValueOrDefault(mcId, 0.85);

                loadData[mcId].GraphData.MonthRemainCycleTime = monthlyData.RemainTime;
                loadData[mcId].GraphData.MonthCompCycleTime = monthlyData.CompTime;
                // Actual process time comes from the daily aggregates, or an empty dictionary when
                // the machine has none.
                loadData[mcId].GraphData.MonthProcessTime = AggregateList.MonthlyProcessTime.ValueOrDefault(mcId, new Dictionary<DateTime, double>());

                LoadData mcLoadData = loadData[mcId];

                foreach ((DateTime date, double cycleTime) in monthlyData.CycleTime)
                {
                    // A capacity of zero or less gives a load of 0 instead of dividing by it.
                    if (mcCapacity <= 0)
                    {
                        mcLoadData[date] = 0;
                        continue;
                    }
                    // Example: cycle time 300, capacity 20 × 0.85 = 17 and 20 operation days give
                    // 300 / (17 × 20) × 100 ≈ 88.2 percent.
                    mcLoadData[date] = cycleTime / (mcCapacity * CurrentRateConfig.GetOperationDays(date).ToDbl()) * 100;
                }
                // The potential list and the validation both run against the full display month
                // list, not only the months that have cycle time.
                List<DateTime> dayList = CreateDisplayDateList();
                mcLoadData.GraphData.CalcPotentialList(dayList, mcCapacity, CurrentRateConfig);
                mcLoadData.GraphData.ValidateGraphData(dayList);
            }

            return loadData;
        }

        /// <summary>
        /// Returns the searched schedule without the edits.
        /// </summary>
        public ScheduleDataList GetMonthlyData()
        {
            return CurrentScheduleData;
        }

        /// <summary>
        /// For each shift type, machine and month, computes (required time − monthly capability) /
        /// operation days / shift factor; a negative value means capability exceeds what the
        /// schedule needs.
        /// </summary>
        internal OperationRateDataList GetOperationRateData(LoadOperationRateConfig config)
        {
            ScheduleDataList scheduleData = GetEditedScheduleList();

            OperationRateDataList opeRate = new OperationRateDataList();

            // Each shift type gets its own capability dictionary, because the shift factor changes
            // the capacity.
            opeRate.Initialize(ShiftTypeMixin.GetAll(), x =>
            {
                return new OperationRateData() { MonthlyCapabilities = CalcMonthlyCapabilities(config, x) };
            });

            List<string> mcList = scheduleData.Values.Keys.ToList();

            // Each shift type's data is given an empty month dictionary for every scheduled
            // machine before it is filled below.
            opeRate.ForEach((x, y) =>
            {
                y.Initialize(mcList, a => new Dictionary<DateTime, double>());
            });

            foreach (string mcId in mcList)
            {
                List<CycleTimeAnalysisInfo> mcCycleTimeData = CurrentCycleData.Where(x => x.McId.Equals(mcId)).ToList();
                Dictionary<ScheduleDataKey, Dictionary<DateTime, double>> mcSchedule = scheduleData[mcId];

                Dictionary<DateTime, double> procTimeSumDic = new Dictionary<DateTime, double>();
                // Every display month starts at zero, so months without production still get a
                // rate value.
                procTimeSumDic.Initialize(CreateDisplayDateList(), x => 0
                );

                foreach ((ScheduleDataKey scKey, Dictionary<DateTime, double> scDic) in mcSchedule)
                {
                    // Uses CycleTime here, whereas GetLoadData and the result graphs use
                    // ProcessTimeMid.
                    double cycleTime = mcCycleTimeData.FirstOrDefault(x => x.EqualsInfo(scKey))?.CycleTime ?? 0;
                    foreach (DateTime date in CreateDisplayDateList())
                    {
                        double count = scDic.ValueOrDefault(date);

                        // Counts of zero or less are skipped.
                        if (count <= 0)
                        {
                            continue;
                        }

                        double calcTime = cycleTime * count / 60;

                        // A time is added only when IsValue accepts it.
                        if (calcTime.IsValue())
                        {
                            procTimeSumDic[date] += calcTime;
                        }
                    }
                }

                foreach (ShiftType type in ShiftTypeMixin.GetAll())
                {
                    OperationRateData rateData = opeRate[type];
                    foreach ((DateTime date, double calcMin) in procTimeSumDic)
                    {
                        // Example: required time 300, capability 272, 20 operation days and a
                        // shift factor of 2 give (300 − 272) / 20 / 2 = 0.7.
                        rateData[mcId][date] = (calcMin - rateData.MonthlyCapabilities[date]) / config.GetOperationDays(date) / type.GetCalcValue();
                    }
                }
            }
            return opeRate;
        }

        /// <summary>
        /// Loads the machine list under a progress display; SearchSchedule reads DbMcs, so this
        /// must come first.
        /// </summary>
        public void Init()
        {
            Skin.Progress(ResStr(1), () =>
            {
                DbMcs = Viewer.GetMachineInfos(false, false, true, false, true);
            });
        }

        /// <summary>
        /// Removes the date columns this list created earlier from the grid, then adds one column
        /// per display month with the month date in Tag; clmOptStr keeps the names of several
        /// column sets in one grid apart.
        /// </summary>
        internal void InitializeColumn(Dictionary<DateTime, DataGridViewColumn> dateColumnList, KmDataGridView dgv, bool isNumeric, int colSize = 100, string clmOptStr = "")
        {
            List<DateTime> displayDate = CreateDisplayDateList();

            foreach (KeyValuePair<DateTime, DataGridViewColumn> clm in dateColumnList)
            {
                dgv.Columns.Remove(clm.Value);
            }

            dateColumnList.Clear();

            int i = 0;
            foreach (DateTime date in displayDate)
            {
                // Numeric columns are created as DataGridViewNumericColumn and handled through the
                // text box column type.
                var addClm = isNumeric ? new DataGridViewNumericColumn() as DataGridViewTextBoxColumn : new DataGridViewTextBoxColumn();
                addClm.Name = string.Format("clm{0}{1}", i, clmOptStr);
                addClm.HeaderText = date.ToYYYYMM(false);
                addClm.Tag = date;
                addClm.Width = colSize;
                addClm.FillWeight = 1;
                dgv.Columns.Add(addClm);
                dateColumnList.Add(date, addClm);
                i++;
            }
        }

        /// <summary>
        /// With no edits and no save or read yet there is nothing to save; otherwise a difference
        /// from the last saved or read snapshot counts as a change.
        /// </summary>
        public bool IsChangeEditedInfo()
        {
            if (EditedData.Count <= 0 && BefoLoadSaveInfo.IsDefault())
            {
                return false;
            }
            if (BefoLoadSaveInfo.EqualsInfo(CurrentSearchedInfo, EditedData).Not())
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Finds the file's schedule by id, tells the user if it is gone, asks for confirmation,
        /// then searches it with the file's machines and span.
        /// </summary>
        private bool LoadScheduleData(ScheduleEditedDataList data)
        {
            ProductionScheduleCsvInfo csvInfo = Viewer.Service.GetProductionScheduleCsvInfos().FirstOrDefault(x => x.Id.Equals(data.ScheduleId));

            if (csvInfo == null)
            {
                MsgBox.Show(string.Format(ResStr(9), data.ScheduleName));
                return false;
            }

            LoadDistributeConfig config = new LoadDistributeConfig();
            config.McIds = new List<string>(data.McIds);
            config.SpanStart = data.SpanStart;
            config.SpanEnd = data.SpanEnd;

            // Any answer that IsNotOk rejects cancels the load before anything is searched.
            if (MsgBoxButtonsFunction.IsNotOk(MsgBox.Show(string.Format(ResStr(10), data.ScheduleName), ResStr(11), MsgBoxButtons.YesNoCancel)))
            {
                return false;
            }

            // SearchSchedule clears EditedData; ReadEditData refills it afterwards.
            if (SearchSchedule(config, false, csvInfo).Not())
            {
                return false;
            }

            return true;
        }

        public bool ReadEditData(string path)
        {
            ScheduleEditedDataList data = new ScheduleEditedDataList();
            // A file that cannot be read leaves edits, snapshot and config unchanged.
            if (data.Read(path).Not())
            {
                return false;
            }

            // The schedule is searched again only when the file's config differs from the current
            // search; if that search is cancelled or fails, the read stops.
            if (data.EqualsLoadConfig(CurrentSearchedInfo).Not() && LoadScheduleData(data).Not())
            {
                return false;
            }

            // All current edits are replaced by the file's edits, and the snapshot is taken only
            // after that, so a freshly read file counts as unchanged.
            EditedData.Clear();
            EditedData.AddRange(data.EditList);

            BefoLoadSaveInfo = new LoadSaveInfo(CurrentSearchedInfo, EditedData);
            CurrentConfig.CopyFromLoadConfig(data);

            return true;
        }

        /// <summary>
        /// Looks up numbered strings in the resource section for this class.
        /// </summary>
        private static string ResStr(int no) => ViewerPlugin.ResStr.Get("LoadDistributeSeq", no);

        public bool SaveEditedDataToFile(string path)
        {
            ScheduleEditedDataList data = new ScheduleEditedDataList();
            // The edits are stored in a new list together with the name and config of the current
            // search.
            data.EditList = EditedData.ToList();
            data.ScheduleName = CurrentSearchedInfo.ScheduleName;

            data.CopyFromLoadConfig(CurrentSearchedInfo);

            bool ret = data.Write(path);

            // The snapshot moves only when the write succeeds, so a failed save still reports
            // unsaved changes.
            if (ret)
            {
                BefoLoadSaveInfo = new LoadSaveInfo(CurrentSearchedInfo, EditedData);
            }

            return ret;
        }

        /// <summary>
        /// Limited to the machines in CurrentMcInfo, so it must run after CurrentMcInfo is set.
        /// </summary>
        private List<CycleTimeAnalysisInfo> SearchCycleTimeAnalysisData()
        {
            CycleTimeAnalysisSearchCondition condition = new CycleTimeAnalysisSearchCondition();
            condition.McIdFilterEnabled = true;
            condition.SelectedMcIdList = CurrentMcInfo.Select(x => x.McId).ToList();
            return Viewer.Service.SearchCycleTimeAnalysisInfos(condition);
        }

        /// <summary>
        /// Uses the given csvInfo first, then the selection dialog if enabled, then a lookup by
        /// config.ScheduleId; when no schedule is found it returns false without a message.
        /// </summary>
        internal bool SearchSchedule(LoadDistributeConfig config, bool scheduleSelectEnabled = true, ProductionScheduleCsvInfo csvInfo = null)
        {
            try
            {
                ProductionScheduleCsvInfo info;
                if (csvInfo == null)
                {
                    if (scheduleSelectEnabled)
                    {
                        info = SelectCsvInfo(_Form);
                    }
                    else
                    {
                        info = Viewer.Service.GetProductionScheduleCsvInfos().FirstOrDefault(x => x.Id.Equals(config.ScheduleId));
                    }
                    if (info == null)
                    {
                        return false;
                    }
                }
                else
                {
                    info = csvInfo;
                }

                GetAutomaticProductionDataArgs args = new GetAutomaticProductionDataArgs()
                {
                    StartSpan = config.SpanStart,
                    EndSpan = config.SpanEnd,
                    TargetIsNewest = false,
                    TargetMcId = new List<string>(config.McIds),
                };
                // Writes the chosen schedule's id and CsvName back into the caller's config
                // object.
                config.ScheduleId = args.TargetScheduleId = info.Id;
                config.ScheduleName = info.CsvName;
                _scheduleCsvInfo = info;

                // The order inside matters: CurrentMcInfo is set before the cycle-time search, and
                // CurrentSearchedInfo before the merge and aggregate search, because those read
                // them.
                Skin.Progress(ResStr(6), pg =>
                {
                    var taskId = Viewer.Service.SearchScheduleData(args);
                    var scheduleData = Viewer.Service.WaitSearchScheduleData(taskId);

                    // Machines returned by the service but not requested in the config are
                    // dropped.
                    scheduleData.Values.Keys
                    .Where(x => config.McIds.Any(y => y.Equals(x)).Not())
                    .ToList()
                    .ForEach(x => { scheduleData.Values.Remove(x); });

                    // A new search discards all edits, including unsaved ones.
                    EditedData.Clear();

                    CurrentMcInfo = DbMcs.Where(x => config.McIds.Contains(x.McId)).Select(x => x.CloneAndCast<MachineInfo>()).ToList();

                    CurrentSearchedInfo.CopyFrom(config);

                    pg.Message = ResStr(7);
                    CurrentCycleData = SearchCycleTimeAnalysisData();

                    //データのマージ(検索してきたデータに利用時間に表示しているのに、
                    //予定データになかったものを初期化しておく)
                    scheduleData = MergeScheduleData(scheduleData);
                    CurrentScheduleData = scheduleData;

                    pg.Message = ResStr(12);
                    AggregateList = SearchDayAggregate();
                    DataSearched = true;

                    CurrentRateConfig.ValidateRateConfig(config.McIds);
                });

                return true;
            }
            catch (Exception ex)
            {
                Program.SetErr(ex);
                MsgBox.Show(string.Format(ResStr(8), ex.Message));
                return false;
            }
        }

        /// <summary>
        /// Searches daily aggregates from the first day of the start month through the last
        /// millisecond of the end month, then keeps them for the display months only.
        /// </summary>
        private DayAggregateList SearchDayAggregate()
        {
            DayAggregateList retAggregateList = new DayAggregateList();

            LoadDistributeConfig config = CurrentSearchedInfo;
            var condition = new AggregateSearchCondition
            {
                SortColumn = "AggregateFrom",
                FromDate = new DateTime(config.SpanStart.Year, config.SpanStart.Month, 1),
                ToDate = new DateTime(config.SpanEnd.Year, config.SpanEnd.Month, 1).AddMonths(1).AddMilliseconds(-1),
                McIdFilterEnabled = true,
                SelectedMcIdList = new List<string>(config.McIds),
                SelectedAggregateType = AggregateType.Daily,
            };

            SearchResult<IAggregate> dayAggregateResult =
               Viewer.Service.SearchDwhAggregate(condition, int.MaxValue, 0);

            retAggregateList.SetData(dayAggregateResult.ResultList, CreateDisplayDateList());

            return retAggregateList;
        }

        /// <summary>
        /// For every searched machine that has cycle-time rows, adds zero-filled planned and
        /// completed rows for each row whose key has no match under KeyEqualIgnoreHyphen, then
        /// merges the collected part names into the schedule's name set.
        /// </summary>
        private ScheduleDataList MergeScheduleData(ScheduleDataList scheduleData)
        {
            Dictionary<string, string> partsNumNameSet = new Dictionary<string, string>();

            //日付セットを作っておく
            List<DateTime> dateList = CreateDisplayDateList();
            foreach (string mcId in CurrentSearchedInfo.McIds)
            {
                List<CycleTimeAnalysisInfo> mcCycleTimeData = CurrentCycleData.Where(x => x.McId.Equals(mcId)).ToList();
                if (mcCycleTimeData.Any())
                {
                    // Both dictionaries are created together so CompValues keeps the same machine
                    // keys as Values.
                    if (scheduleData.Values.ContainsKey(mcId).Not())
                    {
                        scheduleData.Values[mcId] = new Dictionary<ScheduleDataKey, Dictionary<DateTime, double>>();
                        scheduleData.CompValues[mcId] = new Dictionary<ScheduleDataKey, Dictionary<DateTime, double>>();
                    }

                    var mcDic = scheduleData[mcId];

                    var compDic = scheduleData.CompValues[mcId];

                    foreach (CycleTimeAnalysisInfo info in mcCycleTimeData)
                    {
                        ScheduleDataKey scKey = info.ToScheduleKey();
                        // Matching through KeyEqualIgnoreHyphen means a cycle-time row that only
                        // differs in the ways EqualsPartsNum ignores does not add a second row.
                        if (mcDic.Any(x => KeyEqualIgnoreHyphen(x.Key, scKey)).Not())
                        {
                            mcDic[scKey] = new Dictionary<DateTime, double>();

                            mcDic[scKey].Initialize(dateList, _ => 0);

                            compDic[scKey] = new Dictionary<DateTime, double>();

                            compDic[scKey].Initialize(dateList, _ => 0);

                            // The first spelling of an equivalent part number is kept as the key,
                            // and later equivalents reuse it.
                            if (partsNumNameSet.Any(x => PartsNumSeq.EqualsPartsNum(x.Key, scKey.PartsNum)).Not())
                            {
                                partsNumNameSet[scKey.PartsNum] = "";
                            }

                            //PartsNameを入れてやる
                            if (info.PartsName.IsNullOrEmpty().Not())
                            {
                                // The name is stored under the existing equivalent key, so a later
                                // non-empty name overwrites an earlier one.
                                string key = partsNumNameSet.First(x => PartsNumSeq.EqualsPartsNum(x.Key, scKey.PartsNum)).Key;
                                partsNumNameSet[key] = info.PartsName;
                            }

                        }
                    }
                }
            }

            foreach ((string pNum, string partsName) in partsNumNameSet)
            {
                // The schedule's own name set gets a new empty entry only when no equivalent part
                // number exists, and an existing name is replaced only by a non-empty one.
                Dictionary<string, string> scheduleNameSet = scheduleData.PartsNumNameSet;

                if (scheduleNameSet.Any(x => PartsNumSeq.EqualsPartsNum(x.Key, pNum)).Not())
                {
                    scheduleNameSet[pNum] = "";
                }

                if (partsName.IsNullOrEmpty().Not())
                {
                    string key = scheduleNameSet.First(x => PartsNumSeq.EqualsPartsNum(x.Key, pNum)).Key;
                    scheduleNameSet[key] = partsName;
                }
            }
            return scheduleData;
        }

        /// <summary>
        /// When both keys use a main program, only the main program names are compared, ignoring
        /// case; otherwise, including when only one key uses one, the part numbers are compared
        /// with EqualsPartsNum and the process names ignoring case.
        /// </summary>
        public bool KeyEqualIgnoreHyphen(ScheduleDataKey src, ScheduleDataKey other)
        {
            if (src.UseMainProgram() && other.UseMainProgram())
            {
                return src.MainProgramName.EqualsIgnoreCase(other.MainProgramName);
            }

            return PartsNumSeq.EqualsPartsNum(src.PartsNum, other.PartsNum) &&
                src.ProcessName.EqualsIgnoreCase(other.ProcessName);
        }

        /// <summary>
        /// Returns whatever SelectedItem holds after the modal dialog closes; SearchSchedule treats
        /// null as cancelled.
        /// </summary>
        private ProductionScheduleCsvInfo SelectCsvInfo(IWin32Window owner)
        {
            using (ProductionScheduleCsvEditForm frm = new ProductionScheduleCsvEditForm(false, false))
            {
                frm.ShowDialog(owner);
                return frm.SelectedItem;
            }
        }

        /// <summary>
        /// Reloads the working config from the stored config each time the form is shown.
        /// </summary>
        public void Show()
        {
            CurrentConfig.CopyFrom(SoftConfig);
            Viewer.AddChildForm(_Form);
        }

        /// <summary>
        /// Copies the given search settings over the stored config and sets the form's DoLoadSearch
        /// flag before showing it.
        /// </summary>
        public void ShowAndSearch(LoadDistributeConfig config)
        {
            CurrentConfig.CopyFrom(SoftConfig);
            CurrentConfig.CopySearchData(config);
            _Form.DoLoadSearch = true;
            Viewer.AddChildForm(_Form);
        }

        /// <summary>
        /// Turns imported counts into edits: for each month where an imported value differs from
        /// the searched planned count, an edit keyed on the schedule's own key spelling is created;
        /// machines and parts not in the schedule are ignored.
        /// </summary>
        public void MergeExcelData(ScheduleDataList excelData)
        {
            List<string> mcList = excelData.Values.Keys.ToList();

            List<ScheduleEditedData> editInfo = new List<ScheduleEditedData>();

            //日付セットを作っておく
            List<DateTime> dateList = CreateDisplayDateList();

            foreach (string mcId in mcList)
            {
                if (!CurrentScheduleData.Values.ContainsKey(mcId))
                {
                    continue;
                }

                Dictionary<ScheduleDataKey, Dictionary<DateTime, double>> mcDic = CurrentScheduleData.Values[mcId];

                foreach ((ScheduleDataKey scKey, Dictionary<DateTime, double> scDic) in excelData[mcId])
                {
                    if (mcDic.Any(x => KeyEqualIgnoreHyphen(x.Key, scKey)))
                    {
                        // FirstOrDefault runs only after Any found a match, so a key is always
                        // present here.
                        var (key, value) = mcDic.FirstOrDefault(x => KeyEqualIgnoreHyphen(x.Key, scKey));
                        var mainOpeKey = key;
                        var mainOpeValue = value;
                        //日付単位でしか存在しない。存在しない場合は初期化済みの数値を使う
                        foreach (DateTime date in dateList)
                        {
                            if (scDic.ContainsKey(date).Not())
                            {
                                continue;
                            }

                            // Compared with the searched schedule, not the edited one, so an
                            // imported value equal to the original produces no edit.
                            double oldCount = mainOpeValue.ValueOrDefault(date, 0);

                            if (scDic[date].NearlyEquals(oldCount))
                            {
                                continue;
                            }

                            ScheduleEditedData editinfo = new ScheduleEditedData()
                            {
                                Date = date,
                                Count = scDic[date].ToInt(),
                                McId = mcId,
                                ScheduleId = CurrentSearchedInfo.ScheduleId,
                                MainProgramName = mainOpeKey.MainProgramName,
                                ProcessName = mainOpeKey.ProcessName,
                                PartsNum = mainOpeKey.PartsNum,
                            };
                            editInfo.Add(editinfo);
                        }
                    }
                }
            }
            // All previous edits are replaced by the imported ones, including edits for cells the
            // import did not touch.
            EditedData.Clear();
            EditedData.AddRange(editInfo);
        }

        /// <summary>
        /// Returns every day of targetDate's month starting from day 1, whatever day targetDate
        /// holds; February in a leap year gives 29 entries.
        /// </summary>
        public List<DateTime> GetMonthDayList(DateTime targetDate)
        {
            int monthDayCount = DateTime.DaysInMonth(targetDate.Year, targetDate.Month);

            List<DateTime> dayList = new List<DateTime>();

            for (int i = 0; i < monthDayCount; i++)
            {
                dayList.Add(new DateTime(targetDate.Year, targetDate.Month, 1).AddDays(i));
            }

            return dayList;
        }

        /// <summary>
        /// Builds, for each searched machine, a child with one entry per day of targetDate's month
        /// from the edited schedule; a machine with no schedule gets an empty dictionary and a
        /// production time of 0.
        /// </summary>
        internal ResultGraphData GetResultGraphData(DateTime targetDate)
        {
            ResultGraphData retGraphData = new ResultGraphData();

            List<DateTime> dayList = GetMonthDayList(targetDate);

            retGraphData.GraphData.Initialize(CurrentSearchedInfo.McIds, x =>
            {
                ResultGraphChildData childData = new ResultGraphChildData();

                childData.Initialize(dayList, d => new ResultGraphDailyData());
                return childData;
            });

            ScheduleDataList editedSchedule = GetEditedScheduleList();

            foreach (var (mcId, childData) in retGraphData.GraphData)
            {
                Dictionary<ScheduleDataKey, Dictionary<DateTime, double>> dic = editedSchedule.Values.ContainsKey(mcId) ? editedSchedule.Values[mcId] : new Dictionary<ScheduleDataKey, Dictionary<DateTime, double>>();

                CalcChildGraphData(mcId, childData, targetDate, dic);
            }

            return retGraphData;
        }

        private void CalcChildGraphData(string mcId, ResultGraphChildData childData,DateTime targetDate, Dictionary<ScheduleDataKey, Dictionary<DateTime, double>> schedule)
        {
            // Defaults to a rate of 1 here, unlike the 0.85 used in GetLoadData; an unknown
            // machine gets a capacity of 0.
            double operation_rate = CurrentRateConfig.McIdOpeRatePair.ValueOrDefault(mcId, 1);

            double unit_capacity = CurrentMcInfo.FirstOrDefault(x => x.McId.Equals(mcId))?.ProcessCapacity ?? 0;

            childData.McCapacity = operation_rate * unit_capacity;

            List<CycleTimeAnalysisInfo> mcCycleTime = CurrentCycleData.Where(x => x.McId.Equals(mcId)).ToList();
            

            double workingdays = CurrentRateConfig.GetOperationDays(targetDate).ToDbl();

            double productionTime = GetProductionTime(targetDate, schedule, mcCycleTime);

            // The month's scheduled time is spread evenly over its operation days: 340 over 20
            // days gives a daily target of 17.
            childData.TargetProcessTime = (productionTime / workingdays);

            // Seeds the running sums with a freshly constructed ResultGraphDailyData; after the
            // first day it holds the previous day's entry.
            ResultGraphDailyData befoChildData = new ResultGraphDailyData();

            Dictionary<DateTime, DayAggregateInfo> procTimeDayInfo = AggregateList.ValueOrDefault(mcId) ??  new Dictionary<DateTime, DayAggregateInfo>();

            // Days are sorted so the sums build up in date order; process times of 5, 0 and 7 with
            // a target of 17 give ProcessTimeSum 5, 5, 12 and LoadSum 17, 34, 51.
            foreach (DateTime date in childData.Keys.OrderBy(x => x).ToList())
            {
                var child = childData[date];
                double processTime = procTimeDayInfo.ValueOrDefault(date)?.ProcessTime ?? 0;

                child.ProcessTime = processTime;
                child.ProcessTimeSum = befoChildData.ProcessTimeSum + processTime;
                child.LoadSum = befoChildData.LoadSum + childData.TargetProcessTime;
                child.McCapacitySum = befoChildData.McCapacitySum + childData.McCapacity;

                befoChildData = child;
            }
        }

        /// <summary>
        /// Sums ProcessTimeMid × count / 60 over the parts for the entry keyed exactly at
        /// targetDate, so targetDate must match the schedule's month keys; a null or empty schedule
        /// gives 0.
        /// </summary>
        private static double GetProductionTime(DateTime targetDate, Dictionary<ScheduleDataKey, Dictionary<DateTime, double>> schedule, List<CycleTimeAnalysisInfo> mcCycleTimeData)
        {
            if (schedule.IsNullOrEmpty())
            {
                return 0;
            }

            double productionTime = 0;
            foreach (var (key, dic) in schedule)
            {
                double cycletime = mcCycleTimeData.FirstOrDefault(x => x.EqualsInfo(key))?.ProcessTimeMid ?? 0;

                if (dic.ContainsKey(targetDate).Not())
                {
                    continue;
                }

                productionTime += (cycletime * dic[targetDate] / 60);
            }
            return productionTime;
        }
        
    }
}
