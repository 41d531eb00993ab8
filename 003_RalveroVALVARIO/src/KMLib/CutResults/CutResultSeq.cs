/*
 * Holds the per-machine analysis entries shown together for one cycle, and keeps at least one
 * entry from construction. Index 0 is the displayed result, and the pass-through properties such
 * as Result, PathResult, AlarmList and TrendInfos all read that entry. More machines come from a
 * share config or a user choice. Each added machine is located by searching DWH process ends
 * within ten minutes of the displayed BeginDate, and its result file is then read. Validate runs
 * after each change to the list so SelectedMcIndex stays usable; SelectMc and RemoveMc then raise
 * McChanged followed by SelectedMcChanged.
 */
using Ralvero.Common.Data;
using GalleVio;
using GalleVio.AzureDb;
using GalleVio.AzureDb.SearchConditions;
using GalleVio.Enums;
using GalleVio.LoadViews;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Forms;
using Ralvero.VALVARIO.KMLib.Enums;
using Ralvero.VALVARIO.KMLib.Mc;
using Ralvero.VALVARIO.KMLib.Operation;
using Ralvero.VALVARIO.KMLib.ShareConfigs;
using Ralvero.VALVARIO.KMLib.ToolRelated;
using Ralvero.VALVARIO.KMLib.Work;

namespace Ralvero.VALVARIO.KMLib.CutResults
{
    /// <summary>
    /// 同時刻のサイクルの加工結果一覧クラスです。
    /// </summary>
    public class CutResultSeq
    {
        /// <summary>
        /// 現在選択中の機番index値を取得または設定します。
        /// </summary>
        int _SelectedMcIndex { get; set; }

        #region 初期化ががらみのInitialize(Public)はGUI操作で追加になった機番状態を初期状態に初期化(実装以外からは非表示にしないもの.)
        /// <summary>
        /// When true, MultiMcSupport reports false whatever the machine type.
        /// </summary>
        public bool MultiMcForcedUnsupport { get; set; } = false;//マルチ機器サポート強制不可

        /// <summary>
        /// モデル初期化中か
        /// </summary>
        public bool ModelInitializing { get; set; } = false;

        /// <summary>
        /// 選択中の工具番号を取得または設定します。
        /// </summary>
        public int ToolNo { get; set; } = Tool.InvalidNo;
        #endregion

        #region Privates
        /// <summary>
        /// 加工結果リスト
        /// </summary>
        List<CutResultSeqMcInfo> _Mcs { get; } = new List<CutResultSeqMcInfo>();
        /// <summary>
        /// すべての機番
        /// </summary>
        Lazy<List<MachineInfo>> AllMcs { get; } = new Lazy<List<MachineInfo>>(() => App.DbManager.GetMcList(false, true, false, false, true));
        /// <summary>
        /// 工具の状態
        /// </summary>
        public Lazy<ToolInfos> ToolInfos { get; } = new Lazy<ToolInfos>(() => App.DbManager.GetToolsInfos());
        #endregion

        #region Events/Delegates
        /// <summary>
        /// 機番が選択変更された時に送出されます。
        /// </summary>
        public event EventHandler SelectedMcChanged = delegate { };

        /// <summary>
        /// 機番が変更された（追加や削除）された時に送出されます。
        /// </summary>
        public event EventHandler McChanged = delegate { };
        #endregion

        #region Constructors
        /// <summary>
        /// 空の加工結果で初期化します。
        /// </summary>
        public CutResultSeq()
        {
            // Starts with an entry whose Result is CutResultNull, so _Mcs.First() has an element
            // before any real result is loaded.
            _Mcs.Add(new CutResultSeqMcInfo());
        }

        /// <summary>
        /// 指定のパスと工具で結果を初期設定します。
        /// <para>工具の値が不正な場合は<see cref="Tool.InvalidNo"/>が設定されます。</para>
        /// </summary>
        public CutResultSeq(ICutResult result, int pathIndex, int toolNo, bool isOverlay = false)
        {
            // An overlay keeps the given tool number as is; otherwise the number must belong to
            // the target path.
            ToolNo = isOverlay ? toolNo : ValidToolNo(result, toolNo);
            _Mcs.Add(new CutResultSeqMcInfo(result, pathIndex));
        }

