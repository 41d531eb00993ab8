/*
 * Provides the pickers behind the history search condition editor's selector controls. Each Select
 * method takes the items already held by one selector on this form, hands them to a picker and
 * returns the chosen values as strings. Most of them call AnyClass.SelectItems with the control's
 * Text as the first argument after the owner, its current items, and null as the last argument.
 * Tool names go through ToolNameSelectForm, and tool types go through a KmListSelectForm built
 * over _dbToolType.Value. None of these methods writes the result back into its control. Two small
 * accessors expose the date range minimum and the IsPlacedOnNonMainForm flag as methods.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Ralvero.Common.Data;
using Ralvero.Common.UI;
using GalleVio;
using GalleVio.AzureDb;
using GalleVio.AzureDb.SearchConditions;
using GalleVio.KaizenApps;
using GalleVio.SqlServerModel;
using Ralvero.VALVARIO.KMLib;
using Ralvero.VALVARIO.KMLib.Forms;
using Ralvero.VALVARIO.KMV.Controls;
using Ralvero.VALVARIO.KMV.DataSources;
using Ralvero.VALVARIO.KMLL.Configs;
using Ralvero.VALVARIO.KMV.Columns;
using Ralvero.VALVARIO.KMVL.DataColumns;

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
        private List<string> SelectToolNames() => ToolNameSelectForm.Show(this, toolSelectCtrl.GetItems());
        // Tool numbers are held as text but are passed to the picker as ints via ToInt, and each
        // picked value is turned back into text with ToString. For example, the item "12" is
        // passed as 12 and comes back as "12".
        private List<string> SelectToolNos() => AnyClass.SelectItems(this, toolNoSelectCtrl.Text, toolNoSelectCtrl.GetItems().Select(x => x.ToInt()).ToList(), null).Select(x => x.ToString()).ToList();
        // Modal G codes and stop M codes are passed as strings without conversion. The result is
        // copied into a new list with ToList.
        private List<string> SelectModalGCodes() => AnyClass.SelectItems(this, chkModalGCodeSelect.Text, chkModalGCodeSelect.GetItems(), null).ToList();
        private List<string> SelectStopMCodes() => AnyClass.SelectItems(this, chkStopMCodeSelect.Text, chkStopMCodeSelect.GetItems(), null).ToList();
        private List<string> SelectToolTypes()
        {
            // The tool type picker allows several values at once and offers every value in
            // _dbToolType.Value.
            var form = new KMLib.Forms.KmListSelectForm<string>
            {
                MultiSelect = true,
                Values = _dbToolType.Value,
            };
            // The types already in the control are preselected, so the dialog opens with the
            // current choice checked.
            form.SetSelectedValues(toolTypeSelectCtrl.GetItems());
            form.Size = new Size(500, 600);
            form.SortOrder = SortOrder.Ascending;
            // The dialog is modal and is disposed when it closes. The selection is read from the
            // form after that call.
            form.ShowDialogAndDispose(this);
            // An empty selection returns null rather than an empty list.
            if (form.GetSelectedValues().Count <= 0) return null;
            return form.GetSelectedValues();
        }
        // Returns the lower bound currently set in the date range control.
        private DateTime GetMinDate() => dateRangeCtrl.Min;
        private bool GetIsPlacedOnNonMainForm() => IsPlacedOnNonMainForm;
        // The remaining selectors all follow the same pattern: the control's Text and current
        // items go to AnyClass.SelectItems, and its list is returned directly.
        private List<string> SelectProcessNames() => AnyClass.SelectItems(this, processNameSelectCtrl.Text, processNameSelectCtrl.GetItems(), null);
        private List<string> SelectProductionPlanIds() => AnyClass.SelectItems(this, productionPlanIdSelectCtrl.Text, productionPlanIdSelectCtrl.GetItems(), null);
        private List<string> SelectCameraNames() => AnyClass.SelectItems(this, cameraNameSelectCtrl.Text, cameraNameSelectCtrl.GetItems(), null);
        private List<string> SelectImageJudgeConfigNames() => AnyClass.SelectItems(this, imageJudgeConfigNameSelectCtrl.Text, imageJudgeConfigNameSelectCtrl.GetItems(), null);
        private List<string> SelectDataNames() => AnyClass.SelectItems(this, DataNameSelectCtrl.Text, DataNameSelectCtrl.GetItems(), null);
        private List<string> SelectToolModelNos() => AnyClass.SelectItems(this, ctrlToolModelNoSelect.Text, ctrlToolModelNoSelect.GetItems(), null);
        private List<string> SelectToolHolderNos() => AnyClass.SelectItems(this, ctrlToolHolderNoSelect.Text, ctrlToolHolderNoSelect.GetItems(), null);
        private List<string> SelectToolArborNos() => AnyClass.SelectItems(this, ctrlToolArborNoSelect.Text, ctrlToolArborNoSelect.GetItems(), null);
        private List<string> SelectConsumableNames() => AnyClass.SelectItems(this, consumableNameSelectCtrl.Text, consumableNameSelectCtrl.GetItems(), null);
    }
}
