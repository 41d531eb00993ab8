/*
 * View model for the cycle-time-analysis search form. It keeps the filter-enable flags and the
 * selected values for each filter, and each selection method opens a dialog and replaces one list.
 * Config, search, deletion, Excel output, column creation and settings persistence are all passed
 * through to the search sequence given to the constructor. Result sorts the sequence's result list
 * and wraps it for binding.
 */
using Ralvero.Common.Data;
using Ralvero.Common.UI;
using Ralvero.VALVARIO.KMLib.Columns;
using Ralvero.VALVARIO.KMLib.Forms;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Ralvero.VALVARIO.KMLib.CycleTimeAnalysis
{
    /// <summary>
    /// <see cref="SearchForm"/> の VM。
    /// </summary>
    /// <remarks>
    /// Config は親ウィンドウの検索処理からも参照するため、 <see cref="SearchForm"/> には保持させない。
    /// </remarks>
    public class SearchFormViewModel
    {
        /// <summary>
        /// Owns the config, the search results and their persistence; this view model only forwards
        /// calls to it.
        /// </summary>
        private readonly CycleTimeAnalysisSearchSeq _SearchSeq;

        /// <summary>
        /// The full machine list, fetched through AllMcsFunc on first access of Value and then
        /// reused by SelectedMcIds and McSelect.
        /// </summary>
        private readonly Lazy<List<MachineInfo>> _AllMcs;

        #region スキーマ更新で必要になる情報

        /// <summary>
        ///     加工機IDで絞り込みを行うかどうか
        /// </summary>
        public bool McIdFilterEnabled { get; set; }

        /// <summary>
        /// 主プログラム名で絞り込みを行うかどうか
        /// </summary>
        public bool MainProgramFilterEnabled { get; set; }

        /// <summary>
        /// ワーク図番で絞り込みを行うかどうか
        /// </summary>
        public bool WorkPartsNoFilterEnabled { get; set; }

        /// <summary>
        /// ワーク名称で絞り込みを行うかどうか
        /// </summary>
        public bool WorkPartsNameFilterEnabled { get; set; }

        /// <summary>
        /// 工程名称で絞り込みを行うかどうか
        /// </summary>
        public bool ProcessNameFilterEnabled { get; set; }

        /// <summary>
        /// 材料コードで絞り込みを行うかどうか
        /// </summary>
        public bool MaterialFilterEnabled { get; set; }

        #endregion

        #region 「抽出条件」グループボックスの初期値に使用される情報

        /// <summary>
        ///     選択した加工機
        /// </summary>
        public List<MachineInfo> SelectedMcInfos { get; set; } = new List<MachineInfo>();

        /// <summary>
        /// 主プログラムリスト
        /// </summary>
        public List<string> SelectedMainProgramList { get; set; } = new List<string>();

        /// <summary>
        /// ワーク図番リスト
        /// </summary>
        public List<string> SelectedWorkPartsNoList { get; set; } = new List<string>();

        /// <summary>
        /// ワーク名称リスト
        /// </summary>
        public List<string> SelectedWorkPartsNameList { get; set; } = new List<string>();

        /// <summary>
        /// 工程名称リスト
        /// </summary>
        public List<string> SelectedProcessNameList { get; set; } = new List<string>();

        /// <summary>
        /// 材料リスト
        /// </summary>
        public List<Material.Value> SelectedMaterialValues { get; set; } = new List<Material.Value>();

        #endregion

        public SearchFormViewModel(CycleTimeAnalysisSearchSeq searchSeq)
        {
            _SearchSeq = searchSeq;
            // Deferred so that creating the view model does not fetch the machine list.
            _AllMcs = Lazy.New(() => searchSeq.AllMcsFunc());
        }

        public List<string> SelectedMcIds
        {
            get => SelectedMcInfos.Select(x => x.McId).ToList();
            // Keeps only the known machines whose McId is in value, so unknown IDs are dropped and
            // the order follows the full list. For example, value ["A","Z"] with machines A and B
            // gives [A].
            set => SelectedMcInfos = _AllMcs.Value.Where(x => value.Contains(x.McId)).ToList();
        }

        #region 「抽出条件」グループボックス

        /// <summary>
        ///     加工機ボタンのクリック時処理
        /// </summary>
        public void McSelect(IWin32Window owner)
        {
            try
            {
                var mcInfos = _AllMcs.Value.SelectItems(owner, SelectedMcInfos);
                // An empty selection leaves the previous machines in place.
                if (0 >= mcInfos.Count) return;
                SelectedMcInfos = mcInfos;
            }
            catch (Exception e)
            {
                // Any failure from loading or the dialog is reported through App.SetErr instead of
                // being thrown to the caller.
                App.SetErr(e);
            }
        }

        /// <summary>
        /// 主プログラム名ボタンのクリック時処理
        /// </summary>
        public void MainProgramSelect(IWin32Window owner, string headerText) =>
            SelectedMainProgramList = AnyClass.SelectItems(owner, headerText, SelectedMainProgramList);

        /// <summary>
        /// ワーク図番ボタンのクリック時処理
        /// </summary>
        public void WorkPartsNoSelect(IWin32Window owner, string headerText)
        {
            // The date two years before now is passed to PartsNumAddForm together with the current
            // selection.
            var years = DateTime.Now.AddYears(-2);
            var newSelectedWorkPartsNoList = PartsNumAddForm.SelectWithForm(SelectedWorkPartsNoList, years, owner);
            if (newSelectedWorkPartsNoList == null) return; // 処理中止
            SelectedWorkPartsNoList = newSelectedWorkPartsNoList;
        }

        /// <summary>
        /// ワーク名称ボタンのクリック時処理
        /// </summary>
        public void WorkPartsNameSelect(IWin32Window owner, string headerText) =>
            SelectedWorkPartsNameList = AnyClass.SelectItems(owner, headerText, SelectedWorkPartsNameList);

        /// <summary>
        /// 工程名称ボタンのクリック時処理
        /// </summary>
        public void ProcessNameSelect(IWin32Window owner, string headerText) =>
            SelectedProcessNameList = AnyClass.SelectItems(owner, headerText, SelectedProcessNameList);

        /// <summary>
        /// 材料ボタンのクリック時処理
        /// </summary>
        public void MaterialSelect(IWin32Window owner, string headerText)
        {
            // Every member of Material.Value is offered as a choice, shown in ascending order.
            var values = Enum.GetValues(typeof(Material.Value)).Cast<Material.Value>();
            var materialForm = new KmListSelectForm<Material>
            {
                MultiSelect = true,
                Values = values.Select(x => new Material { MaterilValue = x }).ToList(),
                Size = new Size(500, 600),
                SortOrder = SortOrder.Ascending
            };
            // The current selection is marked before the dialog opens.
            materialForm.SetSelectedValues(SelectedMaterialValues.Select(x => new Material { MaterilValue = x }).ToList());
            materialForm.ShowDialogAndDispose(owner);
            // If nothing is selected, the previous materials are kept.
            if (!materialForm.GetSelectedValues().Any()) return;
            SelectedMaterialValues = materialForm.GetSelectedValues().Select(x => x.MaterilValue).ToList();
        }

        #endregion

        #region 「抽出条件」より下

        public void WriteResultToExcels(Control owner, DataGridViewEx dgv) =>
            _SearchSeq.WriteResultToExcels(owner, dgv);

        #endregion

        /// <summary>
        /// Settings are written here through the sequence's WriteConfig.
        /// </summary>
        public void Close()
        {
            // 設定を保存
            _SearchSeq.WriteConfig();
        }

        /// <summary>
        /// 検索結果
        /// </summary>
        public SortableBindingList<CycleTimeDisplayData> Result
        {
            get
            {
                // Each read sorts the sequence's result list in place with the default order and
                // returns a new binding list over it. Sorting in the grid then uses GetSortFunc
                // with the column's property name and direction.
                var sortFunc = CycleTimeDisplayDataSortFunc.GetDefaultSortFunc();
                _SearchSeq.Result.Sort((x, y) => sortFunc(x, y));
                var dataSource = new SortableBindingList<CycleTimeDisplayData>(_SearchSeq.Result)
                {
                    SortFunc = (propertyDescriptor, listSortDirection) =>
                        CycleTimeDisplayDataSortFunc.GetSortFunc(propertyDescriptor.Name, listSortDirection),
                    NeedsReverseIfDescendingSort = true
                };
                return dataSource;
            }
        }

        /// <summary>
        /// Internal, so the parent window's search code can reach the config through this view
        /// model.
        /// </summary>
        internal CycleTimeAnalysisConfig Config => _SearchSeq.SrcConfig;

        public bool IsMaintenance => _SearchSeq.IsMaintenance;

        public void Search() => _SearchSeq.Search();

        public void ClearSearchCondition() => _SearchSeq.ClearSearchCondition();

        public System.Collections.Generic.List<DataGridViewColumn> CreateColumns(Font font) =>
            _SearchSeq.CreateColumns(font);

        /// <summary>
        /// Both pass this instance to the search sequence, which works on the filter flags and
        /// selections above.
        /// </summary>
        public void ConfigToCtl() => _SearchSeq.ConfigToCtl(this);
        public void CtlToConfig() => _SearchSeq.CtlToConfig(this);

        public void ValidateConfig() => _SearchSeq.ValidateConfig();

        /// <summary>
        /// Looks up a localized string keyed by this class name and a number.
        /// </summary>
        private static string ResStr(int no) => App.ResStr.Get(nameof(SearchFormViewModel), no);

        /// <summary>
        /// Passes the given ID list to the sequence's Delete.
        /// </summary>
        public void DeleteCycleTimeData(List<string> ids) =>
            _SearchSeq.Delete(ids);
    }
}