        /// <summary>
        /// Returns toolNo only if the target path lists it, and otherwise returns Tool.InvalidNo.
        /// </summary>
        private int ValidToolNo(ICutResult result, int toolNo)
        {
            try
            {
                //周波数解析から遷移した場合には工具IDが存在しないことがあるため、工具IDの存在チェックを行いStockToolIdを画面項目にセットする
                var toolIds = result.TargetPathResult.ToolNos;
                // An empty list, or a list without the number, invalidates it; for example ToolNos
                // {1, 3} with toolNo 2 gives InvalidNo.
                if ((toolIds.Any().Not()) || toolIds.Contains(toolNo).Not())
                {
                    toolNo = Tool.InvalidNo;
                }

                return toolNo;
            }
            catch (Exception ex)
            {
                // Any exception while reading the tool numbers is reported through App.SetErr and
                // does not propagate; the tool becomes invalid instead.
                App.SetErr(ex);
                return Tool.InvalidNo;
            }
        }

        #endregion

        #region Properties
        /// <summary>
        /// 集計種類文字配列を取得します。
        /// </summary>
        public List<LoadAggregateType> AggregateTypes
        {
            get
            {
                // A new list is built on every read, so a caller may change it without affecting
                // later reads.
                var aggregateTypes = new List<LoadAggregateType>()
                {
                    LoadAggregateType.Load,
                    LoadAggregateType.Current,
                    LoadAggregateType.Power,
                };
                // Machine types where ToolSupport() is false get only Load and Power.
                if (Result.MachineMajorType.ToolSupport().Not())
                {
                    aggregateTypes.Remove(LoadAggregateType.Current);
                }
                return aggregateTypes;
            }
        }

        /// <summary>
        /// 表示中の加工結果を取得します。
        /// </summary>
        public ICutResult Result => _Mcs.First().Result;

        /// <summary>
        /// 表示中のパス結果を取得します。
        /// </summary>
        public PathResult PathResult => _Mcs.First().PathResult;

        /// <summary>
        /// Returns the first entry of the displayed result's PathResults, whatever PathIndex is
        /// selected.
        /// </summary>
        public PathResult FirstPathResult => _Mcs.First().FirstPathResult;

        /// <summary>
        /// 表示中のパス番号を取得します。
        /// </summary>
        public int PathIndex => _Mcs.First().PathIndex;

        /// <summary>
        /// アラーム一覧を取得します。
        /// </summary>
        public List<McAlarm> AlarmList => _Mcs.First().AlarmList;

        /// <summary>
        /// 加工中のオペレーション一覧を取得します。
        /// </summary>
        public List<Operation.Operation> Operations => _Mcs.First().Operations;

        /// <summary>
        /// トレンド情報リスト取得します。
        /// </summary>
        public List<CutResultTrendInfo> TrendInfos => _Mcs.First().TrendInfos;

        /// <summary>
        /// 機種がマルチ機器対応機種かを取得します。
        /// </summary>
        public bool MultiMcSupport => (((Result.MachineMajorType.IsWelderRobot()) || (Result.MachineMajorType.IsMc())) && MultiMcForcedUnsupport.Not());

        /// <summary>
        /// 取得結果がマルチ機器か
        /// </summary>
        public bool IsMultiMc => _Mcs.Count >= 2;

        /// <summary>
        /// 機器の選択が可能である
        /// </summary>
        public bool CanSelectMc => IsMultiMc;

        /// <summary>
        /// 加工結果一覧を読み取り専用で取得します。
        /// </summary>
        public ReadOnlyCollection<CutResultSeqMcInfo> Mcs => _Mcs.AsReadOnly();
        #endregion

        #region Methods
        /// <summary>
        /// 共有設定の機番を加工結果一覧に追加します。
        /// </summary>
        public void SetValueFromShareConfig(CutResultFormShareConfig config)
        {
            //最初の一つは取得済みのため、2つ目以降の機番を追加する
            if (config.McIds.Count <= 1) return;

            // Starts at 1 because McIds[0] is taken to be the machine that is already displayed;
            // for example McIds {A, B, C} adds B at index 1 and C at index 2.
            for (int i = 1; i < config.McIds.Count; ++i)
            {
                var mc = AllMcs.Value.FirstOrDefault(x => x.McId == config.McIds[i]);
                // A machine ID that is not in the machine list stops loading with an exception
                // carrying a resource message.
                if (mc == null) App.ThrowException(ResStr(4));

                AddMc(i, mc);
            }
        }

