/*
 * Runs a search window over stored history records. The condition editor builds the query for the
 * selected message type. Results are read one page at a time into the grid, and a graph, a
 * machine-indicator chart and an image panel are redrawn from the rows on that page. A search goes
 * through UpdateHistoryData, which sets LastDisplayMsgType and flags the page selector for
 * rebuilding; ChangePageWithoutAsync then fetches the page through GetData, and DrawInChangePage
 * binds it on the UI thread. GetData records the last condition, count and rows, which the Excel
 * export, the 3D alarm view and the batch-export menus reuse. When DashboardConfig is set,
 * conditions, splitter position and graph settings go to the dashboard configuration rather than
 * the program's edited configuration; Init must run after MessageTypes is filled, because title,
 * icon and dashboard sequence come from it.
 */
using Ralvero.Common.Data.EPPlus;
using GalleVio;
using GalleVio.AzureDb;
using GalleVio.AzureDb.SearchConditions;
using Ralvero.VALVARIO.KMLib.Forms;

namespace Ralvero.VALVARIO.KMV.Forms
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.Linq;
	using System.Text;
	using System.Diagnostics;
	using System.Windows.Forms;
	using System.Drawing;
	using System.Threading;
    using Ralvero.Common;
    using Ralvero.Common.Data;
    using System.Threading.Tasks;
    using DataSources;
	using KMLib;
    using KMLib.AppDashBoards;
    using KMLib.Work;
    using Controls;
	using Columns;
    using KMLL;
    using KMLL.Configs;
    using Program = KMV.Program;
	using KMV;
    using KMVL.AppDashboards;
    using KMVL.GoogleSearch;
	using OfficeOpenXml;
	using OfficeOpenXml.Style;
    using Ralvero.Common.UI;
    using System.Reflection;
    using KMLib.ShareConfigs;
    using HistoryDataSearches;

	/// <summary>
	/// HistoryDataSearchForm の概要の説明です。
	/// </summary>
	public partial class HistoryDataSearchForm	:	KMLib.Forms.MdiChildFormBase, INameAndValuesGetMethod, IDashboardApp
	{
        /// <summary>
        /// The type selected in the condition editor right now; it can differ from
        /// LastDisplayMsgType until UpdateHistoryData copies it over at the next search.
        /// </summary>
        MessageType CurrentMessageType
        {
            get
            {
                return configEditor.CurrentMessageType;
            }
        }

        /// <summary>
        /// Total hit count written in the finally block of GetData, so an export's full fetch also
        /// updates it; btnAlarm3D_Click refuses to open the 3D view while it is zero or less.
        /// </summary>
        public int LastSearchCount { get; set; } = 0;

        /// <summary>
        /// Full type name looked for in the exception chain in ChangePageWithoutAsync, so database
        /// errors get a fixed localized message instead of the raw exception text.
        /// </summary>
        const string SqlExceptionFullName = "System.Data.SqlClient.SqlException";

        /// <summary>
        /// When true, the next DrawInChangePage recomputes the page count and reinitializes the
        /// page selector. UpdateHistoryData and DgvReset set it and the redraw clears it, so an
        /// ordinary page change keeps the existing selector.
        /// </summary>
        bool _initSelector = false;

        /// <summary>
        /// Page count last given to the page selector, computed in DrawInChangePage and never below
        /// 1.
        /// </summary>
        int _maxPageCount = 0;

        /// <summary>
        /// Set while graph_HighlightChange moves the grid selection, so
        /// dgvCuttingCondition_SelectionChanged does not send the new selection back into the graph
        /// that caused it.
        /// </summary>
        bool GraphEventRunning { get; set; } = false;

        /// <summary>
        /// True once conditions came from a caller, a share file or InitTypeAndCondition.
        /// InitConfig then keeps them instead of loading saved searches, Load starts a search, and
        /// FormClosed does not store them into the program's edited configuration.
        /// </summary>
        bool IsExternallySet { get; set; }

		/// <summary>
		/// 最後に表示したメッセージ種別
		/// </summary>
		public MessageType LastDisplayMsgType { get; private set; }

        /// <summary>
        /// Per message type, the property names of the columns the user chose to show. InitConfig
        /// replaces it with the column-visibility configuration's dictionary, and FormClosed writes
        /// it back for standalone forms.
        /// </summary>
        Dictionary<MessageType, HashSet<string>> _displayInfo = new Dictionary<MessageType, HashSet<string>>();

        /// <summary>
        /// Clone of the condition used by the latest GetData call. WriteToExcels compares it with
        /// the editor's condition and puts the old value back afterwards, because its own full
        /// fetch overwrites it.
        /// </summary>
        ConfigBase LastSearchCondition { get; set; }

        /// <summary>
        /// Message types this form can search, held by the condition editor; the static Show
        /// methods and GetForm fill it before Init runs.
        /// </summary>
        List<MessageType> MessageTypes
        {
            get
            {
                return configEditor.MessageTypes;
            }
        }

        /// <summary>
        /// Map handed to the row menu on double click; SetCondition clears it whenever conditions
        /// are replaced.
        /// </summary>
        Dictionary<QualityDataKey, bool> IsExistQualityDatas { get; set; } = new Dictionary<QualityDataKey, bool>();

        public WeldingCoefficient WeldingCoefficient
        {
            get
            {
                return configEditor.WeldingCoefficient;
            }
        }

        /// <summary>
        /// Each read asks the condition editor again; nothing is cached in the form.
        /// </summary>
        ConfigBase CurrentCondition
        {
            get
            {
                return configEditor.GetCurrentCondition();
            }
        }

        /// <summary>
        /// Set from the caller in Init(seq, types); otherwise Init creates a default one unless the
        /// types include LatestCuttingCondition, in which case it can stay null.
        /// </summary>
        public AppDashboardSeq DashboardSeq { get; private set; }

        public bool IsAutoLoadDrawForm => false;

        /// <summary>
        /// Non-null only after Init(seq, types); whether it is set decides dashboard behaviour
        /// everywhere in the form.
        /// </summary>
        KMV.HistoryDataSearches.HistorySearchDashboardConfig DashboardConfig { get; set; }

        bool IsDashboardApp => DashboardConfig != null;

        /// <summary>
        /// Dashboard-local value store, used for the splitter position; null outside dashboard
        /// mode, which SetSplitPosition covers with a -1 fallback.
        /// </summary>
        AppValuesConfig DashboardAppValues => IsDashboardApp ? DashboardConfig.AppValues : null;

        /// <summary>
        /// Restarted at every search start and after every auto update; null until the first
        /// search, which keeps the auto-update timer idle.
        /// </summary>
        Stopwatch UpdateElapsedTime { get; set; }

        /// <summary>
        /// Creates the controls and localizes their texts; Init must still be called before the
        /// form can search.
        /// </summary>
        public HistoryDataSearchForm()
		{
			InitializeComponent();

            // In the designer, stop right after InitializeComponent so no program services are
            // used.
            if (Program.IsDesignMode) return;

			Ralvero.VALVARIO.KMLib.Controls.Gui.Init(this);
            this.ChangeFont();

            // Rebuilds the grid cell font with the name from localized string 154.
            dgv.DefaultCellStyle.Font = dgv.DefaultCellStyle.Font.CreateNameChangedFont(ResStr(154));

            btnToolWebSearch.Text = ResStr(229);

            chkAutoUpdate.Text = ResStr(264);
            btnAlarm3D.Text = ResStr(269);
            btnAllFileExport.Text = ResStr(271);
            ProcessDataExportMenu.Text = ResStr(272);
            HighSamplingExcelExportMenu.Text = ResStr(273);
            HighSamplingCsvExportMenu.Text = ResStr(274);
            ProcessSupplementFileExportMenu.Text = ResStr(275);
            PhotoExportMenu.Text = ResStr(276);

            // The real title is set later by Init from the message types.
            Text = "";
			// Hidden until the first page of results is drawn.
			pageSelector.Visible = false;
            // The lambda is evaluated on each use. Saved values therefore go to the dashboard
            // store once DashboardConfig is set, even though that happens after this constructor,
            // and to the application store otherwise.
            AppValuesFunc += () => IsDashboardApp ? DashboardAppValues : App.AppValues;
		}

        public override string MenuId
        {
            get
            {
                // Passes the editor's current type through MessageTypes.ValidateValue before its
                // menu id is taken.
                var current = CurrentMessageType;
                current = MessageTypes.ValidateValue(current);
                return current.MenuId();
            }
        }

		/// <summary>
		/// 履歴データ検索フォーム表示
		/// </summary>
		/// <param name="types"></param>
		public static void Show(IList<MessageType> types)
		{
            // Creates and initializes the form inside a progress display, then adds it to the main
            // window.
            Skin.Progress(ResStr(270), () =>
            {
                var frm = new HistoryDataSearchForm();
                frm.MessageTypes.AddRange(types);
                frm.Init();
                Program.AddChildForm(frm);
            });
		}

        internal static Form GetForm(AppDashboardSeq seq, MessageType type)
        {
            // Builds a form for one dashboard tile: the single type is added by the collection
            // initializer before Init(seq, types) loads the dashboard configuration. The form is
            // returned to the caller, not added to the main window here.
            var frm = new HistoryDataSearchForm() { MessageTypes = { type } };
            frm.Init(seq, new List<MessageType>(1) { type });
            return frm;
        }

        #region 条件設定検索

        /// <summary>
        /// 工程終了、検索条件表示
        /// </summary>
        /// <param name="condition"></param>
        public static void Show(ProcessEndSearchCondition condition)
        {
            // Process-end and process-start conditions are searched right away; the alarm and
            // AI-alarm overloads below pass false, and the last two let the caller decide.
            Show(MessageType.ProcessEnd, condition, true);
        }

        /// <summary>
        /// 工程開始、検索条件表示
        /// </summary>
        /// <param name="condition"></param>
        public static void Show(ProcessStartSearchCondition condition)
        {
            Show(MessageType.ProcessStart, condition, true);
        }

        /// <summary>
        /// アラーム、検索条件表示
        /// </summary>
        /// <param name="condition"></param>
        public static void Show(AlarmSearchCondition condition)
        {
            Show(MessageType.Alarm, condition, false);
        }

        /// <summary>
        /// AI判定アラーム、検索条件表示
        /// </summary>
        /// <param name="condition"></param>
        public static void Show(AiAlarmSearchCondition condition)
        {
            Show(MessageType.AiAlarm, condition, false);
        }

        /// <summary>
        /// 機械指標データ、検索条件表示
        /// </summary>
        /// <param name="condition"></param>
        public static void Show(McIndicatorDataSearchCondition condition, bool doSearch)
        {
            Show(MessageType.McIndicatorData, condition, doSearch);
        }

        /// <summary>
        /// 現工具条件、検索条件表示
        /// </summary>
        /// <param name="condition"></param>
        /// <param name="doSearch">検索を実行するか</param>
        public static void Show(LatestCuttingConditionSearchCondition condition, bool doSearch)
        {
            Show(MessageType.LatestCuttingCondition, condition, doSearch);
        }

        /// <summary>
        /// 履歴データ検索フォーム表示、検索条件設定して表示
        /// </summary>
        /// <param name="type">表示メニューの種類</param>
        /// <param name="condition">検索条件</param>
        /// <param name="doSearch">表示と同時に検索するか</param>
        static void Show(MessageType type, ConfigBase condition, bool doSearch)
        {
            // Shared path for the typed Show overloads: one message type, Init, the caller's
            // condition copied in, the form added, then an optional search.
            var frm = new HistoryDataSearchForm();
            frm.MessageTypes.Add(type);
            frm.Init();

            // 設定条件を設定
            frm.SetCondition(condition, type);

            Program.AddChildForm(frm);

            // 検索実行
            if (doSearch) frm.BeginSearch();
        }

        public static void Show(HistoryDataShareConfig shareConfig)
        {
            // Puts the type that was displayed when the file was shared first, so Init picks it
            // for the icon and LastDisplayMsgType; OrderBy is stable, so the other types keep
            // their order.
            var messageTypes = shareConfig.MessageTypes.OrderBy(x => x == shareConfig.DisplayMsgType ? 0 : 1);
            // Keeps only conditions for types this form will offer.
            var conditions = shareConfig.Conditions.Where(x => shareConfig.MessageTypes.Contains(x.Key)).ToDictionary();
            var frm = new HistoryDataSearchForm();
            frm.MessageTypes.AddRange(messageTypes);
            frm.Init();

            // 設定条件を設定
            frm.SetCondition(conditions);

            try
            {
                // Checks the machine ids stored in the share file against the machines the
                // condition editor knows; if the check throws, the error is shown and the form is
                // closed.
                ShareFileMngLib.McAccessCheck(shareConfig.McIds, frm.configEditor.Mcs.Select(x => x.McId).ToList());
            }
            catch (Exception ex)
            {
                Program.ShowErrMsgBox(ex);
                frm.Close();
            }

            // 検索実行
            frm.BeginSearch();
        }

        void SetCondition(ConfigBase condition, MessageType type)
        {
            // Wraps the single condition in a dictionary so both overloads share one
            // copy-and-refresh path.
            var conditions = new Dictionary<MessageType, ConfigBase>() { [type] = condition };
            SetCondition(conditions);
        }

        void SetCondition(IDictionary<MessageType, ConfigBase> conditions)
        {
            foreach (var (type, condition) in conditions)
            {
                // Copies values into the editor's own condition object for that type rather than
                // storing the caller's object.
                configEditor.GetCondition(type).CopyFrom(condition);
            }

            IsExistQualityDatas.Clear();

            // Marks the conditions as external, then calls Update(false); as
            // configEditor_CtlChange shows, the argument says whether to run control-to-config, so
            // false pushes the copied values to the controls without reading the old control
            // values back first.
            IsExternallySet = true;
            editor.Update(false);
        }

        public void InitTypeAndCondition(MessageType type, ConfigBase condition)
        {
            // Lets a caller replace one type and condition in the editor; they are marked external
            // the same way SetCondition does.
            configEditor.InitTypeAndCondition(type, condition);

            IsExternallySet = true;
            editor.Update(false);
        }

        public void ResetConditions()
        {
            // Clears every condition the editor holds in place; the controls are not refreshed
            // here.
            foreach (var (type, condition) in configEditor.Conditions)
            {
                condition.Clear();
            }
        }

        #endregion

        #region 表示切り替え

        /// <summary>
        /// The batch-export button appears when either menu group applies to the last displayed
        /// type.
        /// </summary>
        bool AllFileExportSupport => AllProcessDataExportSupport || AllPhotoExportSupport;

        /// <summary>
        /// Process-data, high-sampling and supplement exports cast rows to process-end rows, so
        /// they are offered only for ProcessEnd results.
        /// </summary>
        bool AllProcessDataExportSupport => LastDisplayMsgType == MessageType.ProcessEnd;

        /// <summary>
        /// The photo export casts rows to the photo interface, so it is offered only for Photo and
        /// ImageJudge results.
        /// </summary>
        bool AllPhotoExportSupport => LastDisplayMsgType.EqualsAny(MessageType.Photo, MessageType.ImageJudge);

        bool GraphEtcVisible
        {
            set
            {
                // Showing the graph area docks the grid to the bottom under the splitter; hiding
                // it lets the grid fill the result panel.
                pnlGraphEtc.Visible = value;
                splitter.Visible = value;
                dgv.Dock = value ? DockStyle.Bottom : DockStyle.Fill;
            }
        }

        bool McIndicatorVisible
        {
            set
            {
                mcIndicatorGraph.Visible = value;
            }
        }

        bool ImageVisible
        {
            set
            {
                // The image view and its splitter are shown and hidden together.
                imageView.Visible = value;
                imageViewSplitter.Visible = value;
            }
        }

        /// <summary>
        /// Snapshot of the rows bound to the grid, built anew on every read. An unbound grid, or a
        /// source that is not an IList, gives an empty list.
        /// </summary>
        IList<ColumnsBase> GridData => (dgv.DataSource as IList)?.Cast<ColumnsBase>().ToList() ?? new List<ColumnsBase>();

        #endregion

        /// <summary>
        /// 検索設定ファイルのページ表示行数を返します。
        /// </summary>
        int RowsInPage => Program.Config.Search.MaxDisplayRowNum;

        /// <summary>
		/// 列表示ボタンを押した際の処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnClmVisibleSw_Click(object sender, EventArgs e)
        {
            // Opens the column chooser with every column of the last displayed type and the
            // current selection; a null result means the user cancelled.
            var res = CommonColumnVisibleSelectForm.Select(this, GridDisplayInfo.GetDisplayColumns(LastDisplayMsgType.ColumnsType(), Program.Service?.AccountLengthUnit), _displayInfo[LastDisplayMsgType], true);
            if (res != null)
            {
                // Stores the new selection, then rebuilds the columns so visibility follows it.
                _displayInfo[LastDisplayMsgType] = res;
                InitializeDataGridView();
                dgv.AutoResizeColumnsAsync(DataGridViewAutoSizeColumnsMode.AllCells);
            }
        }

        /// <summary>
		/// 検索表示結果EXCELファイル出力
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnOutToExcel_Click(object sender, EventArgs e)
        {
            WriteToExcels();
        }

        /// <summary>
		/// 検索条件クリア
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnReset_Click(object sender, EventArgs e)
        {
            // Asks for confirmation first; choosing cancel leaves the conditions unchanged.
            if (MsgBox.Show(ResStr(21), ResStr(22), MsgBoxButtons.OKCancel).IsCancel())
            {
                return;
            }
            configEditor.ResetCondition();
        }

        /// <summary>
        /// 表示選択コントロールにて検索
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void btnUpdate_Click(object sender, EventArgs e)
        {
            UpdateDraw();
        }

        void UpdateDraw()
        {
            // Searches in the background only outside dashboard mode. On a dashboard the search
            // runs on this thread, and the machine filter is then passed to the dashboard
            // sequence.
            UpdateHistoryData(!IsDashboardApp);

            if (!IsDashboardApp)
            {
                return;
            }

            // モジュールIDが指定されていたらダッシュボードのモジュールIDを更新する
            if (CurrentCondition is IMcIdSelectableCondition cond &&
                cond.McIdFilterEnabled
                )
            {
                // Sent only when the machine-id filter is enabled; the date range is attached only
                // if the condition also has one.
                var args = new UpdateActionArgs(UpdateActionType.Update, cond.SelectedMcIdList.ToList(), DashboardSeq);

                // 日付範囲が指定されていたらの日付範囲も更新する
                if (CurrentCondition is IDateRangeCondition cond2)
                {
                    args.StartDate = cond2.FromDate;
                    args.EndDate = cond2.ToDate;
                }
                DashboardSeq.UpdateAction(args);
            }
        }

        /// <summary>
		/// ハイライト変更
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void graph_HighlightChange( object sender, System.EventArgs e )
		{
            // The finally clears the flag on every exit, including the early return.
            GraphEventRunning = true;
            try 
            {
                var ix = 0;
                // Both graphs raise this event; the sender decides whose selected index is used.
                if (sender == graph)
                {
                    ix = graph.SelectedIndex;
                }
                else
                {
                    ix = mcIndicatorGraph.SelectedIndex;
                }
			    if( ix < 0 ||  ix > this.dgv.RowCount )
			    {
				    return;
			    }
			    // Scrolls so the selected row lands near the middle of the view. With 30 px rows
			    // in a 432 px grid, 432 / 30 / 2 = 7 in integer math, so index 20 puts row 14 at
			    // the top; Math.Max keeps the top at 0 for indexes near the start.
			    int getHeight = this.dgv.Rows[0].Height;
                int firstDisplayRows = this.dgv.Height / getHeight / 2;
			    int startRow = Math.Max( ( 0 ), ix - firstDisplayRows + 1 );
			    this.dgv.FirstDisplayedScrollingRowIndex = startRow;
			    this.dgv.Rows[ ix ].Selected = true;
            }
            finally 
            {
                GraphEventRunning = false;
            }
		}

		/// <summary>
		/// ダブルクリック
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void dgvCuttingCondition_CellMouseDoubleClick( object sender, DataGridViewCellMouseEventArgs e )
        {
            // Header double clicks have RowIndex -1 and are ignored.
            if (e.RowIndex >= 0 )
			{
                if (dgv.Rows.Count <= e.RowIndex) return; // データなし
                // Looks up the bound item in a fresh GridData copy by the clicked row's index.
                var v = GridData[e.RowIndex];
                // Rows for a machine the user lacks full access to open no menu.
                if (v is IMcColumns mcCol &&
                    !configEditor.IsFullAccessMcId(mcCol.McId) )
                {
                    return;
                }

                // The menu gets the clicked row, all rows on the page, the editor's date range and
                // machine data, the quality-data map and the dashboard sequence; it is shown
                // modally and then disposed.
                var menu = new HistoryDataMenu()
				{
                    TargetMessage = LastDisplayMsgType,
                    TargetValue = v,
                    TargetValues = GridData.ToList(), 
				};
				menu.SearchCondition = new HistorySearchCondition
                {
                    BeginDate = configEditor.CurrentDateRange.FromDate,
                    EndDate = configEditor.CurrentDateRange.ToDate
                };
                menu.McInfoSearchEnabled = configEditor.McInfoSearchEnabled;
                menu.SelectedMcInfos = configEditor.SelectedMcInfos;
                menu.AllMcs = configEditor.Mcs;
                menu.IsExistQualityDatas = IsExistQualityDatas;
                menu.ExistParts3DData = configEditor.ExistParts3DData;
                menu.ExistMachine3DData = configEditor.ExistMachine3DData;
                menu.DashboardSeq = DashboardSeq;
                menu.ShowDialogAndDispose(this);
			}
		}

        /// <summary>
		/// SELECTION CHANGE	selectインデックス更新	
		/// </summary>
		private void dgvCuttingCondition_SelectionChanged( object sender, System.EventArgs e )
		{
            // An empty selection does nothing; with MultiSelect off at most one row is selected.
            if (dgv.SelectedRows.Count <= 0) return;
            var row = this.dgv.SelectedRows.ToList().First();
            // The graph is skipped when it caused this change itself; the image view follows the
            // selection either way.
            if (!GraphEventRunning)
            {
                graph.OnSelectionChanged(row.Index);
            }
            imageView.OnSelectionChanged(row);
        }

        /// <summary>
        /// 条件エディタに値変更時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void configEditor_CtlChange(object sender, ConfigCtlChangeEventArgs e)
		{
            // The editor component's ConfigToCtl, CtlToConfig and Validate events are wired to the
            // handlers below.
            editor.Update(e.DoCtlToConfig);
		}

        private void editor_ConfigToCtl(object sender, EventArgs e)
        {
			configEditor.ConfigToCtl();
			// Besides loading the controls, shows only the toolbar buttons the last displayed type
			// supports; the 3D button is for alarm results only.
			outputShortcutFileCtrl.Visible = LastDisplayMsgType.IsSupportShortcutFile();
            btnToolWebSearch.Visible = LastDisplayMsgType.IsSupportToolWebSearch();
			btnAlarm3D.Visible = LastDisplayMsgType == MessageType.Alarm;
            btnAllFileExport.Visible = AllFileExportSupport;
		}

		private void editor_CtlToConfig(object sender, EventArgs e)
		{
			configEditor.CtlToConfig();
		}

		private void editor_Validate(object sender, EventArgs e)
		{
			configEditor.ValidateConfig();
		}

        void ExportAllProcessData(string path, double interval)
        {
            // Fetches every row of the last search, not just the page, as process-end rows; each
            // becomes a machine info with 0 as the middle value and the row's start date.
            var data = Skin.Progress(ResStr(168), () => GetAllData().Cast<ProcessEndColumns>().ToList());
            var infos = new List<(MachineInfo, int, DateTime)>();
            foreach (var item in data)
            {
                infos.Add((item.CreateMachineInfo(), 0, item.StartDate));
            }

            CutResultExcels.Write(path, interval, infos);
        }

        string GetFormTitle(IList<MessageType> types, string language = null)
        {
            // One type gives that type's name. Exactly the cutting-chips-change and
            // cutting-condition pair gives string 158. Any other list, including an empty one,
            // gives the generic form title.
            return ObjectMixIn.Switch(true)
                .Case(types.Count == 1, () => types.First().Name(language))
                .Case(types.Count == 2 && types.Contains(MessageType.CuttingChipsChange) && types.Contains(MessageType.CuttingCondition), () => ResStr(158, language))
                 .Default(ResStr((int)R.FormTitle, language));
        }

        private void HistoryDataSearchForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Stops background row refresh before saving, then stores the image width and
            // auto-update state under keys that include the current type.
            DataRefreshWork?.Cancel();
            editor.Update();
            SetAppValues(this, MakeSubKey(CurrentMessageType.ToString(), "imageView.Width"), () => imageView.Width);
            SetAppValues(this, MakeSubKey(CurrentMessageType.ToString(), "chkAutoUpdate.Checked"), () => chkAutoUpdate.Checked);
            if (IsDashboardApp)
            {
                // In dashboard mode everything goes into the dashboard config and the method
                // returns; nothing reaches the program's edited configuration.
                DashboardAppValues.Set(this, "SplitPosition", splitter.SplitPosition);

                // Copies into the dashboard's existing condition objects, so only types already in
                // DashboardConfig.Conditions are kept, and each of them must have an entry in
                // configEditor.Conditions.
                foreach (var item in DashboardConfig.Conditions)
                {
                    item.Value.CopyFrom(configEditor.Conditions[item.Key]);
                }
                graph.CopyToConfig(DashboardConfig.GraphConfig);
                mcIndicatorGraph.CopyToConfig(DashboardConfig.GraphConfig);
                // Writes the collected settings back into the sequence's own configuration.
                DashboardSeq.Config.CopyFrom(DashboardConfig);
                return;
            }

            // Externally supplied conditions are not saved as the user's searches.
            if (IsExternallySet)
            {
                return;
            }

            // Standalone case: current conditions and column choices become the program's edited
            // configuration.
            configEditor.CopyToSearches(Program.EditedConfig.Searchs);
			Program.EditedConfig.ColumnVisibilityConfig.DisplayInfo = _displayInfo;
        }

        void SetSplitPosition()
        {
            // A saved dashboard position wins. Otherwise the splitter goes to half the result
            // panel height, e.g. 873 px gives 436, and a zero-height panel leaves it unchanged.
            var pos = DashboardAppValues?.Get(this, "SplitPosition", -1) ?? -1;
            if (pos >= 0)
            {
                splitter.SplitPosition = pos;
            }
            else
            {
                var h = pnlResult.Height;
                if (h > 0)
                {
                    int half = h / 2;
                    splitter.SplitPosition = half;
                }
            }
        }

		private void HistoryDataSearchForm_Load(object sender, System.EventArgs e)
        {
            // Static tool and material lists shared by the column classes are refreshed from the
            // database manager each time a form loads.
            CuttingCondition2Columns.ToolInfos = Program.DbManager.ToolInfos;
            CuttingCondition2Columns.WorkMaterials = Program.DbManager.GetWorkMaterialList(false);
            CuttingChipsChangeColumns.ToolInfos = Program.DbManager.ToolInfos;
            ToolingColumns.ToolInfos = Program.DbManager.ToolInfos;
            PhotoColumns.ToolInfos = Program.DbManager.ToolInfos;
            ImageJudgeColumns.ToolInfos = Program.DbManager.ToolInfos;

            // The graph area stays hidden until results for a graphable type arrive.
            GraphEtcVisible = false;
            SetSplitPosition();

            // Both graphs report selections through one handler, which tells them apart by sender.
            graph.GraphValueSelected += graph_HighlightChange;
            graph.Init(DashboardConfig?.GraphConfig);

            mcIndicatorGraph.GraphValueSelected += graph_HighlightChange;
            mcIndicatorGraph.Init(DashboardConfig?.GraphConfig);

            // The timer ticks every second but acts only when auto update is checked and the
            // configured span has passed.
            autoUpdateTimer.Start();

            // Standalone forms with external conditions, or forms restored while the main window
            // loads pinned forms, search at once; dashboard forms wait for DrawCtrls.
            if (!IsDashboardApp && (IsExternallySet || Program.MainForm.PinnedFormLoading))
            {
                Skin.Async(BeginSearch);
            }
		}

        public void BeginSearch()
        {
            // Each attempt waits 0.1 s and throws if the form has not finished loading, leaving
            // Skin.Retry, given a count of 10, to try again. Once loaded, the search is queued to
            // the UI thread with BeginInvoke; Skin.ExceptionIgnore wraps the whole wait.
            Skin.ExceptionIgnore(() =>
            {
                Skin.Retry(10, () =>
                {
                    TimeSpanMixIn.Sleep(DoubleMixIn.Sec(0.1));
                    if (!IsLoaded)
                    {
                        Program.ThrowException();
                    }
                    BeginInvoke(new System.Action(() =>
                    {
                        UpdateHistoryData(!IsDashboardApp);
                    }));
                });
            });
        }

        public void Init(AppDashboardSeq seq, List<MessageType> types)
        {
            // A sequence is required; without one an ArgumentNullException is thrown before any
            // state changes.
            if (seq == null)
            {
                Program.ThrowException(new ArgumentNullException());
            }
            DashboardSeq = seq;
            // The sequence's config is created and loaded first, then copied into a validated
            // DashboardConfig of this form's own.
            DashboardSeq.CreateConfig(() => new HistorySearchDashboardConfig(types));
            DashboardSeq.LoadConfigAct();
            DashboardConfig = new HistorySearchDashboardConfig(types);
            DashboardConfig.CopyFrom(seq.Config);
            DashboardConfig.Validate();

            // Runs after DashboardConfig is set, because InitConfig and GetChangePageAct check
            // IsDashboardApp; false keeps the form off the main window.
            Init(false);

            // Applied after Init, so these conditions overwrite the saved searches InitConfig
            // loaded, and the form is marked as externally set.
            SetCondition(DashboardConfig.Conditions);
        }

        public void Init(bool addToMainForm = true)
		{
            // Shared setup: title, icon, dashboard sequence, condition editor, button texts,
            // column visibility and page handler, then auto-update state and image width saved for
            // the current type.
            if (Program.IsDesignMode) return;

            if (!MessageTypes.Contains(MessageType.LatestCuttingCondition))
            {
                // ??= keeps a sequence already set by Init(seq, types).
                DashboardSeq ??= CreateDefaultSeq();
            }
            editDashboardCtrl.DashboardSeq = DashboardSeq;
            Icon = MessageTypes.FirstOrDefault().Icon();
            Text = GetFormTitle(MessageTypes);
            // A Japanese title is kept next to the localized one.
            ExInfo.TextJp = GetFormTitle(MessageTypes, LanguageCode.JP);

			if (addToMainForm)
            {
				Program.AddChildForm(this);
			}

            // The first type is shown until the first search replaces LastDisplayMsgType.
            LastDisplayMsgType = MessageTypes.FirstOrDefault();
            configEditor.Init();
			// 現在使用中工具条件の調整
            if (MessageTypes.Contains(MessageType.LatestCuttingCondition))
            {
                // This branch runs InitForLatestCuttingCondition, which does the same setup as the
                // other branch.
                InitForLatestCuttingCondition();
            }
            else
            {
                btnReset.Text = ResStr((int)R.ClearCondition);
                btnClmVisibleSw.Text = ResStr((int)R.Operations);
                btnClmVisibleSw.Text = ResStr((int)R.ColumnVisibilitySetting);
                btnOutToExcel.Text = ResStr((int)R.OutputToExcel);
                btnUpdate.Text = ResStr((int)R.Update);

                ConfigTitle = ResStr((int)R.SearchCondition);

				InitConfig();
                // Page clicks reload that page through the handler chosen for standalone or
                // dashboard mode.
                pageSelector.ChangePage += GetChangePageAct();
                dgv.AutoGenerateColumns = false;

                // なぜ位置がずれる対策？
                Refresh();
                Ralvero.VALVARIO.KMLib.Controls.Gui.Init(this);
            }
            // The keys include the current type, so each type keeps its own auto-update state and
            // image width; the defaults are off and 500 px.
            GetAppValues(this, MakeSubKey(CurrentMessageType.ToString(), "chkAutoUpdate.Checked"), false, x => chkAutoUpdate.Checked = x);
            GetAppValues(this, MakeSubKey(CurrentMessageType.ToString(), "imageView.Width"), 500, x => imageView.Width = x);
        }

        AppDashboardSeq CreateDefaultSeq()
        {
            // The add-to-dashboard button is offered only when the first message type has a
            // supported dashboard app type.
            return new AppDashboardSeq()
            {
                AddDashboardBtnVisible = () => DashboardAppTypeMixIn.CheckIsSupported(MessageTypes.FirstOrDefault()),
            };
        }

        void InitConfig()
        {
            // Saved searches are loaded only when no conditions came from outside.
            if (!IsExternallySet)
            {
                configEditor.CopyFromSearches(Program.EditedConfig.Searchs);
            }

			// Column visibility comes from the dashboard config in dashboard mode and from the
			// program config otherwise.
			var clmConfig = IsDashboardApp ? DashboardConfig.ColumnVisibilityConfig : Program.EditedConfig.ColumnVisibilityConfig;
			foreach (var key in clmConfig.DisplayInfo.Keys.ToList())
            {
                // An empty set means nothing has been chosen yet, so every non-obsolete column of
                // that type is shown.
                if (clmConfig.DisplayInfo[key].Count <= 0)
                {
                    GridDisplayInfo.GetDisplayColumns(key.ColumnsType(), Program.Service?.AccountLengthUnit).Where(x => x.IsObsolate.Not()).ToList().ForEach(x => clmConfig.DisplayInfo[key].Add(x.DisplayProperty));
                }
            }
            _displayInfo = clmConfig.DisplayInfo;

            editor.Update(false);
        }

        System.Action<int> GetChangePageAct()
        {
            // Standalone forms load pages on a background task. Dashboard forms call
            // ChangePageWithoutAsync directly with showMessage false, so search messages are not
            // shown.
            if (!IsDashboardApp)
            {
                return (i) => ChangePage(i);
            }
            else
            {
                return (i) => ChangePageWithoutAsync(i, false, LastDisplayMsgType);
            }
        }

        #region 指定工具検索

        /// <summary>
        /// 工具情報指定条件検索ウィンドウ初期化
        /// </summary>
		private void InitForLatestCuttingCondition()
		{
			// Same texts, configuration and page handler as the general branch of Init.
			btnReset.Text = ResStr((int)R.ClearCondition);
			btnClmVisibleSw.Text = ResStr((int)R.Operations);
			btnClmVisibleSw.Text = ResStr((int)R.ColumnVisibilitySetting);
			btnOutToExcel.Text = ResStr((int)R.OutputToExcel);
            btnUpdate.Text = ResStr((int)R.Update);

            ConfigTitle = ResStr((int)R.SearchCondition);

			InitConfig();
			pageSelector.ChangePage += GetChangePageAct();

            dgv.AutoGenerateColumns = false;

            // なぜ位置がずれる対策？
            Refresh();
            Ralvero.VALVARIO.KMLib.Controls.Gui.Init(this);
        }

        #endregion

        #region DataGridView

        /// <summary>
		/// DataGridViewを初期化する
		/// </summary>
		void InitializeDataGridView()
        {
			// Rebuilds every column of the last displayed type, none of them sortable.
			dgv.Columns.Clear(); 
			var columns = GridDisplayInfo.GetDisplayColumns(LastDisplayMsgType.ColumnsType(), Program.Service?.AccountLengthUnit);
            foreach (var columnInfo in columns)
            {
                var col = columnInfo.ToColumn(dgv);
				col.SortMode = DataGridViewColumnSortMode.NotSortable;
                dgv.Columns.Add( col);				
			}
            // Columns were just added in list order, so dgv.Columns[i] matches columns[i];
            // obsolete columns and those outside the user's selection are hidden.
            for (int i = 0; i < columns.Count; i++ )
            {
                var displayInfo = columns[i];
                dgv.Columns[i].Visible = displayInfo.IsObsolate.Not() && IsDisplayedCol(displayInfo.DisplayProperty);
            }

            // Rows are 30 px, or 80 px when any visible image column exists; both the template and
            // the existing rows get the new height.
            var height = 30;
            if (dgv.Columns.ToList().Any(x => x is DataGridViewImageColumn && x.Visible))
            {
                height = 80;
            }
            dgv.RowTemplate.Height = height;
            foreach (var y in dgv.Rows.ToList())
            {
                y.Height = height;
            }
            dgv.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        }

        /// <summary>
		/// データグリッド初期化
		/// </summary>
        void DgvReset()
        {
            // Unbinds the grid, hides the results and page selector, and flags the selector for
            // rebuilding; runs through InvokeIfRequired because the page load's error path may be
            // off the UI thread.
            this.InvokeIfRequired(() =>
            {
                dgv.DataSource = null;
                pageSelector.Visible = false;
                _initSelector = true;
                pnlResult.Visible = false;
                dgv.Refresh();
            });
        }

        public List<ColumnsBase> GetAllData()
        {
            // Offset 0 with int.MaxValue as limit asks for every row, with forGrid false; as a
            // side effect it replaces the recorded last condition, count and rows.
            return GetData(0, int.MaxValue, false).Item1.Cast<ColumnsBase>().ToList();
        }

        public (IList, int, string) GetData(int page)
        {
            // Pages are 1-based: with 100 rows per page, page 3 reads offset 200 with limit 100.
            return GetData((page - 1) * RowsInPage, RowsInPage, true);
        }

        (IList, int, string) GetData(int offset, int limit, bool forGrid)
        {
            // The finally records the condition, count and rows even when the fetch throws; in
            // that case the count is 0 and the rows null.
            var count = 0;
            IList datas = null;
            try
            {
                var res = configEditor.GetData(LastDisplayMsgType, offset, limit, forGrid);
                count = res.Item2;
                datas = res.Item1;
                return res;
            }
            finally // スレッドアボートを回避
            {
                LastSearchCondition = configEditor.GetCondition(LastDisplayMsgType)?.Clone();
                LastSearchCount = count;
                LastSearchDatas = datas;
            }
        }

        /// <summary>
        /// Rows from the most recent fetch, a page or the full set; btnAlarm3D_Click casts them to
        /// alarm rows.
        /// </summary>
        public IList LastSearchDatas { get; set; }

        void ChangePage(int pageNo, bool showMessage = false)
		{
            // Runs the page load on a background task so the UI thread stays free.
            Skin.Async(() =>
            {
                ChangePageWithoutAsync(pageNo, showMessage, LastDisplayMsgType);
            });
        }

        void ChangePageWithoutAsync(int pageNo, bool showMessage, MessageType msgType)
        {
            // Enabling and disabling the controls are posted to the UI thread, since this method
            // can run on a worker thread.
            BeginInvoke(new System.Action(() =>
            {
                this.SetChildControlsEnabled(false);
            }));

            try
            {
                // The page selector ignores clicks during the load, and any running row refresh is
                // cancelled before its data is replaced.
                pageSelector.IgnoreClick = true;
                DataRefreshWork?.Cancel();

                // 別スレッドで読み込む
                var title = msgType.Name() + ResStr(88);

                // Returns the rows, the total count and a message that DrawInChangePage shows only
                // when showMessage is set.
                var (data, count, message) = Skin.ForcedCancelableProgress(title, _ => GetData(pageNo));

                // 描画
                DrawInChangePage(pageNo, showMessage, data, count, message);
            }
            catch (Exception e)
            {
                // On failure the grid is cleared. A database exception anywhere in the chain gets
                // localized message 198; any other exception is shown as it is.
                DgvReset();
                Program.SetErr(e);
                if (e.GetAllTypeFullNames().Contains(SqlExceptionFullName).Not())
                {
                    Program.ShowErrMsgBox(e);
                }
                else
                {
                    Program.ShowErrMsgBox(ResStr(198));
                }
            }
            finally
            {
                BeginInvoke(new System.Action(() =>
                {
                    this.SetChildControlsEnabled(true);
                }));
                pageSelector.IgnoreClick = false;
            }
        }

        void DrawInChangePage(int pageNo, bool showMessage, IList data, int count, string message)
        {
            // Invoke, not BeginInvoke, so the loading thread waits until drawing is finished
            // before its finally re-enables the controls.
            Invoke(new System.Action(() =>
            {
                InitializeDataGridView();
                imageView.ResetImage();

                // The previous rows are kept so they can be disposed after the grid is bound to
                // the new ones.
                var old = dgv.DataSource as IList;
                
                dgv.DataSource = data;
                dgv.Refresh();
                dgv.AutoResizeColumnsAsync(DataGridViewAutoSizeColumnsMode.AllCells);

                pageSelector.Visible = true;
                // Shows the total and the first and last row numbers on the page: page 2 with
                // 100-row pages and 37 rows gives 101 to 137.
                lblSearchCount.Text = string.Format(ResStr(89), count, (pageNo - 1) * RowsInPage + 1, (pageNo - 1) * RowsInPage + data.Count);

				if (_initSelector)
                {
                    // Page count is count divided by RowsInPage, rounded up, and at least 1: 250
                    // rows at 100 gives 249 / 100 + 1 = 3, and 0 rows gives Math.Max(1, -1 / 100 +
                    // 1) = 1.
                    _maxPageCount = Math.Max(1, (count - 1) / RowsInPage + 1);
                    pageSelector.Initialize(_maxPageCount);
                    _initSelector = false;
                }
                if (showMessage && !message.IsNullOrEmpty())
                {
                    Program.ShowErrMsgBox(message);
                }
                // The graphs are drawn from GridData, so only rows on this page appear in them.
                ShowGraphEtc();
                pnlResult.Visible = true;
                // リソース解放
                if (old != null)
                {
                    // Previous rows that implement IDisposable are disposed once the grid is bound
                    // to the new rows.
                    foreach (var x in old)
                    {
                        if (x is IDisposable dis)
                        {
                            dis.Dispose();
                        }
                    }
                }
                // Replaces any running background work with a new one from DataRefreshWorkFactory.
                RefreshDataAsync();
            }));
        }

        /// <summary>
        /// Current background work; cancelled at each page load, when a new one starts, and on
        /// close.
        /// </summary>
        AsyncWork DataRefreshWork { get; set; }

        void RefreshDataAsync()
        {
            DataRefreshWork?.Cancel();
            DataRefreshWork = DataRefreshWorkFactory.Create(this);
        }

        static string ResStr(int no, string language = null)
		{
			// Strings come from the HistoryDataSearchView table in the given language, or in the
			// current language when null.
			return Program.ResStr.Get("HistoryDataSearchView", no, language ?? ResString.Language);
		}

        static string ResStr(R no, string language = null)
        {
            return Program.ResStr.Get("HistoryDataSearchView", (int)no, language ?? ResString.Language);
        }

		/// <summary>
		/// Ids of this form's own strings, counting up from FormTitle = 1, so SearchCondition is 7.
		/// </summary>
		enum R
		{
			FormTitle = 1,
            ClearCondition,
            Operations,
            ColumnVisibilitySetting,
            OutputToExcel,
            Update,
            SearchCondition,
        }

		#endregion

		#region グラフ描画

		/// <summary>
		/// 加工グラフの描画
		/// </summary>
		void ShowGraphEtc()
		{
            // The graph area is shown for graphable types and the image view for image types.
            // Machine-indicator results hide the normal graph and draw the indicator chart in the
            // same area.
            if (LastDisplayMsgType.CanGraph())
            {
                GraphEtcVisible = true;
                graph.Draw(GridData.ToList(), CurrentMessageType, configEditor.GetCurrentCondition(), configEditor.AggregateForAlarm);
            }
            else
            {
                GraphEtcVisible = false;
            }

            if (LastDisplayMsgType.CanImage())
            {
                ImageVisible = true;
                imageView.Draw();
            }
            else
            {
                ImageVisible = false;
            }

            if (LastDisplayMsgType == MessageType.McIndicatorData)
            {
                McIndicatorVisible = true;
                graph.Visible = false;
                mcIndicatorGraph.Draw(GridData.ToList(), configEditor.GetCurrentCondition());
            }
            else
            {
                McIndicatorVisible = false;
            }
		}

        #endregion

        /// <summary>
        /// 表示ボタンを押した際の処理
        /// </summary>
        /// <param name="doAsync"></param>
        void UpdateHistoryData(bool doAsync = true)
        {
            // Commits the editor's type as the displayed type and pulls control values into the
            // conditions before forcing the page selector to rebuild.
            LastDisplayMsgType = CurrentMessageType;
            editor.Update();
            _initSelector = true;

            // Page 1 is always loaded, with messages shown.
            if (doAsync)
            {
                ChangePage(1, true);
            }
            else
            {
                ChangePageWithoutAsync(1, true, LastDisplayMsgType);
            }
            // The stopwatch starts when the search starts, not when it finishes, so the
            // auto-update span counts from here.
            UpdateElapsedTime = Stopwatch.StartNew();
        }

        void UpdateHistoryDataForDashboard(UpdateActionArgs args)
        {
            // Takes the dashboard's machine list and turns the machine filter on.
            if (CurrentCondition is IMcIdSelectableCondition c)
            {
                // モジュールIDが指定されていたらダッシュボードの条件を反映する
                c.SelectedMcIdList = args.McIdList;
                c.McIdFilterEnabled = true;
            }

            // The date range is taken only when neither date is the default value.
            if (CurrentCondition is IDateRangeCondition c2 &&
                !args.StartDate.IsDefault() &&
                !args.EndDate.IsDefault()
                )
            {
                // 日付範囲が指定されていたらダッシュボードの日付範囲を反映する
                c2.FromDate = args.StartDate;
                c2.ToDate = args.EndDate;
            }

            // Pushes the changed conditions to the controls, then searches on this thread.
            editor.Update(false);
            UpdateHistoryData(false);
        }

		/// <summary>
		/// 表示したデータをExcelに出力する
		/// </summary>
		void WriteToExcels()
		{
            // Exports every row of the last search, not just the page; the recorded condition is
            // saved here so it can be restored at the end.
            var lastCondition = LastSearchCondition;
            var currentCondition = configEditor.GetCondition(LastDisplayMsgType);
            Skin.ExceptionMsg(() =>
            {
                // True when there was no earlier search or the editor's condition now differs from
                // it; a notice is then shown before exporting, and another one if the export finds
                // no rows.
                bool isEqual = lastCondition == null || !lastCondition.Equals(currentCondition);
                // An empty grid exports nothing.
                if (dgv.Rows.Count <= 0)
                {
                    MsgBox.Show(ResStr(82), ResStr(83));
                    return;
                }
                if (isEqual)
                {
                    MsgBox.Show(ResStr(215));
                }

                List<ColumnsBase> data = null;
                // Fetching all rows starts while the save dialog is open; the writer task waits
                // for it.
                var getAllDataTask = Skin.Async(() => data = GetAllData());

                // High-speed sampling monitor results are saved as .xlsm, all others as .xlsx.
                var msgType = LastDisplayMsgType == MessageType.HighSpeedSamplingToolMonitor ? "xlsm" : "xlsx";
                // Default path: the document folder, then the type name followed by a timestamp.
                var path = StringMixIn.FormatStr("{0}\\{1}", Program.DocPath, StringMixIn.FormatStr("{0}{1}.{2}", LastDisplayMsgType.Name(), DateTime.Now.ToYYMMDD_HHMMSS(true), msgType));

                var dialogResult = KmSaveFileDialog.ShowAndOpen(this, msgType, path);
                // An empty result from the dialog means it was cancelled.
                if (dialogResult.IsNullOrEmpty())
                {
                    return;
                }

                var msg = string.Format(ResStr(84), LastDisplayMsgType.Name());
                var dataIsZero = false;
                Skin.CancelableProgress(msg, progressArgs =>
                {
                    var task = Skin.Async(() => 
                    {
                        progressArgs.Message = string.Format(ResStr(190), msg);
                        getAllDataTask.Wait();

                        // Once the prefetch is done, writing is skipped when it returned a list
                        // with no rows.
                        dataIsZero = data != null && !(data.Count > 0);
                        if (dataIsZero) return;

                        if (progressArgs.CancellationPending)
                        {
                            return;
                        }

                        WriteExcel(dialogResult, data, progressArgs, msg);
                        if (progressArgs.CancellationPending)
                        {
                            return;
                        }
                        Toast.Show(ResStr(87));
                    });
                    // The progress callback polls the writer task, so pressing cancel ends the
                    // wait.
                    WaitUntilTaskIsCompletedOrCancelled(task, progressArgs);
                });

                if (isEqual && dataIsZero)
                {
                    MsgBox.Show(ResStr(216));
                }
            });
            // Restores the condition recorded before the export, since GetAllData replaced it.
            LastSearchCondition = lastCondition;
        }

        public void CreateExcelSheet(System.Action<ExcelWorksheet> onCreatedAct)
        {
            // High-speed sampling monitor results cannot go into a temporary sheet and throw here.
            if (LastDisplayMsgType.Equals(MessageType.HighSpeedSamplingToolMonitor))
            {
                Program.ThrowException(new NotImplementedException());
            }
            Skin.ExceptionResult(() =>
            {
                var data = new List<ColumnsBase>();
                // Builds a temporary worksheet from all rows and hands it to onCreatedAct once it
                // is written.
                var getAllDataTask = Skin.Async(() => data = GetAllData());

                var msg = string.Format(ResStr(84), LastDisplayMsgType.Name());
                Skin.CancelableProgress(msg, progressArgs =>
                {
                    var task = Skin.Async(() =>
                    {
                        progressArgs.Message = string.Format(ResStr(190), msg);
                        getAllDataTask.Wait();

                        if (progressArgs.CancellationPending)
                        {
                            return;
                        }

                        var infoLength = GetColumnInfos(LastDisplayMsgType).Count;
                        var rows = infoLength * data.Count;
                        // Caps the sheet at 500000 cells: with 25 columns, 30000 rows make 750000
                        // cells, and the user may keep only the first 500000 / 25 = 20000 rows.
                        var offset = 500000 / infoLength;
                        if (rows > 500000 && MsgBox.Show(StringMixIn.FormatStr(ResStr(233), data.Count, offset), ResStr(234), MsgBoxButtons.YesNo).IsOk())
                        {
                            data = data.Take(offset).ToList();
                        }

                        progressArgs.Message = string.Format(ResStr(235), msg);
                        CreateExcelSheet(onCreatedAct, data, progressArgs, LastDisplayMsgType, _displayInfo[LastDisplayMsgType]);
                    });
                    WaitUntilTaskIsCompletedOrCancelled(task, progressArgs);
                });
            });
        }

        public void WaitUntilTaskIsCompletedOrCancelled(Task task, ICancellationPending cancel)
        {
            // Polls every 100 ms. Pending cancellation returns at once and leaves the task
            // running; a finished task is waited on so any exception it threw comes out here,
            // wrapped in AggregateException.
            while (true)
            {
                if (cancel.CancellationPending) return;
                if (task.IsCompleted)
                {
                    task.Wait();
                    break;
                }
                Thread.Sleep(100.MSec());
            }
        }

        void WriteExcel(string pathBase, IList<ColumnsBase> data, SkinCancelableProgressArgs progressArgs, string msg)
        {
            if (LastDisplayMsgType.Equals(MessageType.HighSpeedSamplingToolMonitor))
            {
                HistoryDataToolingExcel.OutPutExcel(pathBase, data, progressArgs);
            }
            else
            {
                // Splits the output into files of 50000 rows: 120000 rows give Ceiling(2.4) = 3
                // files, the first at the chosen path and the next two with _2 and _3 before
                // .xlsx.
                var loop = Math.Ceiling((double)data.Count / 50000).ToInt();
                foreach (var page in Enumerable.Range(0, loop))
                {
                    progressArgs.Message = string.Format(ResStr(191), msg, page, loop);
                    WriteExcel(page >= 1 ? pathBase.Replace(".xlsx", $"_{page + 1}.xlsx") : pathBase, data, progressArgs, page * 50000, 50000, LastDisplayMsgType, _displayInfo[LastDisplayMsgType]);

                    if (progressArgs.CancellationPending) // キャンセルボタン状態調査
                    {
                        break;
                    }
                }
            }
        }

        public static void WriteExcel(string path, IList<ColumnsBase> data, ICancellationPending cancel, int rowOffset, int rowLimit, MessageType msgType, HashSet<string> displayInfos)
        {
            // No data means no file is written; a false result from ExcelEPPlus.Write is turned
            // into an exception.
            if (data.IsNullOrEmpty())
            {
                return;
            }
            ExcelEPPlus.Write(path, "", true, cancel, excelWorkbook =>
            {
                WriteExcelSheet(excelWorkbook.Worksheets.First(), data, rowOffset, rowLimit, msgType, displayInfos);
                excelWorkbook.FullCalcOnLoad = true; // 数式つける場合
            }).IfFalseThenException();
        }

        static void CreateExcelSheet(System.Action<ExcelWorksheet> onCreatedAct, IList<ColumnsBase> data, ICancellationPending cancel, MessageType msgType, HashSet<string> displayInfos)
        {
            // Uses the same sheet writer on a temporary workbook, then hands its first sheet to
            // the callback.
            KMLib.AnyClass.WriteTempExcel(excelWork =>
            {
                var sheet = excelWork.Worksheets.First();
                WriteExcelSheet(sheet, data, 0, data.Count, msgType, displayInfos);
                onCreatedAct(sheet);
            }, "", cancel, true);
        }

        static List<GridDisplayInfo> GetColumnInfos(MessageType msgType)
        {
            // Every non-obsolete column of the type, visible or not; unselected columns are hidden
            // in the sheet rather than left out.
            return GridDisplayInfo.GetDisplayColumns(msgType.ColumnsType(), Program.Service?.AccountLengthUnit).Where(x => !x.IsObsolate).ToList();
        }

        /// <summary>
        /// FreezePanes(2, 1) keeps header row 1 in view while scrolling; headers are centred
        /// horizontally and aligned to the bottom.
        /// </summary>
        static void WriteExcelSheet(ExcelWorksheet sheet, IList<ColumnsBase> data, int rowOffset, int rowLimit, MessageType msgType, HashSet<string> displayInfos)
        {
            // フリーズ
            sheet.View.FreezePanes(2, 1);
            var columns = GetColumnInfos(msgType);

            // 書き込み
            foreach (var colIndex in columns.Indexes())
            {
                // Row 1 holds the headers. Columns outside the user's selection are still written
                // but hidden; a null displayInfos shows them all.
                sheet.WriteCell(1, colIndex + 1, columns[colIndex].Header, true);
                if (displayInfos != null && !displayInfos.Contains(columns[colIndex].DisplayProperty))
                {
                    sheet.Column(colIndex + 1).Hidden = true;
                }
                sheet.Cells[1, colIndex + 1].Style.HorizontalAlignment = ExcelHorizontalAlignment.Center;
                sheet.Cells[1, colIndex + 1].Style.VerticalAlignment = ExcelVerticalAlignment.Bottom;
            }
            // With no rows only the header row is written.
            if (data.IsNullOrEmpty())
            {
                return;
            }
            var rows = (data.Count - rowOffset).ToUnder(rowLimit);
            foreach (var item in columns.AndIndex())
            {
                var (col, colIndex) = item;
                // Values are read by reflection through the first row's runtime type, so every row
                // must have that property.
                var prop = data.First().GetType().GetProperty(col.DisplayProperty);
                // A format starting with P marks a percentage column, whose cells get the 0.000%
                // number format.
                bool rowIsPercent = !col.Format.IsNullOrEmpty() && col.Format.First().Equals('P');
                foreach (var row in Enumerable.Range(0, rows))
                {
                    var item2 = data[rowOffset + row];
                    var cellValue = prop.GetValue(item2, null);
                    // Images are written as empty text.
                    if (cellValue is Image)
                    {
                        cellValue = "";
                    }

                    // Columns flagged for it get an apostrophe before each non-empty value.
                    if (col.EnableSingleCotInEXCEL && cellValue != null && !cellValue.ToString().IsNullOrEmpty())
                    {
                        cellValue = "'" + cellValue;
                    }
                    // Data starts on sheet row 2, and columns are 1-based.
                    sheet.WriteCell(row + 2, colIndex + 1, cellValue);
                    if (rowIsPercent)
                    {
                        sheet.Cells[row + 2, colIndex + 1].Style.Numberformat.Format = "0.000%";
                    }
                }
            }
            foreach (var x in Enumerable.Range(1, columns.Count))
            {
                // Width is the larger of 1.5 times the byte count, by SJis.Encoding, of the
                // longest header line and 1.1 times the width AutoFitColumns gives over rows 1 to
                // 100; a header line of 8 bytes yields 12.
                var cellLen = (sheet.Cells[1, x].Value?.ToString() ?? "").SplitCRLF().Max(s => SJis.Encoding.GetByteCount(s)) * 1.5;
                sheet.Cells[1, x, 100, x].AutoFitColumns();
                sheet.Column(x).Width = Math.Max(cellLen, sheet.Column(x).Width * 1.1);
            }
        }

        private void outputShortcutFileCtrl_OutputShortcut(object sender, EventArgs e)
        {
            // Saves the displayed type, all message types and a clone of every condition;
            // Show(HistoryDataShareConfig) reads this data back.
            var data = new HistoryDataShareConfig()
            {
                DisplayMsgType = LastDisplayMsgType,
                MessageTypes = MessageTypes.ToList(),
                Conditions = configEditor.Conditions.ToDictionary(kvp => kvp.Key, kvp => kvp.Value.Clone()),
            };
            if (ShareFileMngLib.OutputShareConfig(data).IsFalse())
            {
                Program.ShowErrMsgBox();
            }
        }

        public KeyValueList<string, string> GetNameAndValues()
        {
            var res = new KeyValueList<string, string>();
            // Pairs are the current type's name followed by its condition's pairs, under the
            // prefix cond, when the editor has a condition for that type.
            res.Add(nameof(CurrentMessageType), CurrentMessageType.Name());
            var cond = configEditor.Conditions.ValueOrDefault(CurrentMessageType);
            if (cond != null)
            {
                res.AddRange(cond.GetNameAndValues(nameof(cond)));
            }
            return res;
        }

        /// <summary>
        /// 工具情報検索画面表示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnToolWebSearch_Click(object sender, EventArgs e)
        {
            var last = LastDisplayMsgType;
            // Runs only for supported types and searchable countries, and only with a selected
            // row.
            if (last.IsSupportToolWebSearch().IsFalse() ||
                GoogleSearchHelper.IsWebSearchableCountry().IsFalse())
            {
                return;
            }
            // 選択行があることを確認する
            var row = this.dgv.SelectedRows.ToList().FirstOrDefault();
            if (row == null)
            {
                Program.ShowErrMsgBox(ResStr(225), MsgBoxButtons.OK);
                return;
            }

            // Model number and maker cells are found by position in the high-speed sampling
            // monitor's column list.
            var gridDisplayNames = GridDisplayInfo.GetDisplayColumns(MessageType.HighSpeedSamplingToolMonitor.ColumnsType(), Program.Service?.AccountLengthUnit);
            var toolNameIndex = gridDisplayNames.FindIndex(x => x.DisplayProperty.Equals(nameof(HighSpeedSamplingToolMonitorColumns.ToolChipMakerStr)));
            var modelNoIndex = gridDisplayNames.FindIndex(x => x.DisplayProperty.Equals(nameof(HighSpeedSamplingToolMonitorColumns.ModelNo)));
            var kwsList = GoogleSearchHelper.CreateKeywordsForToolPdf(row.Cells[modelNoIndex].Value as string, row.Cells[toolNameIndex].Value as string);
            // Null keywords end the search without a message.
            if (kwsList == null)
            { 
                return;
            }
            Program.PluginMng.ShowWebWithFindFirstUrlByGoogleSearch(kwsList, ResStr(226));
        }

        public void UpdateAction(UpdateActionArgs args)
        {
            // Dashboard pushes are ignored outside dashboard mode.
            if (!IsDashboardApp)
            {
                return;
            }
            UpdateHistoryDataForDashboard(args);
        }

        public void SelectMcAction(UpdateActionArgs args)
        {
            if (!IsDashboardApp)
            {
                return;
            }
            // Machine selection from the dashboard is handled the same way as an update.
            UpdateHistoryDataForDashboard(args);
        }

        public bool OpenTimeChartAction(OpenTimeChartActionArgs args)
        {
            // 利用できない
            return false;
        }

        public void DrawCtrls()
        {
            if (!IsDashboardApp)
            {
                return;
            }
            // Dashboard draw: searches on this thread, then restores the splitter position.
            UpdateHistoryData(false);

            SetSplitPosition();
        }

        public void OnVisibleChanged(bool visible)
        {
            // 未使用
        }

        private void editDashboardCtrl_EditDashboard(object sender, EventArgs e)
        {
            // Adds this form's kind as a dashboard app when the first type maps to one.
            var appType = MessageTypes.FirstOrDefault().GetAppType();
            if (appType.HasValue)
            {
                Program.PluginMng.AddDashboardApp(appType.Value);
            }
        }

        private void autoUpdateTimer_Tick(object sender, EventArgs e)
        {
            // Idle until a search has run and auto update is checked; after that it waits
            // GraphUpdateSpan seconds from the last search.
            if (UpdateElapsedTime == null || chkAutoUpdate.Checked.IsFalse() )
            {
                return;
            }
            if (UpdateElapsedTime.Elapsed < Program.Config.App.GraphUpdateSpan.Sec()) 
            {
                return;
            }

            // 条件が変わっていれば反映する
            if (CurrentCondition is IDateRangeCondition cond)
            {
                var now = DateTime.Now;
                var before = now.AddDays(-1).Date;
                // Rolls a range that ends yesterday forward a day only just after midnight. With a
                // 60 s span, at 00:00:30 the last search was at 23:59:30, and minus a minute that
                // is 23:58:30 yesterday, so both dates move up a day. A search already run today
                // fails the check and leaves the range alone.
                if (cond.ToDate.Date == before)
                {
                    // 日付終端指定あり、日付変更の直前
                    var p = now - UpdateElapsedTime.Elapsed - 1.Minute();
                    if (p.Date == before)
                    {
                        // 前回の検索実行が日付をまたいでいたら日付範囲を変更
                        // 前回の日付変更直前の、より前から継続していたら変更しない
                        cond.FromDate = cond.FromDate.AddDays(1).Date;
                        cond.ToDate = cond.ToDate.AddDays(1).Date;
                        // Pushes the shifted dates to the controls before searching.
                        editor.Update(false);
                    }
                }
            }

            // 更新の実行
            Skin.ExceptionResult(() =>
            {
                // The update runs inside Skin.ExceptionResult, and the stopwatch restarts after
                // it, so the next span counts from here.
                UpdateDraw();
            });

            UpdateElapsedTime = Stopwatch.StartNew();
        }

        private void btnAlarm3D_Click(object sender, EventArgs e)
        {
            // Needs hits from the last search; the view uses that search's recorded condition and
            // rows cast to alarm rows.
            if (LastSearchCount <= 0)
            {
                MsgBox.Show(ResStr(268));
                return;
            }
            var cond = LastSearchCondition as AlarmSearchCondition;
            var alarms = LastSearchDatas.Cast<AlarmColumns>().ToList();
            Alarm3dSeq.ShowAlarm3DForm(cond, alarms, configEditor.Mcs);
        }

        public bool IsDisplayedCol(string propertyName)
        {
            // Requires an entry in _displayInfo for the last displayed type.
            return _displayInfo[LastDisplayMsgType].Contains(propertyName);
        }

        public void RefreshGrid()
        {
            // Invoke moves the repaint to the UI thread, so callers may be on any thread.
            Invoke(new System.Action(() =>
            {
                dgv.Refresh();
            }));
        }

        public List<T> GetDisplayedData<T>(double pageCount = 1) where T : ColumnsBase
        {
            // Reads the rows currently visible in the grid on the UI thread, passing pageCount to
            // GetDisplayedRows, and drops items that are not of type T.
            return this.InvokeAndCast(() =>
            {
                return dgv.GetDisplayedRows(true, pageCount).ToList(x => x.DataBoundItem as T);
            }).RemoveNull().ToList();
        }

        public ImageJudgeFileType GetSelectedFileType(ImageJudgeType type)
        {
            return imageView.GetSelectedFileType(type);
        }

        public void OnSelectedFileTypeChanged()
        {
            // For image-judge results, each row whose image is not the default one gets the image
            // for the newly selected file type, and then the grid is repainted.
            if (LastDisplayMsgType == MessageType.ImageJudge)
            {
                Invoke(new System.Action(() =>
                {
                    foreach (var row in dgv.Rows.ToList())
                    {
                        if (row.DataBoundItem is ImageJudgeColumns v)
                        {
                            if (v.JudgeImageIsDefault.IsFalse())
                            {
                                v.JudgeImage = v.JudgeImages.ValueOrDefault(GetSelectedFileType(v.JudgeType));
                            }
                        }
                    }
                    RefreshGrid();
                }));
            }
        }

        private void btnAllFileExport_Click(object sender, EventArgs e)
        {
            // Shows either the process-end items or the photo item, depending on the last
            // displayed type, then opens the menu below the button.
            ProcessDataExportMenu.Visible = AllProcessDataExportSupport;
            HighSamplingExcelExportMenu.Visible = AllProcessDataExportSupport;
            HighSamplingCsvExportMenu.Visible = AllProcessDataExportSupport;
            ProcessSupplementFileExportMenu.Visible = AllProcessDataExportSupport;
            PhotoExportMenu.Visible = AllPhotoExportSupport;
            new KmContextMenu(cntAllFileExport).ShowLower(btnAllFileExport);
        }

        private void ProcessDataExportMenu_Click(object sender, EventArgs e)
        {
            var mcId = configEditor.SelectedMcIdAtProcessEnd;
            // The dialog is set up for the major type of the machine chosen in the process-end
            // condition, or the plain machine type when none matches.
            var form = new BatchOutputCutResultForm(configEditor.Mcs.FirstOrDefault(x => x.McId == mcId)?.MajorType ?? MachineMajorType.Machine);
            if (form.ShowDialogAndDispose(this).IsNotOk())
            {
                return;
            }
            ExportAllProcessData(form.SavePath, form.Interval);
        }

        private void PhotoExportMenu_Click(object sender, EventArgs e)
        {
            // Guards the cast below; only these types have rows that implement the photo
            // interface.
            if (LastDisplayMsgType.EqualsAny(MessageType.Photo, MessageType.ImageJudge).IsFalse())
            {
                return;
            }
            HistoryDataPhotoSeq.ExportPhotoFiles(GridData.Cast<IPhotoColumns>().ToList());
        }

        private void HighSamplingExcelExportMenu_Click(object sender, EventArgs e)
        {
            ExportAllHighSampling(new HighSpeedSamplingResultExcel());
        }

        private void HighSamplingCsvExportMenu_Click(object sender, EventArgs e)
        {
            ExportAllHighSampling(new HighSpeedSamplingResultCsv());
        }

        void ExportAllHighSampling(HighSpeedSamplingResultFile exportFile)
        {
            var dir = Program.DocPath.ToDir().SelectDir(this).IfNullThenCancel();
            // Fetches all rows of the last search under a progress display; each becomes a machine
            // info with its start date for the chosen file writer.
            var data = Skin.Progress(ResStr(168), () => GetAllData().Cast<ProcessEndColumns>().ToList());
            var infos = new List<(MachineInfo, DateTime)>();
            foreach (var item in data)
            {
                infos.Add((item.CreateMachineInfo(), item.StartDate));
            }

            new HighSpeedSamplingResultFiles(exportFile).Output(dir, infos);
        }

        private void ProcessSupplementFileExportMenu_Click(object sender, EventArgs e)
        {
            var dir = Program.DocPath.ToDir().SelectDir(this).IfNullThenCancel();
            // Collects the same machine info and start date pairs as the high-sampling export,
            // written out by ProcessSupplementFiles.
            var data = Skin.Progress(ResStr(168), () => GetAllData().Cast<ProcessEndColumns>().ToList());
            var infos = new List<(MachineInfo, DateTime)>();
            foreach (var item in data)
            {
                infos.Add((item.CreateMachineInfo(), item.StartDate));
            }

            new ProcessSupplementFiles().Output(dir, infos);
        }
    }
}
