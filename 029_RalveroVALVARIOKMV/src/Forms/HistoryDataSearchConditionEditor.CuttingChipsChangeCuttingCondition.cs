/*
 * Loads, stores, resets and queries the filters for three history searches: cutting-chips changes,
 * cutting conditions and the latest cutting conditions. It also validates the anonymous
 * cutting-condition search. Each search keeps a condition object; ConfigToCtl copies it into the
 * editor's shared filter controls, CtlToConfig reads the controls back into it, and Reset restores
 * its defaults. GetData passes the condition with paging values to Program.Service and turns each
 * result row into columns. The cutting-condition search keeps no state of its own: it forwards its
 * calls to the latest-cutting-condition code and shares its Config, running a different query only
 * in GetData.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using Ralvero.Common.Data;
using Ralvero.Common.UI;
using Ralvero.VALVARIO.KMLib;
using Ralvero.VALVARIO.KMLib.Controls;
using Ralvero.VALVARIO.KMV.Controls;
using Ralvero.VALVARIO.KMV.DataSources;
using Ralvero.VALVARIO.KMVL;
using GalleVio;
using GalleVio.AzureDb;
using GalleVio.AzureDb.SearchConditions;
using GalleVio.SqlServerModel;

namespace Ralvero.VALVARIO.KMV.Forms
{
    public partial class HistoryDataSearchConditionEditor :
        ConfigCtlBase,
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
        // Validation is handed to the condition object reached through AnonymousCuttingCondition.
        void IHistoryDataSearchConditionEditor<AnonymousCuttingConditionSearchCondition>.Validate()
        {
            AnonymousCuttingCondition.Config.Validate();
        }

        // Casting this to the interface lets the explicit implementations below call one another,
        // such as CuttingChipsChange.Config, which cannot be named through the class type itself.
        private IHistoryDataSearchConditionEditor<CuttingChipsChangeSearchCondition> CuttingChipsChange => this;

        // A getter-only auto-property set once, so one condition instance lasts as long as the
        // editor; Reset and CtlToConfig change its fields in place and never replace it.
        CuttingChipsChangeSearchCondition IHistoryDataSearchConditionEditor<CuttingChipsChangeSearchCondition>.Config { get; } = new CuttingChipsChangeSearchCondition();
        
        MessageType IHistoryDataSearchConditionEditor<CuttingChipsChangeSearchCondition>.Type => MessageType.CuttingChipsChange;

        void IHistoryDataSearchConditionEditor<CuttingChipsChangeSearchCondition>.ConfigToCtl()
        {
            var search = CuttingChipsChange.Config;
            this.dateRangeCtrl.SetValue(search.FromDate, search.ToDate);
            // The CuttingChipsChangeColumns type argument chooses which columns the sort selector
            // offers.
            this.SetSortColumn<CuttingChipsChangeColumns>(search.SortColumn, search.Acending);

            this.pnlMcSearch.TitleChecked = search.McIdFilterEnabled;
            this.RefreshSelectedMcInfos(search);
            this.toolSelectCtrl.TitleChecked = search.ToolNameFilterEnabled;
            this.toolSelectCtrl.SetItems(search.SelectedToolNameList);
            this.toolNoSelectCtrl.TitleChecked = search.ToolNoFilterEnabled;
            // Tool numbers are stored as ints, but the selector holds strings, so each is
            // converted; the null-conditional passes null on when no list is stored.
            this.toolNoSelectCtrl.SetItems(search.SelectedToolNoList?.Select(x => x.ToString()));
            this.toolTypeSelectCtrl.TitleChecked = search.ToolTypeFilterEnabled;
            this.SetToolTypes(search.SelectedToolTypeList);
            this.chkWorkPartsName.Checked = search.PartsNameFilterEnabled;
            // ToList makes a new list, so edits in the dialog do not touch the stored condition
            // until CtlToConfig copies them back; a null or empty list becomes a fresh empty list,
            // so the later ToList in CtlToConfig has a list to copy.
            if(!search.SelectedPartsNameList.IsNullOrEmpty())
            {
                SelectedWorkPartsNames = search.SelectedPartsNameList.ToList();
            } else
            {
                SelectedWorkPartsNames = new List<string>();
            }

            this.chkMainProgram.Checked = search.ProgramNameFilterEnabled;
            if (!search.SelectedProgramNameList.IsNullOrEmpty())
            {
                SelectedMainPrograms = search.SelectedProgramNameList.ToList();
            }
            else
            {
                SelectedMainPrograms = new List<string>();
            }
            // The stored major and minor tool categories are pushed into their selector controls.
            this.SetSearchConditionCtrl(search.SelectedMajorCategoryList, this.selectToolMajorTypeCtrl);
            this.SetSearchConditionCtrl(search.SelectedMinorCategoryList, this.selectToolMinorTypeCtrl);
        }

        void IHistoryDataSearchConditionEditor<CuttingChipsChangeSearchCondition>.CtlToConfig()
        {
            var search = CuttingChipsChange.Config;
            (search.FromDate, search.ToDate) = this.dateRangeCtrl.GetValue();
            search.SortColumn = this.sortColumnCtrl.PropertyName;
            search.Acending = this.sortColumnCtrl.Ascending;

            search.McIdFilterEnabled = this.pnlMcSearch.TitleChecked;
            // The machine ids and tool numbers are stored even when their filter is unchecked,
            // while the other lists below are set to null when their filter is off.
            search.SelectedMcIdList = GetSelectedMcIds();
            search.ToolNameFilterEnabled = this.toolSelectCtrl.TitleChecked;
            search.SelectedToolNameList = search.ToolNameFilterEnabled ? this.toolSelectCtrl.GetItems() : null;
            search.ToolNoFilterEnabled = this.toolNoSelectCtrl.TitleChecked;
            // Each selector string is turned into an int by ToInt; for example "12" becomes 12.
            search.SelectedToolNoList = this.toolNoSelectCtrl.GetItems().Select(x => x.ToInt()).ToList();
            search.ToolTypeFilterEnabled = this.toolTypeSelectCtrl.TitleChecked;
            // The regex removes everything from the first "(" onward, so "EndMill(Ball)" is stored
            // as "EndMill"; any space before the bracket is kept, so "Drill (3)" becomes "Drill ".
            search.SelectedToolTypeList = search.ToolTypeFilterEnabled ? this.toolTypeSelectCtrl.GetItems().Select(x => x.ReplaceByRegex(@"\(.*", "")).ToList() : null;
            search.PartsNameFilterEnabled = this.chkWorkPartsName.Checked;
            search.SelectedPartsNameList = search.PartsNameFilterEnabled ? this.SelectedWorkPartsNames.ToList() : null;
            search.ProgramNameFilterEnabled = this.chkMainProgram.Checked;
            search.SelectedProgramNameList = search.ProgramNameFilterEnabled ? this.SelectedMainPrograms.ToList() : null;
            // The condition's existing category list objects are passed together with each
            // selector; the properties themselves are not reassigned here.
            SetSearchConditionInfo(search.SelectedMajorCategoryList, this.selectToolMajorTypeCtrl);
            SetSearchConditionInfo(search.SelectedMinorCategoryList, this.selectToolMinorTypeCtrl);
        }
        
        (IList, int, string) IHistoryDataSearchConditionEditor<CuttingChipsChangeSearchCondition>.GetData(int offset, int limit, bool forGrid)
        {
            // The service takes limit before offset, the reverse of this method's own parameter
            // order.
            var result = Program.Service.SearchDwhCuttingChipsChange(CuttingChipsChange.Config, limit, offset);
            // The method returns the converted rows, the total count reported by the service and
            // its message.
            return (result.ResultList.Select(s =>
                    s.ToColumns()).ToList(),
                result.Count, result.Message);
        }
        void IHistoryDataSearchConditionEditor<CuttingChipsChangeSearchCondition>.SetConditionVisibility()
        {
            // Only shows the extra filters this search uses; nothing is hidden here, so other
            // controls keep the visibility they already had.
            this.toolSelectCtrl.Visible = true;
            this.toolNoSelectCtrl.Visible = true;
            this.pnlWorkPartsName.Visible = true;
            this.pnlMainProgram.Visible = true;
            this.selectToolMajorTypeCtrl.Visible = true;
            this.selectToolMinorTypeCtrl.Visible = true;
        }
        void IHistoryDataSearchConditionEditor<CuttingChipsChangeSearchCondition>.Reset()
        {
            var search = CuttingChipsChange.Config;
            // The default is today only, sorted by Date ascending, with every filter off and every
            // list null.
            search.FromDate = DateTime.Today;
            search.ToDate = DateTime.Today;
            search.SortColumn = nameof(CuttingChipsChangeColumns.Date);
            search.Acending = true;
            search.McIdFilterEnabled = false;
            search.SelectedMcIdList = null;
            search.ToolNameFilterEnabled = false;
            search.SelectedToolNameList = null;
            search.ToolTypeFilterEnabled = false;
            search.SelectedToolTypeList = null;
            search.ToolNoFilterEnabled = false;
            search.SelectedToolNoList = null;
            // The work-parts-number and process-name filters are cleared too, although ConfigToCtl
            // and CtlToConfig for this search never set them.
            search.WorkPartsNoFilterEnabled = false;
            search.SelectedWorkPartsNoList = null;
            search.ProcessNameFilterEnabled = false;
            search.SelectedProcessNameList = null;
            search.PartsNameFilterEnabled = false;
            search.SelectedPartsNameList = null;
            search.ProgramNameFilterEnabled = false;
            search.SelectedProgramNameList = null;
        }

        // Empty, so every condition of this kind passes validation.
        void IHistoryDataSearchConditionEditor<CuttingChipsChangeSearchCondition>.Validate()
        {
        }

        private IHistoryDataSearchConditionEditor<CuttingConditionSearchCondition> CuttingCondition => this;

        // Returns the latest-cutting-condition object through this type, so both searches read and
        // write one shared condition.
        CuttingConditionSearchCondition IHistoryDataSearchConditionEditor<CuttingConditionSearchCondition>.Config => this.LatestCuttingCondition.Config;

        MessageType IHistoryDataSearchConditionEditor<CuttingConditionSearchCondition>.Type => MessageType.CuttingCondition;

        void IHistoryDataSearchConditionEditor<CuttingConditionSearchCondition>.ConfigToCtl() => this.LatestCuttingCondition.ConfigToCtl();

        void IHistoryDataSearchConditionEditor<CuttingConditionSearchCondition>.CtlToConfig() => this.LatestCuttingCondition.CtlToConfig();

        (IList, int, string) IHistoryDataSearchConditionEditor<CuttingConditionSearchCondition>.GetData(int offset, int limit, bool forGrid)
        {
            // A separate CuttingConditionSearchCondition is filled by CopyFrom, so the query
            // receives its own object of the base type rather than the shared one; the service
            // again takes limit before offset.
            var resultp = new CuttingConditionSearchCondition();
            resultp.CopyFrom(this.CuttingCondition.Config);
            var result = Program.Service.SearchDwhCuttingCondition3(resultp, limit, offset);
            return (result.ResultList.Select(s => s.ToColumns()).ToList(),
                result.Count, result.Message);
        }

        void IHistoryDataSearchConditionEditor<CuttingConditionSearchCondition>.SetConditionVisibility() => this.LatestCuttingCondition.SetConditionVisibility();

        void IHistoryDataSearchConditionEditor<CuttingConditionSearchCondition>.Reset() => this.LatestCuttingCondition.Reset();

        void IHistoryDataSearchConditionEditor<CuttingConditionSearchCondition>.Validate() => this.LatestCuttingCondition.Validate();

        private IHistoryDataSearchConditionEditor<LatestCuttingConditionSearchCondition> LatestCuttingCondition => this;

        // The condition that both cutting-condition searches use, created once per editor.
        LatestCuttingConditionSearchCondition IHistoryDataSearchConditionEditor<LatestCuttingConditionSearchCondition>.Config { get; } = new LatestCuttingConditionSearchCondition();
        
        MessageType IHistoryDataSearchConditionEditor<LatestCuttingConditionSearchCondition>.Type => MessageType.LatestCuttingCondition;

        void IHistoryDataSearchConditionEditor<LatestCuttingConditionSearchCondition>.ConfigToCtl()
        {
            var search = this.LatestCuttingCondition.Config;
            this.dateRangeCtrl.SetValue(search.FromDate, search.ToDate);
            // The CuttingCondition2Columns type argument chooses which columns the sort selector
            // offers.
            this.SetSortColumn<CuttingCondition2Columns>(search.SortColumn, search.Acending);

            this.pnlMcSearch.TitleChecked = search.McIdFilterEnabled;
            this.RefreshSelectedMcInfos(search);
            this.toolSelectCtrl.TitleChecked = search.ToolNameFilterEnabled;
            this.toolSelectCtrl.SetItems(search.SelectedToolNameList);
            this.toolNoSelectCtrl.TitleChecked = search.ToolNoFilterEnabled;
            this.toolNoSelectCtrl.SetItems(search.SelectedToolNoList?.Select(x => x.ToString()));
            // The property is named ToolTypeFileterEnabled on this condition type, unlike
            // ToolTypeFilterEnabled on the chips-change condition.
            this.toolTypeSelectCtrl.TitleChecked = search.ToolTypeFileterEnabled;
            this.SetToolTypes(search.SelectedToolTypeList);

            this.checkLubricationSelect.Checked = search.LubricationPresenceFilterEnabled;
            lubricationChecks.SelectItems(search.SelectedLubricationPresenceList);
            this.checkMaterialSelect.Checked = search.MaterialFilterEnabled;
            // The material master list is fetched from DbManager on each load. Stored codes
            // missing from it are dropped, so stored ["A","B"] with only "A" in the list yields
            // one WorkMaterial. A code stored twice yields two entries.
            var materials = Program.DbManager.GetWorkMaterialList(false);
            if (!search.SelectedMaterialRawList.IsNullOrEmpty())
            {
                SelectedMaterials = search.SelectedMaterialRawList
                    .Where(x => materials.Any(y => y.MaterialCode.Equals(x)))
                    .Select(x => materials.FirstOrDefault(y => y.MaterialCode.Equals(x))).ToList();
            } else
            {
                SelectedMaterials = new List<WorkMaterial>();
            }
            this.checkHeatTreatmentSelect.Checked = search.HeatTreatmentSymbolFilterEnabled;
            heatTreatmentChecks.SelectItems(search.SelectedHeatTreatmentSymbolList);
            this.DiaRangeCtrl.TitleChecked = search.ToolDiameterFilterEnabled;
            // The tool-diameter bounds are set together with the DoubleRange value as the
            // control's third argument.
            this.DiaRangeCtrl.SetValue(search.ToolDiameterFrom, search.ToolDiameterTo, this.DoubleRange);
            this.chkToolId.Checked = search.ToolIdFilterEnabled;
            // A null tool id list becomes an empty list; otherwise a copy is made.
            this.SelectedToolIds = search.SelectedToolIdList?.ToList() ?? new List<string>();
            this.chkCuttingRoughness.Checked = search.CuttingRoughnessFilterEnabled;
            cuttingRoughnessChecks.SelectItems(search.SelectedCuttingRoughnessList);
            this.chkWorkPartsName.Checked = search.WorkPartsNameFilterEnabled;
            if (!search.SelectedWorkPartsNameList.IsNullOrEmpty())
            {
                SelectedWorkPartsNames = search.SelectedWorkPartsNameList.ToList();
            }
            else
            {
                SelectedWorkPartsNames = new List<string>();
            }
            this.workPartsNoSelectCtrl.TitleChecked = search.WorkPartsNoFilterEnabled;
            // The stored work-parts numbers go to the selector unchanged, with no conversion,
            // unlike the tool numbers.
            this.workPartsNoSelectCtrl.SetItems(search.SelectedWorkPartsNoList);
        }
    }
}
