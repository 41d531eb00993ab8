/*
 * Implements, for the process stop, production volume, tooling list and welding condition message
 * types, the editor interface that moves a search condition between its condition object and the
 * shared form controls, runs a paged search through Program.Service, and shows the filter controls
 * that type uses. Each type keeps its own condition object, but the date range, sort and machine
 * controls are shared by all types. ConfigToCtl fills the controls from a condition, and
 * CtlToConfig writes them back; GetData reads only the condition, so CtlToConfig has to run first
 * for edits to reach a search. The welding condition editor forwards almost everything to the
 * latest-welding editor and shares its condition object. The rest of the class holds machine
 * lists, per-filter selection lists, and helpers that copy conditions in and out by message type.
 */
using Ralvero.Common.Data;
using Ralvero.Common.UI;
using Ralvero.VALVARIO.KMLib;
using Ralvero.VALVARIO.KMV.Configs;
using Ralvero.VALVARIO.KMV.Controls;
using Ralvero.VALVARIO.KMV.DataSources;
using GalleVio;
using GalleVio.Enums;
using GalleVio.AzureDb;
using GalleVio.AzureDb.SearchConditions;
using GalleVio.KaizenApps;
using GalleVio.SqlServerModel;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;

using System.Windows.Forms;

using System.Data.Common;

