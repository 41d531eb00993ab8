/*
 * Builds per-tool life forecast charts for the machines selected in the search settings.
 * RefreshDbData loads machinery schedules from one day before to one day after now, plus the
 * stored tool wear rates for those machines. CalcSchedule then turns them into ScheduleInfo lists
 * in McIdSchedulePair; machines flagged SameWorkProcessMc take their schedules from ScheduleDbData
 * instead. CalcToolWearRate works per machine and needs ToolWearRate to be filled first. It
 * matches each schedule to wear rates, ranks tools by how soon their cumulative wear reaches the
 * configured life, keeps at most five, and has CalcToolChart tag every schedule of those tools
 * with a life state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ralvero.Common;
using Ralvero.Common.Data;
using Ralvero.VALVARIO.KMLib;
using Ralvero.VALVARIO.KMLib.Mc;
using Ralvero.VALVARIO.KMVL.CalcSchedules;
using Ralvero.VALVARIO.ViewerPluginBase;
using GalleVio;
using GalleVio.AutomaticProductionLoads;
using GalleVio.Enums;
using GalleVio.ServiceArgses;
using GalleVio.SqlServerModel;

namespace Ralvero.VALVARIO.ToolLifeMonitor.LifeCharts
{
    /// <summary>
    /// Holds the loaded data per machine id between RefreshDbData and later CalcToolWearRate calls,
    /// and derives tool life charts from it.
    /// </summary>
    internal class ChartsSeq
    {
        /// <summary>
        /// 設定
        /// </summary>
        private SearchConfig Config { get; set; }

        /// <summary>
        /// 表示数
        /// </summary>
        private int ToolLimit => 5;

        /// <summary>
        /// ツール監視メインフロー
        /// </summary>
        public ToolMonitorSeq MainSeq { get; }

        /// <summary>
        /// CcIdとScheduleのペア
        /// </summary>
        public Dictionary<McIdInfo, List<ScheduleInfo>> McIdSchedulePair { get; set; } = 
            new Dictionary<McIdInfo, List<ScheduleInfo>>();

        /// <summary>
        /// McID-MachinerySchedule
        /// </summary>
        public Dictionary<string, List<MachinerySchedule>> Schedules { get; set; } = 
            new Dictionary<string, List<MachinerySchedule>>();

        /// <summary>
        /// マシンツール摩耗率
        /// </summary>
        public Dictionary<string, List<McToolWearRate>> ToolWearRate { get; set; } =
            new Dictionary<string, List<McToolWearRate>>();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="toolMonitorSeq"></param>
        /// <param name="config"></param>
        public ChartsSeq(ToolMonitorSeq toolMonitorSeq, SearchConfig config)
        {
            // Config.SelectedMcs decides which machines every search and every dictionary
            // initialization covers.
            Config = config;
            // MainSeq.Mcs is looked up in CalcSchedule for each machine's display name and
            // SameWorkProcessMc flag.
            MainSeq = toolMonitorSeq;
        }

        /// <summary>
        /// MachineryScheduleを検索して設定
        /// </summary>
        public void SearchScheduleData()
        {
            var args = new SearchMachineryScheduleArgs();
            // The window runs from 24 hours before to 24 hours after the current local time and is
            // converted to UTC before going to the service; results are turned back to local time
            // below.
            args.SearchStart = (DateTime.Now.AddDays(-1)).ToUniversalTime().ToUnspecifiedTime();
            args.SearchEnd = (DateTime.Now.AddDays(1)).ToUniversalTime().ToUnspecifiedTime();
            args.McIds = Config.SelectedMcs.ToList();

            List<MachinerySchedule> schedule = 
                Program.Viewer.Service.SearchMachinerySchedule(args);
            // Every selected machine gets a list, so a machine with no schedules still appears in
            // Schedules and later in McIdSchedulePair.
            Schedules.Initialize(Config.SelectedMcs, x => new List<MachinerySchedule>());

            foreach (MachinerySchedule s in schedule)
            {
                s.DateToLocalTime();
                // The indexer throws KeyNotFoundException if the service returns a McId that is
                // not one of the keys created above.
                Schedules[s.McId].Add(s);
            }
        }

        /// <summary>
        /// ツール摩耗計算
        /// </summary>
        /// <param name="mcId"></param>
        /// <param name="list"></param>
        /// <param name="curLifeList"></param>
        public Dictionary<ToolLife,ToolLifeCharts> CalcToolWearRate(string mcId, List<ScheduleInfo> list, List<ToolLife> curLifeList)
        {
            // Reads rows loaded by SearchMcToolWearRate; the indexer throws if no entry exists for
            // this mcId.
            List<McToolWearRate> dbData = ToolWearRate[mcId];
            var wearRateList = new Dictionary<
                ScheduleInfo, List<McToolWearRate>>();

            foreach (var schedule in list)
            {
                wearRateList[schedule] = new List<McToolWearRate>();

                // An ordinary schedule keeps only the stored rows whose process name and parts
                // number match it, while a calculated schedule gets one merged row per tool built
                // from all rows of the machine.
                if (schedule.IsCalcSchedule.Not())
                {
                    foreach (var wearRate in dbData)
                    {
                        if (EqualsScheduleToolWear(schedule, wearRate))
                        {
                            wearRateList[schedule].Add(wearRate);
                        }
                    }
                    continue;
                }

                // MergeWearRate runs again for each calculated schedule, so each one receives its
                // own merged objects.
                wearRateList[schedule].AddRange(MergeWearRate(dbData));
            }
            var lifeSchedules = new Dictionary<ToolLife,KeyValueList<ScheduleInfo,McToolWearRate>>();
            foreach (var schedule in wearRateList)
            {
                var scheduleInfo = schedule.Key;
                var mcToolWearRates = schedule.Value;
                // Every tool in curLifeList gets an entry, even one with no matching rows; such
                // empty entries are dropped in CalcTopWearRateList.
                foreach (var toolLife in curLifeList)
                {
                    if(lifeSchedules.ContainsKey(toolLife).Not())
                        lifeSchedules.Add(toolLife,new KeyValueList<ScheduleInfo, McToolWearRate>());
                    // Tool numbers are matched ignoring case; a tool may collect several rows per
                    // schedule, and pairs are added in the order the schedules are enumerated.
                    foreach (var toolWear in mcToolWearRates.Where(item=>toolLife.ToolNo.EqualsIgnoreCase(item.ToolNo)))
                    {
                        lifeSchedules[toolLife].Add(scheduleInfo,toolWear);
                    }
                }
            }

            // Picks up to ToolLimit tools ranked by urgency; the chart is then built only for
            // them, over the full schedule list.
            var topTools =
                CalcTopWearRateList(lifeSchedules);

            return CalcToolChart(topTools, list);
        }

        /// <summary>
        /// 摩耗データ取得
        /// 工法名と図号が同じ設備の場合
        /// 摩耗率　Nullの場合 0
        /// nullを0にする
        /// </summary>
        /// <returns></returns>
        private List<McToolWearRate> MergeWearRate(List<McToolWearRate> baseData)
        {
            // Rows are grouped by the exact ToolNo string, unlike the case-insensitive match in
            // CalcToolWearRate.
            var wearRateDict = new Dictionary<string, List<McToolWearRate>>();

            foreach (var wearRate in baseData)
            {
                if (wearRateDict.ContainsKey(wearRate.ToolNo).Not())
                {
                    wearRateDict[wearRate.ToolNo] = new List<McToolWearRate>();
                }
                wearRateDict[wearRate.ToolNo].Add(wearRate);
            }

            var meargeWearRateList = new List<McToolWearRate>();
            foreach (var (toolNo, wearRates) in wearRateDict)
            {
                var resultRate = new McToolWearRate();

                // Identifying fields come from the first row of the group; CalcToolChart accepts
                // any row for a calculated schedule without checking them.
                resultRate.ToolNo = wearRates.First().ToolNo;
                resultRate.ProcessName = wearRates.First().ProcessName;
                resultRate.PartsNum = wearRates.First().PartsNum;
                resultRate.PartsNum = wearRates.First().PartsNum;

                var configData = new ToolWearRateDataConfig();
                var GetToolWearRateConfigList = wearRates.Select(x=>x.GetToolWearRateConfig()).ToList();
                
                // Only the value types present as keys in a new ToolWearRateDataConfig are merged;
                // a row lacking one contributes its default through ValueOrDefault, which the
                // summary above treats as 0.
                foreach (var toolChargeValueType in configData.WearRateIncreaseValues.Keys.ToList())
                {
                    var valueList = new List<double>();
                    foreach (var wearInfo in GetToolWearRateConfigList)
                    {
                        valueList.Add(wearInfo.WearRateIncreaseValues.ValueOrDefault(toolChargeValueType));
                    }
                    // Using the median keeps one outlying row from moving the result: rows with 2,
                    // 5 and 40 give 5.
                    configData.WearRateIncreaseValues[toolChargeValueType] = valueList.Median();
                }
                resultRate.SetToolWearRateConfig(configData);
                meargeWearRateList.Add(resultRate);
            }
            return meargeWearRateList;
        }

        /// <summary>
        /// ツール別チャート計算
        /// </summary>
        /// <param name="topTools"></param>
        /// <param name="list"></param>
        /// <returns></returns>
        private Dictionary<ToolLife,ToolLifeCharts> CalcToolChart(Dictionary<ToolLife, List<McToolWearRate>> topTools, List<ScheduleInfo> list)
        {
            try
            {
                var result = new Dictionary<ToolLife,ToolLifeCharts>();

                // Per-tool accumulators. lifeAmountValues sums wear added by running and future
                // schedules, befoPercentValues holds the previous percentage starting from the
                // tool's LifePercent, and toolWearRates sums wear of finished schedules.
                result.Initialize(topTools.Keys.ToList(), x => new ToolLifeCharts());

                var lifeAmountValues = new Dictionary<ToolLife, double>();
                lifeAmountValues.Initialize(topTools.Keys.ToList(), x => 0);

                var befoPercentValues = new Dictionary<ToolLife, double>();
                befoPercentValues.Initialize(topTools.Keys.ToList(), x => x.LifePercent);

                var toolWearRates = new Dictionary<ToolLife,double>();
                //合計調整値の計算
                toolWearRates.Initialize(topTools.Keys.ToList(), x => 0);

                foreach (var schedule in list)
                {
                    // Stops at the first schedule not yet ended, so only the finished schedules at
                    // the front of the list are summed.
                    if (schedule.ProcessEnd>DateTime.Now)
                    {
                        break;
                    }

                    foreach (var (key, wearRates) in topTools)
                    {
                        // A calculated schedule takes the tool's first row; other schedules need a
                        // row with matching process and parts number, and tools without one are
                        // skipped for this schedule.
                        var wearRate = wearRates.FirstOrDefault(x => schedule.IsCalcSchedule || EqualsScheduleToolWear(schedule, x));
                        if (wearRate != null)
                        {
                            var configData = wearRate.GetToolWearRateConfig();
                            toolWearRates[key] += configData.WearRateIncreaseValues[key.ToolLifeType];
                        }
                    }
                }

                var lifeInfos = new Dictionary<ToolLife,LifeInfo>();
                lifeInfos.Initialize(topTools.Keys.ToList(), x => new LifeInfo());

                // Works on a percentage scale (100 = life reached), unlike the 0 to 1 fractions of
                // the past branch. Example: ToolLifeValue 90, ToolLifeConfigValue 100 and remLife
                // 6 give 96, so NoLimitOver. A next remLife 8 gives (90+8+6)/100*100 = 104 and
                // LimitOverInProcess. The schedule after that sees befoRatio 104 and is
                // AlreadyLimitOver.
                void SetLifeState(ToolLife key,double remLife,ToolChartInfo chartInfo)
                {
                    var ratio = ((key.ToolLifeValue + remLife + lifeAmountValues[key]) / key.ToolLifeConfigValue) * 100;
                    var befoRatio = befoPercentValues[key];
                    // The sum is updated after the ratio so this schedule's wear is counted
                    // exactly once in it.
                    lifeAmountValues[key] += remLife;
                    //寿命超えかどうか
                    if (befoRatio >= 100)
                    {
                        chartInfo.LifeState = ToolLifeStateType.AlreadyLimitOver;
                    }
                    else if (ratio < 100)
                    {
                        chartInfo.LifeState = ToolLifeStateType.NoLimitOver;
                    }
                    else
                    {
                        chartInfo.LifeState = ToolLifeStateType.LimitOverInProcess;
                    }
                    befoPercentValues[key] = ratio;
                }

                foreach (var schedule in list)
                {
                    // Each schedule is handled as finished, running now, or ahead;
                    // scheduleProgressRate is the elapsed share of the schedule and is only used
                    // for the running one.
                    var schedulePast = schedule.ProcessEnd < DateTime.Now;
                    var isBetweenSchedule = DateTime.Now.IsBetween(schedule.ProcessStart, schedule.ProcessEnd);
                    var scheduleProgressRate = (DateTime.Now - schedule.ProcessStart).TotalMinutes /
                                               (schedule.ProcessEnd - schedule.ProcessStart).TotalMinutes;
                    var isSchedule = schedule.ProcessStart > DateTime.Now;

                    foreach (var (key, wearRates) in topTools)
                    {
                        var wearRate = wearRates.FirstOrDefault(x => schedule.IsCalcSchedule || EqualsScheduleToolWear(schedule, x));
                        var lifeInfo = lifeInfos[key];
                        if (wearRate != null)
                        {
                            var calcWear = wearRate.GetToolWearRateConfig();
                            var charts = result[key];

                            var chartInfo = new ToolChartInfo
                            {
                                ProcessStart = schedule.ProcessStart,
                                ProcessEnd = schedule.ProcessEnd
                            };

                            //予定か過去予定かで判断
                            if (schedulePast)
                            {
                                //寿命を過ぎているツール
                                if (Math.Max(key.ToolLifeValue - toolWearRates[key], 0) / key.ToolLifeConfigValue >= 1)
                                {
                                    // Subtracting toolWearRates gives the life value before the
                                    // finished schedules, clamped at 0; if that baseline already
                                    // reaches the configured life, every past schedule is marked
                                    // over.
                                    chartInfo.LifeState = ToolLifeStateType.AlreadyLimitOver;
                                }
                                else
                                {
                                    lifeInfo.SumLife +=
                                        calcWear.WearRateIncreaseValues[key.ToolLifeType];

                                    // Example: ToolLifeValue 80, past wear 30 and config 100 give
                                    // baseline 50; a first past schedule adding 20 gives 70/100 =
                                    // 0.7 and NoLimitOver, so the sums replay the history toward
                                    // the current value.
                                    var curLife = Math.Max(key.ToolLifeValue - toolWearRates[key], 0) + lifeInfo.SumLife;

                                    var befoRatio = lifeInfo.LifePercent;
                                    lifeInfo.LifePercent = curLife / key.ToolLifeConfigValue;

                                    // befoRatio is the previous past schedule's fraction, 0 for
                                    // the first since LifeInfo starts empty, so only schedules
                                    // after the crossing become AlreadyLimitOver.
                                    if (befoRatio > 1)
                                    {
                                        chartInfo.LifeState = ToolLifeStateType.AlreadyLimitOver;
                                    }
                                    else if (lifeInfo.LifePercent<1)
                                    {
                                        chartInfo.LifeState = ToolLifeStateType.NoLimitOver;
                                    }
                                    else
                                    {
                                        chartInfo.LifeState = ToolLifeStateType.LimitOverInProcess;
                                    }
                                }
                            }
                            else if (isBetweenSchedule)
                            {
                                var addValue = 0.0;

                                // For AmountOfLifeOver the whole increase is charged; other types
                                // charge only the unfinished share. Example: 15 of 60 minutes done
                                // gives 0.25, so an increase of 8 adds 6.
                                if (key.ToolLifeType == ToolChangeValueType.AmountOfLifeOver)
                                {
                                    addValue = calcWear.WearRateIncreaseValues[key.ToolLifeType];
                                }
                                else
                                {
                                    addValue = calcWear.WearRateIncreaseValues[key.ToolLifeType] * (1 - scheduleProgressRate);
                                }

                                SetLifeState(key, addValue, chartInfo);

                            }
                            else if (isSchedule)
                            {
                                var addValue = calcWear.WearRateIncreaseValues[key.ToolLifeType];
                                SetLifeState(key, addValue, chartInfo);
                            }

                            // Every schedule with a matching row adds one chart entry, in schedule
                            // order.
                            charts.Charts.Add(chartInfo);
                        }
                    }
                }

                return result;
            }
            catch (Exception e)
            {
                // The error is handed to Program.SetErr and then rethrown with its stack trace
                // kept.
                Program.SetErr(e);
                throw;
            }
        }

        /// <summary>
        /// スケジュール別の、ツールリスト
        /// </summary>
        /// <param name="baseData"></param>
        /// <returns></returns>
        private Dictionary<ToolLife, List<McToolWearRate>> CalcTopWearRateList(Dictionary<ToolLife,KeyValueList<ScheduleInfo,McToolWearRate>> baseData)
        {
            // toolSumRatio holds, per tool, the wear of the finished schedules up to the first one
            // still running or ahead, the same cut-off as in CalcToolChart.
            var toolSumRatio = new Dictionary<ToolLife,double>();

            //過去スケジュール分の摩耗量を算出
            foreach (var toolLife in baseData.Keys.ToList())
            {
                var sum = 0.0;
                foreach (var (schedule, wear) in baseData[toolLife])
                {
                    if (schedule.ProcessEnd > DateTime.Now)
                    {
                        break;
                    }
                    var wearConfig = wear.GetToolWearRateConfig();
                    sum += wearConfig.WearRateIncreaseValues[toolLife.ToolLifeType];
                }
                toolSumRatio[toolLife] = sum;
            }

            var lifeInfos = new Dictionary<ToolLife,LifeInfo>();

            foreach (var toolLife in baseData.Keys.ToList())
            {
                var wearRates = baseData[toolLife];
                // Tools with no matching rows get no LifeInfo and are never returned.
                if (wearRates.Count>0)
                {
                    lifeInfos[toolLife] = new LifeInfo();
                    var lifeInfo = lifeInfos[toolLife];
                    // The baseline is the life value before the finished schedules, clamped at 0;
                    // a baseline at or above the configured life marks the tool as already over.
                    lifeInfo.AlreadyLimitOver = Math.Max(toolLife.ToolLifeValue - toolSumRatio[toolLife], 0) / toolLife.ToolLifeConfigValue >= 1;
                    lifeInfo.SumLife = 0;
                    foreach (var (schedule, wear) in wearRates)
                    {
                        var wearConfig = wear.GetToolWearRateConfig();

                        lifeInfo.SumLife +=
                            wearConfig.WearRateIncreaseValues[toolLife.ToolLifeType];

                        // The walk replays every pair from the baseline; at the first pair whose
                        // cumulative fraction reaches 1 it records that schedule's start as the
                        // limit date and stops, so later pairs add nothing to AftSumLife.
                        var curLife = Math.Max(toolLife.ToolLifeValue - toolSumRatio[toolLife], 0) + lifeInfo.SumLife;

                        lifeInfo.LifePercent = curLife / toolLife.ToolLifeConfigValue;

                        if (lifeInfo.LimitOverScheduleDate == default && lifeInfo.LifePercent >= 1)
                        {
                            lifeInfo.LimitOverScheduleDate = schedule.ProcessStart;
                            break;
                        }

                        if (schedule.ProcessEnd>DateTime.Now)
                        {
                            // AftSumLife sums, as fractions of the configured life, the wear of
                            // pairs whose schedule has not ended, up to the limit point; the
                            // comparer uses it as a tie-break.
                            lifeInfo.AftSumLife += wearConfig.WearRateIncreaseValues[toolLife.ToolLifeType] /
                                                   toolLife.ToolLifeConfigValue;
                        }
                    }
                }
            }

            // Sorting descending with LifeInfo as comparer puts the most urgent tools first; the
            // loop keeps at most ToolLimit (5) of them.
            var results = lifeInfos.OrderByDescending(x => x.Value, new LifeInfo()).Keys()
                .ToList();
            var resultDict = new Dictionary<ToolLife,List<McToolWearRate>>();
            foreach (var key in results)
            {
                resultDict[key] = baseData[key].Select(x => x.Value).ToList();
                if (resultDict.Count >= ToolLimit)
                {
                    break;
                }
            }
          
            return resultDict;
        }

        /// <summary>
        /// 摩耗率検索
        /// </summary>
        public void SearchMcToolWearRate()
        {
            var args = new SearchMcToolWearRateArgs();

            // Only McIds is set on the search arguments.
            args.McIds = Config.SelectedMcs.ToList();

            var wearList = Program.Viewer.Service.SearchMcToolWearRate(args);

            ToolWearRate.Initialize(Config.SelectedMcs,x => new List<McToolWearRate>());

            foreach (McToolWearRate wear in wearList)
            {
                // Rows are bucketed by McId for CalcToolWearRate; a McId outside SelectedMcs makes
                // the indexer throw.
                ToolWearRate[wear.McId].Add(wear);
            }
        }

        public void RefreshDbData(ScheduleDbData dbData)
        {
            // Order matters: CalcSchedule reads Schedules filled by SearchScheduleData, and
            // CalcToolWearRate later reads ToolWearRate filled by SearchMcToolWearRate.
            SearchScheduleData();
            SearchMcToolWearRate();
            CalcSchedule(dbData);
        }

        /// <summary>
        /// 摩耗率のスケジュールと現在のスケジュールの一致判別
        /// </summary>
        /// <param name="info"></param>
        /// <param name="rate"></param>
        /// <returns></returns>
        private static bool EqualsScheduleToolWear(ScheduleInfo info, McToolWearRate rate)
        {
            // Rows for which UseMainProgram is true never match an ordinary schedule.
            if (rate.UseMainProgram())
            {
                return false;
            }

            if (info.ProcessName.EqualsIgnoreCase(rate.ProcessName).Not())
            {
                return false;
            }

            // Parts numbers are compared through EqualsPartsNum, while the process name above is
            // compared ignoring case.
            if (info.PartsNo.EqualsPartsNum(rate.PartsNum).Not())
            {
                return false;
            }

            return true;
        }

        #region 予定作成

        /// <summary>
        /// 予定一覧作成
        /// </summary>
        /// <param name="dbData"></param>
        private void CalcSchedule(ScheduleDbData dbData)
        {
            // The pairing is rebuilt from scratch on every refresh.
            McIdSchedulePair.Clear();

            foreach (var (mcId,schedules) in Schedules)
            {
                // The machine entry in MainSeq.Mcs supplies the display name and the
                // SameWorkProcessMc flag that decides where the schedules come from.
                var mcInfo = MainSeq.Mcs.FirstOrDefault(x => x.McId == mcId);

                var key = new McIdInfo
                {
                    McId = mcId,
                    SystemNo = 0,
                    Name = mcInfo.Name
                };

                McIdSchedulePair[key] = new List<ScheduleInfo>();

                // Only machines not flagged SameWorkProcessMc use the searched machinery
                // schedules, sorted by start so ValidateScheduleList can compare neighbours.
                if (!mcInfo.SameWorkProcessMc)
                {
                    foreach (var schedule in schedules.OrderBy(x => x.StartDate))
                    {
                        var calc = new ScheduleInfo
                        {
                            ProcessStart = schedule.StartDate,
                            ProcessEnd = schedule.EndDate,
                            ProcessName = schedule.ProcessName,
                            PartsNo = schedule.PartsNum
                        };

                        McIdSchedulePair[key].Add(calc);
                    }

                    //日時前後チェック
                    ValidateScheduleList(McIdSchedulePair[key]);
                }
            }

            // The second pass fills flagged machines, whose lists are still empty here, with the
            // schedules ScheduleDbData calculates for them.
            foreach (var (key, list) in McIdSchedulePair)
            {
                if (
                    MainSeq.Mcs.FirstOrDefault(x => x.McId == key.McId).SameWorkProcessMc)
                {
                    //dbからのデータを予定に追加(同じ工程の設備の場合)
                    list.AddRange(dbData.CalcSchedule(key.McId));
                }
            }
        }

        private void ValidateScheduleList(List<ScheduleInfo> list)
        {
            // The loop runs over a copy so entries can be removed from list without disturbing the
            // index.
            var tmpList = list.ToList();
            ScheduleInfo befo = null;
            for (int i = 0; i < tmpList.Count; i++)
            {
                var schedule = tmpList[i];

                // Schedules of zero or negative length are dropped and logged.
                if (schedule.ProcessStart >= schedule.ProcessEnd)
                {
                    list.Remove(schedule);
                    Program.AddLog(
                        this.Method(nameof(ValidateScheduleList)),
                        $"Remove Start={schedule.ProcessStart} End={schedule.ProcessEnd}");
                    continue;
                }
                
                if (befo == null)
                {
                    befo = schedule;
                }
                else
                {
                    //終了時間が開始時間より過去→工程重複
                    if (befo.ProcessEnd > schedule.ProcessStart)
                    {
                        // befo moves only to kept schedules. Example: with 8:00–10:00 kept,
                        // 9:30–11:00 is removed, and 10:00–12:00 is kept because touching ends do
                        // not count as overlap.
                        list.Remove(schedule);
                        Program.AddLog(
                            this.Method(nameof(ValidateScheduleList)),
                            $"Remove BefoEnd={befo.ProcessEnd} CurStart={schedule.ProcessStart}");
                        continue;
                    }
                    befo = schedule;
                }
            }
        }
        #endregion
        /// <summary>
        /// ライフ状態分類用
        /// </summary>
        private class LifeInfo : IComparer<LifeInfo>
        {
            /// <summary>
            /// Cumulative wear added during the replay in CalcTopWearRateList; LifePercent below is
            /// the fraction of configured life after the last replayed pair.
            /// </summary>
            public double SumLife { get; set; }
            /// <summary>
            /// Start of the schedule at which the tool reaches its limit; stays default when it
            /// never does within the list.
            /// </summary>
            public DateTime LimitOverScheduleDate { get; set; }
            public bool AlreadyLimitOver { get; set; }
            public double LifePercent { get; set; }
            /// <summary>
            /// Wear of schedules not yet ended, as a fraction of the configured life.
            /// </summary>
            public double AftSumLife { get; set; }

            /// <summary>
            /// A larger result means more urgent, because callers sort descending; null ranks
            /// lowest.
            /// </summary>
            public int Compare(LifeInfo x, LifeInfo y)
            {
                if (y == null)
                {
                    return 1;
                }

                if (x == null)
                {
                    return -1;
                }

                if (x.AlreadyLimitOver && y.AlreadyLimitOver)
                {
                    // When both are already over, the higher fraction ranks first.
                    return x.LifePercent.CompareTo(y.LifePercent);
                }

                //日付が一緒の場合は残る時間で比較
                if (x.LimitOverScheduleDate == y.LimitOverScheduleDate)
                {
                    // Equal dates, including both never reaching the limit, fall back to upcoming
                    // wear, larger first.
                    return x.AftSumLife.CompareTo(y.AftSumLife);
                }

                if (x.LimitOverScheduleDate.IsDefault() || y.LimitOverScheduleDate.IsDefault())
                {
                    // If only one reaches its limit, the life fractions decide.
                    return x.LifePercent.CompareTo(y.LifePercent);
                }
                // Arguments are reversed so an earlier limit date ranks higher: A at 10:00 and B
                // at 14:00 give Compare(A, B) = 1.
                return y.LimitOverScheduleDate.CompareTo(x.LimitOverScheduleDate);
            }
        }
    }
}