        /// <summary>
        /// 指定の機器に交換してindex番目に機番を追加します。
        /// </summary>
        public void SelectMc(IWin32Window owner, int index)
        {
            // The ?. chain leaves currentMc null when there is no entry at index, such as when
            // adding a new slot.
            var currentMc = Mcs.ValueOrDefault(index)?.Result?.Mc;
            // The choice is offered relative to the displayed machine, together with the one
            // currently at index.
            var selectedMcInfo = AllMcs.Value.SelectBrotherItem(owner, Result.Mc, currentMc);
            // If the selection fails or is cancelled, the list stays as it was and no events are
            // raised.
            if (selectedMcInfo.IsFail) return;
            currentMc = selectedMcInfo.Value;

            // AddMc either appends, replaces or leaves the entry alone, then re-validates the
            // selected index.
            AddMc(index, currentMc);

            // McChanged is raised before SelectedMcChanged, so handlers see the new list first.
            McChanged(this, EventArgs.Empty);
            SelectedMcChanged(this, EventArgs.Empty);
        }

        void AddMc(int index, MachineInfo selectedMc)
        {
            // An index past the end appends at the end rather than at that position; for example
            // with Count 1, index 3 becomes position 1. At an existing index the entry is rebuilt
            // only when the machine ID differs, so choosing the same machine again does not reload
            // it.
            if (Mcs.ContainsIndex(index).Not())
            {
                _Mcs.Add(CreateMc(selectedMc));
            }
            else if (Mcs.ValueOrDefault(index).Result.Mc.McId != selectedMc.McId)
            {
                //上書き
                _Mcs[index] = CreateMc(selectedMc);
            }
            
            // Runs even when nothing changed, so SelectedMcIndex is always checked against the
            // current list.
            Validate();
        }

        /// <summary>
        /// 指定の機器を削除します。
        /// </summary>
        public void RemoveMc(IWin32Window owner, int index)
        {
            // Removing index 0 makes the next entry the displayed Result that every pass-through
            // property reads.
            _Mcs.RemoveAt(index);

            Validate();

            McChanged(this, EventArgs.Empty);
            SelectedMcChanged(this, EventArgs.Empty);
        }

        CutResultSeqMcInfo CreateMc(MachineInfo mc)
        {
            // Shows progress with the machine name while building the entry. The new CutResult
            // starts from a clone of the displayed result's LoadResult, paired with the chosen
            // machine.
            return $"{string.Format(ResStr(1), mc.Name)}".Progress(() =>
                                                                   {
                                                                       //ミス是正の場合は基本的にPLC側の過去データは存在しない。
                                                                       //しかし結果IDを所有しているため、azure DBを検索することは可能。
                                                                       //よって、以下のように時間から検索し、PLC側の加工結果ファイルが存在すれば表示する。
                                                                       //表示さえできれば良いため、大量点数データをコピーすることはしない。

                                                                       var result = new CutResult(Result.LoadResult.Clone2(), mc);

                                                                       // A default date, returned when no process end is
                                                                       // found, means no data can be shown for this
                                                                       // machine.
                                                                       var beginDate = FindBeginDate(mc);
                                                                       if (beginDate.IsDefault()) App.ThrowException(string.Format(ResStr(2), mc.Name));

                                                                       // The reader is opened on the process start found in
                                                                       // the DWH, not on the displayed result's own
                                                                       // BeginDate.
                                                                       using (var reader = new CutResultFileReader(beginDate))
                                                                       {
                                                                           // A false return from ReadAll becomes an exception
                                                                           // naming the machine, which aborts the whole
                                                                           // CreateMc.
                                                                           reader.ReadAll(result, mc.McId, false).IfFalseThenException(string.Format(ResStr(3), mc.Name));
                                                                       }
                                                                       // The new entry uses the same path index as the
                                                                       // displayed entry, so the machines are compared on
                                                                       // the same path.
                                                                       return new CutResultSeqMcInfo(result, PathIndex);
                                                                   });
        }