namespace Ralvero.VALVARIO.KMV.Forms
{
    public partial class HistoryDataSearchConditionEditor : ConfigCtlBase, 
        IHistoryDataSearchConditionEditor<ImageJudgeSearchCondition>,
        IHistoryDataSearchConditionEditor<AggregateSearchCondition>,
        IHistoryDataSearchConditionEditor<CraneInspectionSearchCondition>,
        IHistoryDataSearchConditionEditor<HobSearchCondition>,
        IHistoryDataSearchConditionEditor<ConsumableChangeSearchCondition>,
        IHistoryDataSearchConditionEditor<ProcessRecordSearchCondition>,
        IHistoryDataSearchConditionEditor<McIndicatorDataSearchCondition>,
        IHistoryDataSearchConditionEditor<PhotoSearchCondition>,
        IHistoryDataSearchConditionEditor<AiAlarmSearchCondition>,
        IHistoryDataSearchConditionEditor<AlarmSearchCondition>,
        IHistoryDataSearchConditionEditor<AnonymousCuttingConditionSearchCondition>,
        IHistoryDataSearchConditionEditor<CuttingChipsChangeSearchCondition>,
        IHistoryDataSearchConditionEditor<CuttingConditionSearchCondition>,
        IHistoryDataSearchConditionEditor<LatestCuttingConditionSearchCondition>,
        IHistoryDataSearchConditionEditor<LatestWeldingConditionSearchCondition>,
        IHistoryDataSearchConditionEditor<McPowerOnOffSearchCondition>,
        IHistoryDataSearchConditionEditor<MeasStartEndSearchCondition>,
        IHistoryDataSearchConditionEditor<ProcessEndSearchCondition>,
        IHistoryDataSearchConditionEditor<ProcessPauseSearchCondition>,
        IHistoryDataSearchConditionEditor<ProcessStartSearchCondition>,
        IHistoryDataSearchConditionEditor<ProcessStopSearchCondition>,
        IHistoryDataSearchConditionEditor<ProductionVolumeSearchCondition>,
        IHistoryDataSearchConditionEditor<ToolingListSearchCondition>,
        IHistoryDataSearchConditionEditor<WeldingConditionSearchCondition>
    {
        #region IHistoryDataSearchConditionEditor<ProcessStop>

        // Fills the shared controls from the process stop condition. The three process controls
        // each get their own setting together with the condition's FromDate.
        void IHistoryDataSearchConditionEditor<ProcessStopSearchCondition>.ConfigToCtl()
        {
            var c = ProcessStop.Config;
            dateRangeCtrl.SetValue(c.FromDate, c.ToDate);

            // The column type argument is the only part of this call that differs between message
            // types; the saved column name and direction are passed through.
            this.SetSortColumn<ProcessStopColumns>(c.SortColumn, c.Acending);

            pnlMcSearch.TitleChecked = c.McIdFilterEnabled;
            // Called after the panel's check state is set, so the machine selection is rebuilt
            // with the filter flag already in place.
            RefreshSelectedMcInfos(c);

            nextProcessCtrl.SetConfig(c.NextProcess, c.FromDate);
            prevProcessCtrl.SetConfig(c.PrevProcess, c.FromDate);
            twoPrevProcessCtrl.SetConfig(c.TwoPrevProcess, c.FromDate);
        }

        // Reverse of ConfigToCtl. The machine ID list is stored even when the machine filter is
        // off; only the enabled flag records whether it applies.
        void IHistoryDataSearchConditionEditor<ProcessStopSearchCondition>.CtlToConfig()
        {
            var c = ProcessStop.Config;
            (c.FromDate, c.ToDate) = dateRangeCtrl.GetValue();
            c.SortColumn = sortColumnCtrl.PropertyName;
            c.Acending = sortColumnCtrl.Ascending;

            c.McIdFilterEnabled = pnlMcSearch.TitleChecked;
            c.SelectedMcIdList = GetSelectedMcIds();

            c.NextProcess = nextProcessCtrl.GetConfig();
            c.PrevProcess = prevProcessCtrl.GetConfig();
            c.TwoPrevProcess = twoPrevProcessCtrl.GetConfig();
        }

        (IList, int, string)
            IHistoryDataSearchConditionEditor<ProcessStopSearchCondition>.GetData(int offset,
                                                                                  int limit,
                                                                                  bool forGrid)
        {
            // The service takes limit before offset, the reverse of this method's parameters:
            // GetData(100, 50, …) calls SearchDwhProcessStop(config, 50, 100).
            var ret = Program.Service.SearchDwhProcessStop(ProcessStop.Config, limit, offset);
            // Each result row is turned into its column object, while the count and message from
            // the service result pass through unchanged.
            return (ret.ResultList.Select(s => s.ToColumns()).ToList(), ret.Count, ret.Message);
        }

        // Only makes the three process controls visible and never hides anything.
        void IHistoryDataSearchConditionEditor<ProcessStopSearchCondition>.SetConditionVisibility()
        {
            nextProcessCtrl.Visible = true;
            prevProcessCtrl.Visible = true;
            twoPrevProcessCtrl.Visible = true;
        }

        // Clears the condition object itself. The controls keep their values until ConfigToCtl
        // runs again.
        void IHistoryDataSearchConditionEditor<ProcessStopSearchCondition>.Reset()
        {
            ProcessStop.Config.Clear();
        }

        void IHistoryDataSearchConditionEditor<ProcessStopSearchCondition>.Validate()
        {

        }
        #endregion

        #region IHistoryDataSearchConditionEditor<ProductionVolume>

        // Explicit interface members can only be reached through a reference of the interface
        // type. This property returns the form as that type, so the code can write
        // ProductionVolume.Config or ProductionVolume.ConfigToCtl().
        private IHistoryDataSearchConditionEditor<ProductionVolumeSearchCondition>
            ProductionVolume { get => this; }

        // This is get-only, so it is created once by its initializer and never replaced.
        ProductionVolumeSearchCondition IHistoryDataSearchConditionEditor<ProductionVolumeSearchCondition>.Config { get; } = new ProductionVolumeSearchCondition();

        // This fixed value ties this editor to the production volume message type.
        MessageType IHistoryDataSearchConditionEditor<ProductionVolumeSearchCondition>.Type =>
            MessageType.ProductionVolume;

        void IHistoryDataSearchConditionEditor<ProductionVolumeSearchCondition>.ConfigToCtl()
        {
            var c = ProductionVolume.Config;
            dateRangeCtrl.SetValue(c.FromDate, c.ToDate);

            this.SetSortColumn<ProductionVolumeColumns>(c.SortColumn, c.Acending);
           
            pnlMcSearch.TitleChecked = c.McIdFilterEnabled;
            RefreshSelectedMcInfos(c);
            
            // 作業IDフィルターUI
            chkWorkId.Checked = c.WorkIdFilterEnabled;
            // A null list and an empty list both become a new empty list. A non-empty list is
            // copied with ToList, so changes made through the form do not touch the condition's
            // list until CtlToConfig runs.
            SelectedWorkIds = c.SelectedWorkIdList?.IsNullOrEmpty() == false ? c.SelectedWorkIdList.ToList() : new List<string>();
            
            // 作業名称フィルターUI
            chkWorkPartsName.Checked = c.WorkPartsNameFilterEnabled;
            SelectedWorkPartsNames = c.SelectedWorkPartsNameList?.IsNullOrEmpty() == false ? c.SelectedWorkPartsNameList.ToList() : new List<string>();

            // 計画IDフィルター
            productionPlanIdSelectCtrl.TitleChecked = c.ProductionPlanIdFilterEnabled;
            // The plan ID list is passed as stored. CtlToConfig sets it to null whenever that
            // filter is off.
            productionPlanIdSelectCtrl.SetItems(c.SelectedProductionPlanIdList);
        }

        // Reverse of ConfigToCtl. Each optional filter list is saved only while its check box is
        // on.
        void IHistoryDataSearchConditionEditor<ProductionVolumeSearchCondition>.CtlToConfig()
        {
            var c = ProductionVolume.Config;
            (c.FromDate, c.ToDate) = dateRangeCtrl.GetValue();
            c.SortColumn = sortColumnCtrl.PropertyName;
            c.Acending = sortColumnCtrl.Ascending;

            c.McIdFilterEnabled = pnlMcSearch.TitleChecked;
            c.SelectedMcIdList = GetSelectedMcIds();
            
            // 作業IDフィルター
            c.WorkIdFilterEnabled = chkWorkId.Checked;
            // With the box unchecked, the chosen IDs are dropped: selected ["A","B"] and unchecked
            // gives null here, and the next ConfigToCtl turns that into an empty list, so the
            // choices are lost.
            c.SelectedWorkIdList = c.WorkIdFilterEnabled ? SelectedWorkIds.ToList() : null;

            // 作業名称フィルター
            c.WorkPartsNameFilterEnabled = chkWorkPartsName.Checked;
            c.SelectedWorkPartsNameList = c.WorkPartsNameFilterEnabled ? SelectedWorkPartsNames.ToList() : null;

            // 計画IDフィルター
            c.ProductionPlanIdFilterEnabled = productionPlanIdSelectCtrl.TitleChecked;
            // Same rule as the work lists. A disabled plan ID filter stores null, not the items
            // still shown in the control.
            c.SelectedProductionPlanIdList = c.ProductionPlanIdFilterEnabled ? productionPlanIdSelectCtrl.GetItems() : null;
        }

        (IList, int, string) 
            IHistoryDataSearchConditionEditor<ProductionVolumeSearchCondition>.GetData(int offset,
                                                                                       int limit,
                                                                                       bool forGrid)
        {
            // Offset and limit are swapped into the service's order, as in the process stop
            // search.
            var ret = Program.Service.SearchDwhProductionVolume(ProductionVolume.Config, limit, offset);
            return (ret.ResultList.Select(s => s.ToColumns()).ToList(), ret.Count, ret.Message);
        }

        // Shows the three extra filters used by production volume. The date range, sort and
        // machine controls are shared and left as they are.
        void IHistoryDataSearchConditionEditor<ProductionVolumeSearchCondition>.SetConditionVisibility()
        {
            // 作業ID・作業名称・計画IDフィルターUI表示
            pnlWorkId.Visible = true;
            pnlWorkPartsName.Visible = true;
            productionPlanIdSelectCtrl.Visible = true;
        }

        void IHistoryDataSearchConditionEditor<ProductionVolumeSearchCondition>.Reset()
        {
            ProductionVolume.Config.Clear();
        }

        void IHistoryDataSearchConditionEditor<ProductionVolumeSearchCondition>.Validate()
        {

        }
        #endregion

        #region IHistoryDataSearchConditionEditor<ToolingList>

        // Interface-typed view of the form, used to reach the tooling list's explicit members.
        private IHistoryDataSearchConditionEditor<ToolingListSearchCondition>
            ToolingList { get => this; }

        // Created once by its initializer and never replaced, like the production volume
        // condition.
        ToolingListSearchCondition IHistoryDataSearchConditionEditor<ToolingListSearchCondition>.Config { get; } = new ToolingListSearchCondition();

        MessageType IHistoryDataSearchConditionEditor<ToolingListSearchCondition>.Type =>
            MessageType.ToolingList;

        // No date range is loaded here, because SetConditionVisibility hides the date control for
        // this type and neither direction reads or writes dates.
        void IHistoryDataSearchConditionEditor<ToolingListSearchCondition>.ConfigToCtl()
        {
            var c = ToolingList.Config;

            this.SetSortColumn<ToolingColumns>(c.SortColumn, c.Acending);

            pnlMcSearch.TitleChecked = c.McIdFilterEnabled;

            toolSelectCtrl.TitleChecked = c.ToolNameFilterEnabled;
            toolSelectCtrl.SetItems(c.SelectedToolNameList);
            usedToolSelectCtrl.TitleChecked = c.UsedToolFilterEnabled;
            // The used-tool filter is a selection of bool values, set with SelectItems and read
            // back in CtlToConfig with GetSelectedItems<bool>.
            usedToolSelectCtrl.SelectItems(c.SelectedUsedToolFilter);

            // Here the machine selection is rebuilt after the tool controls are filled, not right
            // after the panel flag as in the other types.
            RefreshSelectedMcInfos(c);
            // Each category list is paired with its control. CtlToConfig passes the same pairs to
            // SetSearchConditionInfo.
            SetSearchConditionCtrl(c.SelectedMajorCategoryList, selectToolMajorTypeCtrl);
            SetSearchConditionCtrl(c.SelectedMinorCategoryList, selectToolMinorTypeCtrl);
            SetSearchConditionCtrl(c.ToolManufactures, selectToolMakerCtrl);
            SetSearchConditionCtrl(c.SelectedToolMaterialList, selectToolMaterialCtrl);

            ctrlToolModelNoSelect.TitleChecked = c.ModelNoFilterEnabled;
            ctrlToolModelNoSelect.SetItems(c.ModelNoFilterList);
            ctrlToolArborNoSelect.TitleChecked = c.ArborModelNoFilterEnabled;
            ctrlToolArborNoSelect.SetItems(c.ArborModelNoFilterList);
            ctrlToolHolderNoSelect.TitleChecked = c.HolderModelNoFilterEnabled;
            ctrlToolHolderNoSelect.SetItems(c.HolderModelNoFilterList);
        }

        void IHistoryDataSearchConditionEditor<ToolingListSearchCondition>.CtlToConfig()
        {
            var c = ToolingList.Config;

            c.SortColumn = sortColumnCtrl.PropertyName;
            c.Acending = sortColumnCtrl.Ascending;

            c.McIdFilterEnabled = pnlMcSearch.TitleChecked;
            c.SelectedMcIdList = GetSelectedMcIds();

            c.UsedToolFilterEnabled = usedToolSelectCtrl.TitleChecked;
            // Stored whether or not the used-tool filter is enabled, unlike the tool name list
            // below, which becomes null when its filter is off.
            c.SelectedUsedToolFilter = usedToolSelectCtrl.GetSelectedItems<bool>();

            c.ToolNameFilterEnabled = toolSelectCtrl.TitleChecked;
            c.SelectedToolNameList = c.ToolNameFilterEnabled ? toolSelectCtrl.GetItems() : null;

            // The property is passed by value without ref and is never reassigned here. Any update
            // from the control must therefore land inside the list object the condition already
            // holds.
            SetSearchConditionInfo(c.SelectedMajorCategoryList, selectToolMajorTypeCtrl);
            SetSearchConditionInfo(c.SelectedMinorCategoryList, selectToolMinorTypeCtrl);
            SetSearchConditionInfo(c.ToolManufactures, selectToolMakerCtrl);
            SetSearchConditionInfo(c.SelectedToolMaterialList, selectToolMaterialCtrl);

            // Model, arbor and holder numbers follow the enabled-or-null rule: a list is kept only
            // while its title box is checked.
            c.ModelNoFilterEnabled = ctrlToolModelNoSelect.TitleChecked;
            c.ModelNoFilterList = c.ModelNoFilterEnabled ? ctrlToolModelNoSelect.GetItems() : null;
            c.ArborModelNoFilterEnabled = ctrlToolArborNoSelect.TitleChecked;
            c.ArborModelNoFilterList = c.ArborModelNoFilterEnabled ? ctrlToolArborNoSelect.GetItems() : null;
            c.HolderModelNoFilterEnabled = ctrlToolHolderNoSelect.TitleChecked;
            c.HolderModelNoFilterList = c.HolderModelNoFilterEnabled ? ctrlToolHolderNoSelect.GetItems() : null;
        }

        (IList, int, string)
            IHistoryDataSearchConditionEditor<ToolingListSearchCondition>.GetData(int offset,
                                                                                    int limit,
                                                                                    bool forGrid)
        {
            // Same paging swap as the other searches: the service receives limit, then offset.
            var ret = Program.Service.SearchDwhToolingList(ToolingList.Config, limit, offset);
            return (ret.ResultList.Select(s => s.ToColumns()).ToList(), ret.Count, ret.Message);
        }

        void IHistoryDataSearchConditionEditor<ToolingListSearchCondition>.SetConditionVisibility()
        {
            toolSelectCtrl.Visible = true;
            selectToolMakerCtrl.Visible = true;
            selectToolMajorTypeCtrl.Visible = true;
            selectToolMinorTypeCtrl.Visible = true;
            selectToolMaterialCtrl.Visible = true;
            usedToolSelectCtrl.Visible = true;
            // The tooling list is the only type in this file that hides the date range. Its
            // conditions carry no date fields here.
            dateRangeCtrl.Visible = false;
            ctrlToolModelNoSelect.Visible = true;
            ctrlToolArborNoSelect.Visible = true;
            ctrlToolHolderNoSelect.Visible = true;
        }

        // Sets defaults field by field instead of calling Clear. The category lists and the
        // used-tool filter are not touched, so they keep their current values after a reset.
        void IHistoryDataSearchConditionEditor<ToolingListSearchCondition>.Reset()
        {
            var config = ToolingList.Config;
            
            // Default sort is by the ToolName column, ascending.
            config.SortColumn = "ToolName";
            config.Acending = true;

            config.McIdFilterEnabled = false;
            config.SelectedMcIdList = null;

            config.ToolNameFilterEnabled = false;
            config.SelectedToolNameList = null;
            
            config.ModelNoFilterEnabled = false;
            config.ModelNoFilterList = null;
            config.ArborModelNoFilterEnabled = false;
            config.ArborModelNoFilterList = null;
            config.HolderModelNoFilterEnabled = false;
            config.HolderModelNoFilterList = null;
        }

        void IHistoryDataSearchConditionEditor<ToolingListSearchCondition>.Validate()
        {

        }
        #endregion

        #region IHistoryDataSearchConditionEditor<WeldingCondition>

        private IHistoryDataSearchConditionEditor<WeldingConditionSearchCondition>
            Welding { get => this; }

        // Returns the latest-welding editor's condition object, so both editors read and change
        // one shared condition.
        WeldingConditionSearchCondition IHistoryDataSearchConditionEditor<WeldingConditionSearchCondition>.Config => LatestWelding.Config;

        MessageType IHistoryDataSearchConditionEditor<WeldingConditionSearchCondition>.Type => MessageType.WeldingCondition;

        void IHistoryDataSearchConditionEditor<WeldingConditionSearchCondition>.ConfigToCtl()
        {
            // Control loading is done entirely by the latest-welding editor, since both use the
            // same condition.
            LatestWelding.ConfigToCtl();
        }

        void IHistoryDataSearchConditionEditor<WeldingConditionSearchCondition>.CtlToConfig()
        {
            LatestWelding.CtlToConfig();
        }

        (IList, int, string) 
            IHistoryDataSearchConditionEditor<WeldingConditionSearchCondition>.GetData(int offset,
                                                                                       int limit,
                                                                                       bool forGrid)
        {
            // Builds a new WeldingConditionSearchCondition, fills it with CopyFrom from the shared
            // condition, and hands that new object to the service instead of the shared one.
            var weldingCondition = new WeldingConditionSearchCondition();
            weldingCondition.CopyFrom(Welding.Config);
            var ret = Program.Service.SearchDwhWeldingCondition(weldingCondition, limit, offset);

            // Runs after the search has returned and before the rows are converted, so it runs on
            // every page request.
            RefreshWeldingCoefficient();

            return (ret.ResultList.Select(s => s.ToColumns()).ToList(), ret.Count, ret.Message);
        }

        void IHistoryDataSearchConditionEditor<WeldingConditionSearchCondition>.SetConditionVisibility()
        {
            LatestWelding.SetConditionVisibility();
        }

        void IHistoryDataSearchConditionEditor<WeldingConditionSearchCondition>.Reset()
        {
            // Because Config is shared, this also clears the latest-welding editor's condition.
            Welding.Config.Clear();
        }

        void IHistoryDataSearchConditionEditor<WeldingConditionSearchCondition>.Validate()
        {

        }
        #endregion

        #region 自身の主要プロパティ

        // The account's machine list and the IDs with full access are kept here for the machine
        // filter code.
        private List<MachineInfo> _AllMcs { get; set; }
        private ReadOnlyCollection<string> _FullAccessMcIds { get; set; }
        public MessageType CurrentMessageType { get; private set; }
        public List<MachineInfo> SelectedMcInfos { get; private set; }

        // Get-only, so these dictionaries can only be assigned in a constructor or initializer.
        // Their contents can still change.
        public Dictionary<string, bool> ExistMachine3DData { get; }
        public Dictionary<string, bool> ExistParts3DData { get; }
        private Dictionary<QualityDataKey, bool> IsExistQualityDatas { get; set; }
        #endregion


        #region 条件オブジェクト Dictionary型

        // InitTypeAndCondition appends to this list, so it keeps the types in the order they were
        // registered.
        public List<MessageType> MessageTypes { get; }
               = new List<MessageType>();

        #endregion

        #region AI警報文が設定ファイルから読みこまれたかどうか
        // Lazy builds its list on first access to Value, not when the form is created.
        private Lazy<List<MachineInfoKey>> AiAlarmMcInfosLazy { get; }
        #endregion

        #region 初期設定が完了しているかどうか
        /// <summary>
        /// 検索条件が初期化される過程で、CtlToConfigが呼ばれないようにするときのフラグに使用。
        /// </summary>
        private bool DoneInitCondition { get; set; }

        /// <summary>
        /// メイン画面以外の画面に配置されているかどうか
        /// </summary>
        public bool IsPlacedOnNonMainForm { get; set; }
        #endregion

        // Readonly and lazy: assigned once and evaluated on first use.
        private readonly Lazy<List<string>> _dbToolType;


        #region 選択条件等

        #region 警報内容
        // The Selected… lists below hold what the user has currently chosen in each filter.
        // ProductionVolume's ConfigToCtl replaces SelectedWorkIds and SelectedWorkPartsNames with
        // copies of the saved lists.
        private List<string> SelectedAlarmContents;
        #endregion

        #region 警報番号
        private List<string> SelectedAlarmNos;
        #endregion

        #region ラベル一致度
        private List<string> SelectedJointLabels;
        #endregion

        #region ラベル
        private List<string> SelectedLabels;
        #endregion


        #region ﾌﾟﾛｸﾞﾗﾑ
        private List<string> SelectedMainPrograms;
        #endregion

        #region 溶接材料（被覆アーク）
        private List<WorkMaterial> SelectedMaterials;
        #endregion

        #region 一時停止要因
        private List<PauseReasons> SelectedPauseFactors;
        #endregion

        #region PC名称
        private List<string> SelectedPcNames;
        #endregion

        #region 工具情報ID
        private List<string> SelectedToolIds;
        #endregion

        #region トーチ名称
        private List<string> SelectedTorchNames;
        #endregion

        #region 溶接電源
        private List<string> SelectedWeldingPowerSupplys;
        #endregion

        #region 溶接ワイヤ
        private List<string> SelectedWireNames;
        #endregion

        #region 作業ID
        private List<string> SelectedWorkIds;
        #endregion

        #region 作業名称
        private List<string> SelectedWorkPartsNames;
        #endregion
        #endregion

        // Read live from the control, so it can differ from every condition's FromDate and ToDate
        // until CtlToConfig runs.
        public (DateTime FromDate, DateTime ToDate) CurrentDateRange
            => dateRangeCtrl.GetValue();

        public bool McInfoSearchEnabled => pnlMcSearch.TitleChecked;

        // The first machine ID chosen in the process end condition, or "" when that list has no
        // entries.
        public string SelectedMcIdAtProcessEnd =>
            ProcessEnd.Config.SelectedMcIdList.FirstOrDefault("");

        // Every type in Conditions must be a key of searches, because the dictionary indexer
        // throws when a key is missing. InitForConfigCopied runs only after all conditions are
        // copied in.
        public void CopyFromSearches(Dictionary<MessageType, ConfigBase> searches)
        {
            foreach (var (type, condition) in Conditions)
            {
                condition.CopyFrom(searches[type]);
            }

            InitForConfigCopied();
        }

        // The reverse copy. It has the same need for every type in Conditions to appear in
        // searches, and it overwrites those entries' contents.
        public void CopyToSearches(Dictionary<MessageType, ConfigBase> searches)
        {
            foreach (var (type, condition) in Conditions)
            {
                searches[type].CopyFrom(condition);
            }
        }

        // The given condition is copied into the editor's own object through GetCondition.
        // DoneInitCondition is set last, so the flag that stops CtlToConfig during setup turns
        // true only after the copy.
        public void InitTypeAndCondition(MessageType type, ConfigBase condition)
        {
            MessageTypes.Add(type);
            GetCondition(type).CopyFrom(condition);
            DoneInitCondition = true;
        }

        // Chooses the unit from two flags, isMill and whether the account uses inches. For
        // example, isMill true with inches gives Inch, and isMill false with inches gives
        // MicroInch. All four bool pairs are covered.
        private RangeConfigLengthUnitType GetCurrentRangeLength(bool isMill)
        {
            return (isMill, Program.Service.AccountLengthUnit.IsInch()) switch
            {
                (true, false) => RangeConfigLengthUnitType.MilliMeter,
                (true, true) => RangeConfigLengthUnitType.Inch,
                (false, false) => RangeConfigLengthUnitType.MicroMeter,
                (false, true) => RangeConfigLengthUnitType.MicroInch
            };
        }
    }
}
