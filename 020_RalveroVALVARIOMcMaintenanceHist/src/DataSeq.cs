/*
 * Runs a maintenance-history search for the selected machines and reshapes the results into
 * per-machine lists and a month-by-day calendar. SearchAndPrepare drives the work in a fixed
 * order: Search fills the item, accident and accident-document results, PrepareDisplayData builds
 * DisplayData from them, and PrepareCalendarData builds CalendarData from DisplayData. Each phase
 * runs under a progress dialog. In cancelable mode, a pending cancellation ends the current phase
 * early and the call returns false. Properties assigned before that point keep their new values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ralvero.Common;
using Ralvero.Common.Data;
using Ralvero.VALVARIO.KMLib;
using Ralvero.VALVARIO.KMLib.TimeBasedMaintenances;
using Ralvero.VALVARIO.McMaintenanceHistoryPlanPlugin.ViewModels;
using Ralvero.VALVARIO.ViewerPluginBase;
using GalleVio;
using GalleVio.AzureDb;
using GalleVio.AzureDb.SearchConditions;
using GalleVio.ServiceArgses;
using GalleVio.SqlServerModel;
using static Ralvero.Common.Data.IDictionaryMixIn;
using static Ralvero.Common.Data.IEnumerableMixIn;
using static Ralvero.Common.Data.KeyValuePairMixIn;

namespace Ralvero.VALVARIO.McMaintenanceHistoryPlanPlugin
{
    internal class DataSeq
    {
        #region プロパティ
        //親クラス
        private McMaintenanceHistoryPlanSeq Seq { get; }

        //検索条件
        public SearchCondition Condition { get; } = new SearchCondition();

        //検索結果(メンテナンス項目)
        public McMaintenanceItemSearchResult MaintenanceItemSearchRes { get; private set; }
            = new McMaintenanceItemSearchResult();

        //検索結果(事故)
        public Dictionary<string,List<McAccident>> Accidents { get; private set; }
            = new Dictionary<string, List<McAccident>>();

        //検索結果(事故書類情報)
        public Dictionary<string,List<McAccidentDocumentInfo>> AccidentDocumentInfos { get; private set; } 
            = new Dictionary<string, List<McAccidentDocumentInfo>>();

        //検索データからリスト表示用に整理した結果
        //key:車番
        public Dictionary<string, List<McMaintenanceHistoryDataColumnsBase>> DisplayData { get; private set; } 
            = new Dictionary<string, List<McMaintenanceHistoryDataColumnsBase>>();
        #endregion

        #region 初期化
        public DataSeq(McMaintenanceHistoryPlanSeq seq)
        {
            Seq = seq;
            // Condition is created by its initializer and then filled from the configured search
            // condition, so each instance starts from the configured values.
            Condition.CopyFrom(Seq.Config.SearchCondition);
        }
        #endregion

        #region データ処理
        //検索およびデータ準備を行う
        //cancelable キャンセル可能とするか
        //戻: true完了 false中止されたなど
        public bool SearchAndPrepare(bool cancelable)
        {
            // Display data is built only after a search has finished, because it reads every
            // search result.
            if (!SearchHistory(cancelable)) return false;
            if (!PrepareAllDisplayData(cancelable)) return false;//一覧用データ
            return true;
        }

        //検索
        //cancelable キャンセル可能とするか
        //戻: true完了 false中止されたなど
        private bool SearchHistory(bool cancelable)
        {
            if (!cancelable)
            {
                // Without cancellation the phase cannot stop early, so the result is always true.
                Skin.Progress(ResStr(1), () => Search());
                return true;
            }
            else
            {
                // ret stays false unless the callback runs to its end, which covers a cancellation
                // inside Search or a callback that never completes.
                var ret = false;
                Skin.ForcedCancelableProgress(ResStr(1), args =>
                {
                    Search(args);
                    ret = !Cancel(args);
                });
                return ret;
            }
        }

        //表示データ準備を一通り
        //cancelable キャンセル可能とするか
        //戻: true完了 false中止されたなど
        private bool PrepareAllDisplayData(bool cancelable)
        {
            if (!cancelable)
            {
                Skin.Progress(ResStr(2), () => {
                    PrepareDisplayData();
                    // The calendar is filled from DisplayData, so it must be prepared after it.
                    PrepareCalendarData();//表示データに基づく
                });
                return true;
            }
            else
            {
                bool ret = false;
                Skin.ForcedCancelableProgress(ResStr(2), args =>
                {
                    if (!PrepareDisplayData(args)) return;
                    if (!PrepareCalendarData(args)) return;
                    ret = true;
                });
                return ret;
            }
        }

        //検索を行う
        private void Search(SkinCancelableProgressArgs args = null)
        {
            // In non-cancelable mode args is null, and Cancel then reports no cancellation, so
            // every query runs.
            MaintenanceItemSearchRes = Program.Viewer.Service.SearchMcMaintenanceItem(Condition.ForMcMaintenanceItem);
            if (Cancel(args)) return;

            Accidents = Program.Viewer.Service.SearchDwhMcAccidents(
                Condition.ForMcAccident
                );
            if (Cancel(args)) return;

            // Documents are looked up by the Ids of all accidents across all machines, so this
            // query must follow the accident search.
            AccidentDocumentInfos = Program.Viewer.Service.SearchDwhMcAccidentDocumentInfos(
                new SearchMcAccidentDocumentInfoArgs
                {
                    MaintenanceIds = Accidents.Values.Flat().Select(x => x.Id).ToList()
                }
                );
            if (Cancel(args)) return;
        }

        //検索データからリスト表示用に整理した結果
        private bool PrepareDisplayData(SkinCancelableProgressArgs args = null)
        {
            // Runs on the item search result with the condition's inspection date range before
            // McInspections is read below.
            TimeBasedMaintenanceSeqBase.CalcMcInspectionSchedules(
                MaintenanceItemSearchRes,
                Condition.ForMcMaintenanceItem.InspectionScheguledFromToDateRange
                );
            if (Cancel(args)) return false;

            //全メンテナンス項目を点検IDで索引を作る
            var allMaintenanceItems = new Dictionary<string, McMaintenanceItem>();
            // Builds an index from item Id to item. A repeated Id keeps the last item seen.
            MaintenanceItemSearchRes.McMaintenanceItems.ForEach((_, items) =>
                items.ForEach(x => allMaintenanceItems[x.Id] = x));
            if (Cancel(args)) return false;

            // Lists are created only for selected machine IDs. Rows for any other machine find no
            // list, and the ?. below skips them.
            var mcIdToLists = Condition.SelectedMcIdList.ToDictionary(x => x, _ => new List<(MachineInfo MachineInfo, List<object> DataList)>());

            //点検
            foreach (var (maintenanceId, inspections) in MaintenanceItemSearchRes.McInspections)
            {
                if (Cancel(args)) return false;

                // An inspection whose maintenance ID has no indexed item is paired with an empty
                // item.
                var maintenanceItem = allMaintenanceItems.ValueOrDefault(maintenanceId, new McMaintenanceItem());
                // A machine not among the display machines falls back to an empty MachineInfo.
                var machineInfo = Seq.GetDisplayMcs(Condition)
                    .FirstOrDefault(x => x.McId == maintenanceItem.McId, new MachineInfo());

                foreach (var inspection in inspections)
                {
                    if (Cancel(args)) return false;

                    // Each inspection row carries the item followed by the inspection. This object
                    // order is what Create receives for inspections.
                    mcIdToLists.ValueOrDefault(machineInfo.McId)?.Add(
                        (machineInfo, new List<object> { maintenanceItem, inspection })
                        );
                }
            }
            if (Cancel(args)) return false;

            //事故
            foreach (var (mcId, accidents) in Accidents)
            {
                if (Cancel(args)) return false;

                var machineInfo = Seq.GetDisplayMcs(Condition)
                    .FirstOrDefault(x => x.McId == mcId, new MachineInfo());

                foreach (var accident in accidents)
                {
                    if (Cancel(args)) return false;

                    // An accident without documents gets an empty list, so every accident row has
                    // two objects.
                    var accidentDocumentInfos = AccidentDocumentInfos.ValueOrDefault(accident.Id, new List<McAccidentDocumentInfo>());

                    mcIdToLists.ValueOrDefault(mcId)?.Add(
                        (machineInfo, new List<object> { accident, accidentDocumentInfos })
                        );
                }
            }
            if (Cancel(args)) return false;

            // Rows are sorted per machine by date. OrderBy is stable, so when dates tie,
            // inspections stay ahead of accidents because they were added first.
            DisplayData = mcIdToLists.ToDictionary(
                x => x.Key,
                x => x.Value
                    .ToList(
                        y => McMaintenanceHistoryDataColumnsBase.Create(y.MachineInfo, y.DataList.ToArray())
                        )
                    .OrderBy(y => y.OccuredOrScheduledDate)
                    .ToList()
                );
            if (Cancel(args)) return false;

            return true;
        }

        //RangeがCalendarの場合の、カレンダー表示のためのデータを準備
        private bool PrepareCalendarData(SkinCancelableProgressArgs args = null)
        {
            // One key per month of the period, one key per day of that month, and an empty list
            // per DisplayData machine. For example, a period covering a 31-day month and a 30-day
            // month gives 61 day entries.
            CalendarData =//年月毎
                DateTimeMixIn.ToAllFirstOfYearMonth(Condition.Period)
                .ToDictionary(
                    ym => ym,
                    ym => DateTimeMixIn.ToAllDayOfMonth(ym)
                        .ToDictionary(
                            ymd => ymd,
                            e => DisplayData.Keys
                                .ToDictionary(
                                    mcId => mcId,
                                    _ => new List<McMaintenanceHistoryDataColumnsBase>()
                                    ))
                    );
            if (Cancel(args)) return false;

            //カレンダーに車番やメッセージ毎に格納
            DisplayData.ForEach((mcId, datas) =>
            {
                datas.ForEach(data =>
                {
                    // Entries whose month lies outside the period are skipped. Day keys are
                    // midnight values, so an entry is looked up by its date.
                    if (!CalendarData.TryGetValue(data.OccuredOrScheduledDate.ToFirstDayOfMonth(), out var e)) return;
                    // A date with no matching day key yields null and the row is dropped.
                    var x = e.ValueOrDefault(data.OccuredOrScheduledDate.Date);
                    if (x == null) return;
                    // Every DisplayData machine was given a list for each day above, so the lookup
                    // finds one.
                    x.ValueOrDefault(mcId)?.Add(data);
                });
            });
            if (Cancel(args)) return false;

            //車番すべてをまとめる
            CalendarData.ForEach((ym, monthCalendar) =>
                monthCalendar.ForEach((ymd, datasByMc) =>
                    datasByMc[Seq.McIdForAllMc] = datasByMc.Values.Flat()
                        .OrderBy(x => x.OccuredOrScheduledDate).ToList()//ソートだけやる
                    )
                );
            if (Cancel(args)) return false;

            return true;
        }

        //キャンセル判定
        private static bool Cancel(SkinCancelableProgressArgs args)
            => (args?.CancellationPending).GetValueOrDefault(false);
        #endregion

        #region カレンダー表示用
        //表示月が範囲の場合、その年月ごとだけに絞り込む。
        //key1:年月（月の1日) key2:日（その日の0時) key3車番(AllMcの場合は Seq.McIdForAllMcで固定) value: item
        public Dictionary<DateTime, Dictionary<DateTime, Dictionary<string, List<McMaintenanceHistoryDataColumnsBase>>>> 
            CalendarData { get; private set; }
            = new Dictionary<DateTime, Dictionary<DateTime, Dictionary<string, List<McMaintenanceHistoryDataColumnsBase>>>>();
        #endregion

        #region 名称
        //指定番号の名称を返す
        private static string ResStr(int no) => ViewerPlugin.ResStr.Get(nameof(DataSeq), no);
        #endregion
    }
}
