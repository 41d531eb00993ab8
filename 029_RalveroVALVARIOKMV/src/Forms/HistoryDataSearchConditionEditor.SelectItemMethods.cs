/*
 * These private helpers open a selection dialog for one search-condition field of the editor and
 * return the values the user picked. Most pass a control's Text and its current items to
 * SelectItems, with null as the third argument, and return that result. Tool names go through
 * ToolNameSelectForm instead. Tool types use a multi-select KmListSelectForm whose choices come
 * from _dbToolType. Tool numbers are turned from strings into ints for the dialog and back into
 * strings afterwards, and two helpers only read editor state.
 */
using Ralvero.Common;
using Ralvero.Common.Data;
using Ralvero.Common.UI;
using Ralvero.VALVARIO.KMV.Columns;
using Ralvero.VALVARIO.KMV.Controls;
using Ralvero.VALVARIO.KMV.DataSources;
using Ralvero.VALVARIO.KMVL;
using Ralvero.VALVARIO.KMV.Forms;
using Ralvero.VALVARIO.KMLib;
using Ralvero.VALVARIO.KMLib.Forms;
using Ralvero.VALVARIO.KMLL.Configs;
using GalleVio;
using GalleVio.KaizenApps;
using GalleVio.SqlServerModel;
using GalleVio.AzureDb;
using GalleVio.AzureDb.SearchConditions;
using Newtonsoft.Json;
using System;
using System.Linq;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Ralvero.VALVARIO.KMV.Forms
{
    public partial class HistoryDataSearchConditionEditor : ConfigCtlBase,
        IHistoryDataSearchConditionEditor<ImageJudgeSearchCondition>
        , IHistoryDataSearchConditionEditor<AggregateSearchCondition>
        , IHistoryDataSearchConditionEditor<CraneInspectionSearchCondition>
        , IHistoryDataSearchConditionEditor<HobSearchCondition>
        , IHistoryDataSearchConditionEditor<ConsumableChangeSearchCondition>
        , IHistoryDataSearchConditionEditor<ProcessRecordSearchCondition>
        , IHistoryDataSearchConditionEditor<McIndicatorDataSearchCondition>
        , IHistoryDataSearchConditionEditor<PhotoSearchCondition>
        , IHistoryDataSearchConditionEditor<AiAlarmSearchCondition>
        , IHistoryDataSearchConditionEditor<AlarmSearchCondition>
        , IHistoryDataSearchConditionEditor<AnonymousCuttingConditionSearchCondition>
        , IHistoryDataSearchConditionEditor<CuttingChipsChangeSearchCondition>
        , IHistoryDataSearchConditionEditor<CuttingConditionSearchCondition>
        , IHistoryDataSearchConditionEditor<LatestCuttingConditionSearchCondition>
        , IHistoryDataSearchConditionEditor<LatestWeldingConditionSearchCondition>
        , IHistoryDataSearchConditionEditor<McPowerOnOffSearchCondition>
        , IHistoryDataSearchConditionEditor<MeasStartEndSearchCondition>
        , IHistoryDataSearchConditionEditor<ProcessEndSearchCondition>
        , IHistoryDataSearchConditionEditor<ProcessPauseSearchCondition>
        , IHistoryDataSearchConditionEditor<ProcessStartSearchCondition>
        , IHistoryDataSearchConditionEditor<ProcessStopSearchCondition>
        , IHistoryDataSearchConditionEditor<ProductionVolumeSearchCondition>
        , IHistoryDataSearchConditionEditor<ToolingListSearchCondition>
        , IHistoryDataSearchConditionEditor<WeldingConditionSearchCondition>
    {
        #region 検索条件指定メソッド

        private List<string> GetToolNameSelectItems()
        {
            // The control's current items are handed to ToolNameSelectForm.Show along with this
            // editor as owner, and its result is returned unchanged.
            return ToolNameSelectForm.Show(this, toolSelectCtrl.GetItems());
        }

        private List<string> GetToolNoSelectItems()
        {
            var selectStrings = toolNoSelectCtrl.GetItems();
            // Each stored string becomes an int through StringMixIn.ToInt, so the dialog works on
            // numbers rather than text.
            var selectNos = selectStrings.Select(x => StringMixIn.ToInt(x)).ToList();
            var selItem = this.SelectItems(toolNoSelectCtrl.Text, selectNos, null);
            // The chosen numbers are turned back into strings so the return type matches the other
            // helpers; for example, picks 3 and 12 come back as "3" and "12".
            return selItem.Select(x => x.ToString()).ToList();
        }

        private List<string> SelectModalGCodeItems()
        {
            var selectable = chkModalGCodeSelect.GetItems();
            // Unlike the list-returning helpers below, this result is copied into a List<string>
            // with ToList before it is returned.
            return this.SelectItems(chkModalGCodeSelect.Text, selectable, null).ToList();
        }

        private List<string> GetMStopCodeSelectItems()
        {
            var selectable = chkStopMCodeSelect.GetItems();
            return this.SelectItems(chkStopMCodeSelect.Text, selectable, null).ToList();
        }

        private List<string> GetToolTypeSelectItems()
        {
            // MultiSelect lets the user pick several tool types in one dialog.
            var form = new KmListSelectForm<string>() { MultiSelect = true };
            // The choices come from _dbToolType.Value rather than from the control, so tool types
            // the control does not yet hold can be offered.
            form.Values = _dbToolType.Value;

            // The control's current items are marked as selected, so reopening the dialog shows
            // the earlier choices.
            form.SetSelectedValues(toolTypeSelectCtrl.GetItems());
            form.Size = new Size(500, 600);
            form.SortOrder = System.Windows.Forms.SortOrder.Ascending;

            // The dialog is shown modally with this editor as owner, and execution waits here
            // until it closes.
            form.ShowDialogAndDispose(this);

            // When nothing is selected the method returns null rather than an empty list, so
            // callers must treat null as "no tool types chosen".
            if (0 >= form.GetSelectedValues().Count)
            {
                return null;
            }

            return form.GetSelectedValues();
        }

        private System.DateTime GetMinDate()
        {
            // Only the lower bound of the date range control is read; the upper bound is not used
            // here.
            return this.dateRangeCtrl.Min;
        }

        private bool Get施策ID利用からのアクセスであるか()
        {
            // This passes IsPlacedOnNonMainForm through unchanged, so it is true exactly when the
            // editor sits on a form other than the main one.
            return IsPlacedOnNonMainForm;
        }

        private List<string> GetProcessNameSelectItems()
        {
            // The helpers from here to the end share this shape and differ only in which select
            // control supplies the Text and the items.
            return this.SelectItems(processNameSelectCtrl.Text, processNameSelectCtrl.GetItems(), null);
        }

        private List<string> GetProductionPlanIdSelectItems()
        {
            return this.SelectItems(productionPlanIdSelectCtrl.Text, productionPlanIdSelectCtrl.GetItems(), null);
        }

        private List<string> GetCameraNameSelectItems()
        {
            return this.SelectItems(cameraNameSelectCtrl.Text, cameraNameSelectCtrl.GetItems(), null);
        }

        private List<string> GetImageJudgeConfigNameSelectItems()
        {
            return this.SelectItems(imageJudgeConfigNameSelectCtrl.Text, imageJudgeConfigNameSelectCtrl.GetItems(), null);
        }

        private List<string> GetDataNameSelectItems()
        {
            return this.SelectItems(DataNameSelectCtrl.Text, DataNameSelectCtrl.GetItems(), null);
        }

        private List<string> GetMcIndicatorNameSelectItems()
        {
            return this.SelectItems(mcIndicatorNameSelectCtrl.Text, mcIndicatorNameSelectCtrl.GetItems(), null);
        }

        private List<string> GetToolModelNoSelectItems()
        {
            return this.SelectItems(ctrlToolModelNoSelect.Text, ctrlToolModelNoSelect.GetItems(), null);
        }

        private List<string> GetToolHolderNoSelectItems()
        {
            return this.SelectItems(ctrlToolHolderNoSelect.Text, ctrlToolHolderNoSelect.GetItems(), null);
        }

        private List<string> GetToolArborNoSelectItems()
        {
            return this.SelectItems(ctrlToolArborNoSelect.Text, ctrlToolArborNoSelect.GetItems(), null);
        }

        private List<string> GetConsumableNameSelectItems()
        {
            return this.SelectItems(consumableNameSelectCtrl.Text, consumableNameSelectCtrl.GetItems(), null);
        }

        #endregion 検索条件指定メソッド
    }
}
