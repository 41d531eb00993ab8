/*
 * Loads the maintenance items for the current search condition and generates the inspection dates
 * each item's cycle gives inside the search range. It then buckets inspections under the header
 * dates of the current display unit to feed a maintenance grid. UpdateMcMaintenanceItems must run
 * before GetTableData because it fills SearchResult and AllMaintenanceItems. GetTableData in turn
 * rebuilds DisplayInspectionCalenders, which the inspection dialogs read. Derived classes supply
 * the owner window, search condition, machine selection, viewer flag and UpdateForm, which runs
 * after a dialog reports a change. Only in viewer mode do dialogs receive the machine and a cloned
 * image; otherwise they get nulls and open for logging or entry.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Ralvero.Common;
using Ralvero.Common.Data;
using Ralvero.Common.UI;
using Ralvero.VALVARIO.KMLib.Columns;
using Ralvero.VALVARIO.KMLib.Forms;
using Ralvero.VALVARIO.KMLib.TimeBasedMaintenances.Documents;
using Ralvero.VALVARIO.KMV.DataSources;
using GalleVio;
using GalleVio.AzureDb;
using GalleVio.AzureDb.SearchConditions;
using GalleVio.SqlServerModel;
using GalleVio.TimeBasedMaintenance;

namespace Ralvero.VALVARIO.KMLib.TimeBasedMaintenances {
    public abstract class TimeBasedMaintenanceSeqBase {
        #region property
        #region abstract property
        /// <summary>
        /// Parent window for the modal dialogs opened from this class.
        /// </summary>
        protected abstract IWin32Window OwnerForm { get; }
        /// <summary>
        /// Read on every reload, which also sets McIdFilterEnabled on it; its scheduled from/to
        /// range bounds schedule generation.
        /// </summary>
        protected abstract McMaintenanceItemSearchCondition SearchCondition { get; }
        /// <summary>
        /// UI上、選択されている機種
        /// </summary>
        public abstract MachineInfo DisplayMc { get; }
        public abstract bool IsViewer { get; }
        #endregion abstract property
        #region virtual property
        /// <summary>
        /// UI上、選択されている機種達
        /// </summary>
        public virtual List<MachineInfo> DisplayMcs { get; protected set; } = new List<MachineInfo>();
        /// <summary>
        /// Keyed by column name; SelectVisibleColumn writes into it without creating it, so a
        /// derived class must assign it first.
        /// </summary>
        public virtual Dictionary<string, bool> ClmVisibles { get; set; }
        #endregion virtual property
        #region public property
        /// <summary>
        /// Reset in place through Set; GetTableData hands callers a copy, so the table data they
        /// receive is a snapshot.
        /// </summary>
        public InspectionDisplayCondition DisplayCondition { get; protected set; } = new InspectionDisplayCondition();
        /// <summary>
        /// Keyed by the McInspections key, which CalcMcInspectionSchedules fills with maintenance
        /// item ids, then by header date; rebuilt only inside GetTableData, so the dialogs see the
        /// buckets from the last table build.
        /// </summary>
        protected Dictionary<string, Dictionary<DateTime, List<McInspection>>> DisplayInspectionCalenders { get; set; }
            = new Dictionary<string, Dictionary<DateTime, List<McInspection>>>();
        protected McMaintenanceItemSearchResult SearchResult { get; set; }
                = new McMaintenanceItemSearchResult();
        /// <summary>
        /// Flat lookup by item id over every machine in the search result, not just the displayed
        /// ones; the dialog methods return silently when an id is missing here.
        /// </summary>
        protected Dictionary<string, McMaintenanceItem> AllMaintenanceItems { get; set; }
            = new Dictionary<string, McMaintenanceItem>();
        #endregion public property
        #endregion property

        #region 初期化系統
        #region abstract
        protected abstract void UpdateForm();
        #endregion abstract
        #region virtal
        /// <summary>
        /// Evaluated on each reset, so it reflects the search condition's dates at that moment.
        /// </summary>
        protected virtual InspectionDisplayCondition InitialDisplayCondition => GetInitialDisplayCondition(SearchCondition);
        /// <summary>
        /// 画面表示時の初期状態で使われる、DisplayConditionを返す。
        /// 派生クラスでInitialDisplayConditionをOverrideすると、画面表示時の初期状態が変わる。
        /// </summary>
        protected static InspectionDisplayCondition GetInitialDisplayCondition(McMaintenanceItemSearchCondition searchCondition) {
            var da = new InspectionDisplayCondition();
            // Monthly is the starting unit, but both the monthly and daily windows get bounds so
            // switching unit later already has a range.
            da.Unit = InspectionDisplayUnit.Monthly;
            da.SearchPeriod = new Range<DateTime>(searchCondition.InspectionScheguledFromDate, searchCondition.InspectionScheguledToDate);
            da.FromDates[InspectionDisplayUnit.Monthly] = searchCondition.InspectionScheguledFromDate;
            da.ToDates[InspectionDisplayUnit.Monthly] = searchCondition.InspectionScheguledToDate;
            var dai = InspectionDisplayUnit.Daily;
            da.FromDates[dai] = searchCondition.InspectionScheguledFromDate;
            // The daily window defaults to the search start date through the end of that same
            // month, e.g. a start on the 10th covers the 10th to the month's last day.
            da.ToDates[dai] = searchCondition.InspectionScheguledFromDate.ToLastDayOfMonth();
            // When today lies in the display period, the daily window moves to the whole current
            // month instead.
            if (da.Period.Contains(DateTime.Today)) {
                da.FromDates[dai] = DateTime.Today.ToFirstDayOfMonth();
                da.ToDates[dai] = DateTime.Today.ToLastDayOfMonth();
            }
            return da;
        }
        #endregion virtal
        #endregion 初期化系統

        #region ロジック
        #region api
        /// <summary>
        /// 保全項目をGetMcMaintenanceItemsで読み直し、点検スケジュールを計算する
        /// resetDisplayConditionがtrueなら表示条件を初期状態に戻す
        /// </summary>
        public virtual void UpdateMcMaintenanceItems(bool resetDisplayCondition) {
            if (resetDisplayCondition) {
                DisplayCondition.Set(InitialDisplayCondition);
            }
            // Validation runs before the search, so an out-of-range condition is corrected before
            // any data is loaded.
            ValidateDisplayCondition();
            GetMcMaintenanceItems();
            // Must follow GetMcMaintenanceItems, because schedule generation walks the freshly
            // loaded SearchResult.
            CalcMcInspectionSchedules();
        }
        #endregion api
        #region default実装
        protected void GetMcMaintenanceItems() {
            SearchCondition.McIdFilterEnabled = true;
            SearchResult = App.Service.SearchMcMaintenanceItem(SearchCondition);
            // Rebuilt from scratch each search; if two machines returned the same item id, the
            // last one seen wins.
            AllMaintenanceItems = new Dictionary<string, McMaintenanceItem>();
            SearchResult.McMaintenanceItems.ForEach((_, items) => {
                items.ForEach(x => { AllMaintenanceItems[x.Id] = x; });
            });
        }
        public McMaintenanceTableData GetTableData() {
            var da = new McMaintenanceTableData();
            // ToDictionary throws if DisplayMcs holds two entries with the same McId.
            da.McInfos = DisplayMcs.ToDictionary(x => x.McId, x => x);
            // Restricts items and inspections to the displayed machines before anything else is
            // derived.
            da.SearchResult = SearchResult.Filter(DisplayMcs.ToList(x => x.McId));
            // Concatenates the per-machine item lists into one list.
            var flatten = da.SearchResult.McMaintenanceItems.Aggregate(new List<McMaintenanceItem>(),
                    (ls, x) => {
                        ls.AddRange(x.Value);
                        return ls;
                    });
            da.MaintenanceRows = new SortableBindingList<McMaintenanceTableColumns>(
                flatten.Where(DisplayCondition.CheckPeriodIsIncludedInMaintenancePeriod).ToList(x => {
                    var row = x.Clone<McMaintenanceTableColumns>();
                    row.McInfo = da.McInfos[row.McId];
                    return row;
                }));
            da.DisplayCondition = DisplayCondition.Copy();
            // Buckets are built from the filtered result, so only displayed machines' inspections
            // reach the calendar.
            CalcDisplayInspectionCalender(da.SearchResult);
            // Each date bucket is reduced to one total state through GetTotalState, including the
            // empty buckets created for dates without inspections.
            da.InspectionStates = DisplayInspectionCalenders.ToDictionary(x => x.Key,
                x => x.Value.ToDictionary(y => y.Key, y => y.Value.ToList(ins => ins.State).GetTotalState()));
            return da;
        }
        /// <summary>
        /// displayの時間に格納し直す。
        /// </summary>
        private void CalcDisplayInspectionCalender(McMaintenanceItemSearchResult searchResult) {
            // Every header date gets an empty list up front, so each item has an entry for every
            // column even with no inspections.
            var headers = DisplayCondition.GetHeaderDates();
            var displayDic = new Dictionary<string, Dictionary<DateTime, List<McInspection>>>();
            foreach (var (key, list) in searchResult.McInspections) {
                displayDic[key] = headers.ToDictionary(x => x, _ => new List<McInspection>());
                foreach (var ins in list) {
                    // ValidateToHeaderDate maps the scheduled date onto a header key; inspections
                    // whose key is not among the current headers are dropped.
                    var h = DisplayCondition.ValidateToHeaderDate(ins.ScheduledDate);
                    if (displayDic[key].ContainsKey(h)) {
                        displayDic[key][h].Add(ins);
                    }
                }
            }
            DisplayInspectionCalenders = displayDic;
        }
        public List<(DateTime date, GridDisplayInfo info)> GetInspectionDateClmInfos() {
            // One column per header date; the header text is also used as the property name the
            // grid binds to.
            return DisplayCondition.GetHeaderDates().ToList(x => {
                var str = DisplayCondition.Unit.GetHeaderDateStr(x);
                return (x, new GridDisplayInfo { Header = str, DisplayProperty = str });
            });
        }
        public bool SelectVisibleColumn(IWin32Window owner, List<string> visibleClms) {
            // The given columns are forced visible before the selection dialog opens; the return
            // value is that dialog's OK result.
            visibleClms.ForEach(x => { ClmVisibles[x] = true; });
            return CommonColumnVisibleSelectForm.SelectAndReflectSettingsWithOk(
                owner, McMaintenanceTableColumns.GetInfos(), ClmVisibles);
        }
        public void ValidateDisplayCondition() => DisplayCondition.Validate();
        #endregion default実装

        #endregion ロジック

        #region 機種計算 スケジューリングも評価
        /// <summary>
        /// For each item, adds generated dates to the existing history, skipping a date only when
        /// the history already holds an inspection at that exact date with IsScheduled set. The
        /// merged list is sorted by date and stored back under the item id, so every item gets a
        /// McInspections entry even without history.
        /// </summary>
        public static void CalcMcInspectionSchedules(McMaintenanceItemSearchResult searchRes, Range<DateTime> period) {
            foreach (var (_, list) in searchRes.McMaintenanceItems) {
                foreach (var maintenanceItem in list) {
                    // CalcMcInspectionCalendarは与えたレンジに依存するので、履歴に不足があればここで追加する
                    searchRes.McInspections.TryGetValue(maintenanceItem.Id, out var inspectionsHistory);
                    if (inspectionsHistory == null) {
                        inspectionsHistory = new List<McInspection>();
                    }
                    var sched = CalcMcInspectionCalendar(maintenanceItem, period)
                                .Where(x => inspectionsHistory.Find(y => y.ScheduledDate == x && y.IsScheduled) is null)
                                .ToList();
                    // Generated inspections carry only machine id, item id and date; all other
                    // fields keep their defaults.
                    inspectionsHistory.AddRange(sched.ToList(x => new McInspection {
                        McId = maintenanceItem.McId,
                        MaintenanceId = maintenanceItem.Id,
                        ScheduledDate = x
                    }));
                    searchRes.McInspections[maintenanceItem.Id] = inspectionsHistory.OrderBy(x => x.ScheduledDate).ToList();
                }
            }
        }
        private void CalcMcInspectionSchedules() {
            // The instance overload always uses the search condition's scheduled range.
            CalcMcInspectionSchedules(SearchResult, SearchCondition.InspectionScheguledFromToDateRange);
        }
        /// <summary>
        /// A default Max on period2 means an open-ended maintenance period, which overlaps whenever
        /// it starts on or before period1's end. Otherwise the four containment tests cover partial
        /// overlap and either range enclosing the other. Only period2's Max is treated as open.
        /// </summary>
        private static bool CheckIntersectPeriods(Range<DateTime> period1, Range<DateTime> period2) {
            if (period2.Max.IsDefault()) {
                return period2.Min <= period1.Max;
            }
            return period1.Contains(period2.Min) || period1.Contains(period2.Max)
                || period2.Contains(period1.Min) || period2.Contains(period1.Max);
        }
        private static List<DateTime> CalcMcInspectionCalendar(McMaintenanceItem maintItem,
                Range<DateTime> inspectionScheduledRange) {
            var maintenanceRange = new Range<DateTime>(maintItem.StartDate, maintItem.EndDate);
            if (!CheckIntersectPeriods(inspectionScheduledRange, maintenanceRange)) {
                return new List<DateTime>();
            }
            // Stops at the earlier of the item's end and the range end; an unset end date falls
            // back to the range end.
            var maxDate = !maintItem.EndDate.IsDefault() && maintItem.EndDate < inspectionScheduledRange.Max
                    ? maintItem.EndDate
                    : inspectionScheduledRange.Max;
            var dates = new List<DateTime>();
            var addInspectionDate = GetAddFuncCycleSpan(maintItem.MaintenanceCycle);
            // Stepping starts at the item's StartDate, not the range start, so dates stay aligned
            // to the cycle; for a 3-month cycle starting in month M and a range from M+4, M and
            // M+3 are skipped while M+6 and M+9 are added.
            for (var date = maintItem.StartDate; date <= maxDate; date = addInspectionDate(date)) {
                if (inspectionScheduledRange.Contains(date)) {
                    dates.Add(date);
                }
            }
            return dates;

            // Any cycle unit other than Month or Day throws.
            System.Func<DateTime, DateTime> GetAddFuncCycleSpan(int span) {
                switch (maintItem.CycleUnit) {
                    // AddMonths clamps to the month's last day, so the 31st plus one month becomes
                    // the 30th, and later steps continue from that clamped day.
                    case CycleUnit.Month: return x => x.AddMonths(span);
                    case CycleUnit.Day: return x => x.AddDays(span);
                    default: throw new ArgumentOutOfRangeException();
                }
            }
        }
        #endregion 機種計算 スケジューリングも評価

        #region virtual func
        /// <summary>
        /// Default has no image, so viewer dialogs get a null image unless a derived class
        /// overrides this.
        /// </summary>
        protected virtual Bitmap GetDisplayImg(string selectedMcId) => null;
        public virtual void AddMaintenanceItem() { }
        /// <summary>
        /// Collects the item's completed inspections from the current calendar buckets, sorted by
        /// date, and shows them in the progress dialog; inspections that fell outside the displayed
        /// headers are not included.
        /// </summary>
        public void ConfirmMaintenanceProgress(string maintenanceId) {
            if (!AllMaintenanceItems.TryGetValue(maintenanceId, out var maintenanceItem)) {
                return;
            }
            var (mc, mcImg) = IsViewer
                    ? GetMcAndClonedImg(maintenanceItem.McId)
                    : (null, null);
            var inspections = new List<McInspection>();
            (DisplayInspectionCalenders.ValueOrDefault(maintenanceId) ?? new Dictionary<DateTime, List<McInspection>>())
                .ForEach((_, list) => { inspections.AddRange(list ?? new List<McInspection>());});
            inspections = inspections.Where(x => x.State.IsCompleted())
                    .OrderBy(x => x.ScheduledDate)
                    .ToList();
            var dlg = new McMaintenanceProgressForm { IsForLogger = !IsViewer };
            dlg.Init(mc, mcImg, maintenanceItem, inspections, DisplayCondition.Period);
            dlg.ShowDialogAndDispose(OwnerForm);
        }
        protected (MachineInfo, Bitmap) GetMcAndClonedImg(string mcId) {
            // The image is cloned, so the dialog gets its own Bitmap rather than the one
            // GetDisplayImg returned; a null image stays null.
            return (DisplayMcs.Find(x => x.McId == mcId),
                    GetDisplayImg(mcId)?.Clone() as Bitmap);
        }
        public void ShowDocumentList(string maintenanceId) {
            if (!AllMaintenanceItems.TryGetValue(maintenanceId, out var maintenanceItem)) {
                return;
            }
            var (mc, mcImg) = IsViewer
                    ? GetMcAndClonedImg(maintenanceItem.McId)
                    : (null, null);
            var cond = new McMaintenanceDocumentCondition();
            var mode = IsViewer
                    ? McMaintenanceDocumentFormMode.View
                    : McMaintenanceDocumentFormMode.Entry;
            cond.Init(maintenanceItem, mode);
            // UpdateForm runs only when the document form reports a change.
            if (cond.ShowForm(OwnerForm, mc, mcImg, maintenanceItem, !IsViewer)) {
                UpdateForm();
            }
        }
        /// <summary>
        /// Loops while the list dialog reports an edit; the item, buckets and image are looked up
        /// again on each pass, and lastSelectedId carries the list's selection into the next pass.
        /// </summary>
        public void ShowInspection(string maintenanceId,DateTime date) {
            var reshow = false;
            var lastSelectedId = "";
            do {
                reshow = false;
                if (!AllMaintenanceItems.TryGetValue(maintenanceId, out var item)) {
                    return;
                }
                var mc = !IsViewer ? null
                        : DisplayMcs.Find(x => x.McId == item.McId);
                // Deferred so that each opened form receives its own fresh clone of the image.
                System.Func<Bitmap> getMcImg = () => !IsViewer ? null
                        : GetDisplayImg(item.McId)?.Clone() as Bitmap;
                var dic = DisplayInspectionCalenders.ValueOrDefault(maintenanceId)
                        ?? new Dictionary<DateTime, List<McInspection>>();
                var inspections = dic.ValueOrDefault(date)
                        ?? new List<McInspection>();
                bool NavigateEntry(McInspection inspection, IWin32Window owner) {
                    if (inspection.State.IsCompleted()) {
                        var form = new InspectionResultForm { IsForLogger = !IsViewer };
                        form.Init(mc, getMcImg(), item, inspection, IsViewer);
                        return form.ShowDialogAndDispose(owner).IsOk();
                    } else {
                        var form = new InspectionProgressForm { IsForLogger = !IsViewer };
                        form.Init(mc, getMcImg(), item, inspection);
                        return form.ShowDialogAndDispose(owner).IsOk();
                    }
                }
                // Only this path sets reshow, so the zero- and one-inspection cases run the loop
                // once.
                bool Show2() {
                    var form = new InspectionListForm();
                    form.IsForLogger = !IsViewer;
                    form.OnClicked = NavigateEntry;
                    form.LastSelectedId = lastSelectedId;
                    form.Draw(mc, getMcImg(), item, inspections);
                    form.ShowDialogAndDispose();
                    reshow = form.EditedItem;
                    lastSelectedId = form.LastSelectedId;
                    return reshow;
                }
                bool ShowForm() {
                    switch (inspections.Count) {
                        // An empty cell opens a new inspection dated today, not the clicked date,
                        // with type Elm.
                        case 0: return NavigateEntry(new McInspection {
                            McId = item.McId,
                            MaintenanceId = item.Id,
                            Type = McMaintenanceType.Elm,
                            ScheduledDate = DateTime.Today
                        }, OwnerForm);
                        case 1: return NavigateEntry(inspections.First(), OwnerForm);
                        default: return Show2();
                    }
                }
                // Any confirmed dialog or list edit refreshes the form before a possible reshow.
                if (ShowForm()) {
                    UpdateForm();
                }
            } while (reshow);
        }
        /// <summary>
        /// Default runs the action directly; derived classes can override it to wrap the call.
        /// </summary>
        public virtual void Operate(System.Action action) {
            action.Invoke();
        }
        #endregion virtual func
    }
}