        /// <summary>
        /// DWH上のデータから、指定した機番のデータを元にした場合のBeginDateを特定する
        /// </summary>
        DateTime FindBeginDate(MachineInfo mc)
        {
            // Searches a window of plus or minus 10 minutes around the displayed BeginDate for
            // this machine only; for example, a BeginDate of 10:00 searches 09:50 to 10:10.
            // Results are sorted by StartDate, newest first.
            var condition = new ProcessEndSearchCondition
            {
                McIdFilterEnabled = true,
                SelectedMcIdList = new List<string> { mc.McId },
                FromDate = Result.BeginDate.AddMinutes(-10),
                ToDate = Result.BeginDate.AddMinutes(10),
                WorkPartsNoFilterEnabled = false,
                SortColumn = "StartDate",
                Acending = false,
            };

            // Requests up to 10000 rows from offset 0.
            List<ProcessEnd> processEnds = App.Service.SearchDwhProcessEnd(condition, 10000, 0).ResultList;
            // DateTime.MinValue equals default(DateTime), so CreateMc's IsDefault check treats
            // this case as not found.
            if (processEnds.IsNullOrEmpty()) return DateTime.MinValue;

            // Passes the candidates' StartDate values and the displayed BeginDate to
            // GetNearestValue to pick the start date for the file read.
            return processEnds.Select(x => x.StartDate).GetNearestValue(Result.BeginDate);
        }
        #endregion

        #region 検証等
        /// <summary>
        /// 選択中の機番indexが有効な範囲にあるか検証します。
        /// </summary>
        public void Validate()
        {
            // The current value is checked against the list's index range; the setter raises
            // SelectedMcChanged only if the value changes.
            SelectedMcIndex = Mcs.Indexes().ToList().ValidateValue(SelectedMcIndex);
        }
        #endregion

        /// <summary>
        /// 現在表示可能な最大機番数を取得します。
        /// </summary>
        public int SelectableMaxMcsCount
        {
            get
            {
                // MC-type machines are limited to two entries; other types may show up to
                // MaxMcsCount, which is 4.
                if (Result.MachineMajorType.IsMc().Not()) return MaxMcsCount;
                return 2;
            }
        }

        /// <summary>
        /// 本アプリ仕様として最大表示可能な機番数を取得します。
        /// </summary>
        public static int MaxMcsCount => 4;

        /// <summary>
        /// 現在選択中の加工結果情報を取得します。
        /// </summary>
        public CutResultSeqMcInfo SelectedMc => _Mcs[SelectedMcIndex];

        /// <summary>
        /// 現在選択中の機番のindex値を取得または設定します。
        /// </summary>
        public int SelectedMcIndex
        {
            get
            {
                return _SelectedMcIndex;
            }
            set
            {
                // Setting the same value again is ignored, so no redundant SelectedMcChanged is
                // raised.
                if (_SelectedMcIndex == value) return;
                _SelectedMcIndex = value;
                SelectedMcChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// 指定の番号のリソース文字を取得します。
        /// </summary>
        static string ResStr(int no) => App.ResStr.Get(nameof(CutResultSeq), no);

        /// <summary>
        /// MCコントローラのIDを取得する。
        /// </summary>
        public List<string> GetMcIds()
        {
            // IDs come in Mcs order with the displayed machine first, the same layout
            // SetValueFromShareConfig reads back from McIds.
            return Mcs.Select(x => x.Result.Mc.McId).ToList();
        }
        /// <summary>
        /// 現在表示しているデータを再解析して表示し直す
        /// </summary>
        public bool RefreshCutResult(
                    DateTime cutBeginDate,
                    MachineInfo info,
            LoadResultConfig config)
        {
            // Replaces every machine with one freshly built result on path 0. Added machines are
            // dropped; SelectedMcChanged is raised only if the selected index has to move.
            var result = CutResult.Create(cutBeginDate, info, config);
            _Mcs.Clear();
            _Mcs.Add(new CutResultSeqMcInfo(result, 0));
            Validate();
            return true;
        }
    }
}
