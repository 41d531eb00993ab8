/*
 * Implements the per-kind editor interface explicitly several times on the one editor class, each
 * kind reached through a property that views this as that interface so its own Config is used. The
 * kinds share two helpers that copy the date range, the sort column and direction and the machine
 * filter between a SearchConditionBase and the form's controls; their ConfigToCtl and CtlToConfig
 * differ only in which Config they pass. GetData gives an empty list with a zero count and no
 * error message.
 */
using System.Collections;
using System.Collections.Generic;
using GalleVio.AzureDb;
using GalleVio.AzureDb.SearchConditions;
using Ralvero.VALVARIO.KMV.DataSources;

namespace Ralvero.VALVARIO.KMV.Forms
{
    /// <summary>
    /// The kinds whose condition has nothing beyond the date range, the sort and the machine
    /// filter (hob, process record, consumable change, crane inspection). The service has no
    /// search for them, so a search finds no rows.
    /// </summary>
    public partial class HistoryDataSearchConditionEditor
    {
        /// <summary>
        /// TColumns names the row type the sort choice is set against; the kinds here all pass
        /// ColumnsBase.
        /// </summary>
        private void BaseConditionToCtl<TColumns>(SearchConditionBase c) where TColumns : ColumnsBase
        {
            dateRangeCtrl.SetValue(c.FromDate, c.ToDate);
            this.SetSortColumn<TColumns>(c.SortColumn, c.Acending);

            // The filter's on/off state is the checkbox in the panel's title; the machine
            // selection is then refreshed from the same condition.
            pnlMcSearch.TitleChecked = c.McIdFilterEnabled;
            RefreshSelectedMcInfos(c);
        }

        /// <summary>
        /// The reverse of BaseConditionToCtl: the condition's date range, sort and machine filter
        /// are overwritten with what the controls show.
        /// </summary>
        private void CtlToBaseCondition(SearchConditionBase c)
        {
            (c.FromDate, c.ToDate) = dateRangeCtrl.GetValue();
            c.SortColumn = sortColumnCtrl.PropertyName;
            c.Acending = sortColumnCtrl.Ascending;

            c.McIdFilterEnabled = pnlMcSearch.TitleChecked;
            // The ids are stored whether or not the filter is checked.
            c.SelectedMcIdList = GetSelectedMcIds();
        }

        /// <summary>
        /// Viewing this as the Hob interface reaches the explicitly implemented members, which
        /// cannot be called on the class directly.
        /// </summary>
        private IHistoryDataSearchConditionEditor<HobSearchCondition> Hob => this;
        /// <summary>
        /// Each kind keeps its own condition object for the life of the editor; Reset clears it in
        /// place rather than replacing it.
        /// </summary>
        HobSearchCondition IHistoryDataSearchConditionEditor<HobSearchCondition>.Config { get; } = new HobSearchCondition();
        MessageType IHistoryDataSearchConditionEditor<HobSearchCondition>.Type => MessageType.Hob;
        void IHistoryDataSearchConditionEditor<HobSearchCondition>.ConfigToCtl() => BaseConditionToCtl<ColumnsBase>(Hob.Config);
        void IHistoryDataSearchConditionEditor<HobSearchCondition>.CtlToConfig() => CtlToBaseCondition(Hob.Config);
        (IList, int, string) IHistoryDataSearchConditionEditor<HobSearchCondition>.GetData(int offset, int limit, bool forGrid) => (new List<ColumnsBase>(), 0, null);
        /// <summary>
        /// Nothing to show or hide for this kind.
        /// </summary>
        void IHistoryDataSearchConditionEditor<HobSearchCondition>.SetConditionVisibility()
        {
        }
        /// <summary>
        /// Clear and Validate are the condition's own; any exception Validate throws reaches the
        /// caller unchanged.
        /// </summary>
        void IHistoryDataSearchConditionEditor<HobSearchCondition>.Reset() => Hob.Config.Clear();
        void IHistoryDataSearchConditionEditor<HobSearchCondition>.Validate() => Hob.Config.Validate();

        /// <summary>
        /// The process record kind repeats the hob pattern with its own condition and
        /// MessageType.ProcessRecord.
        /// </summary>
        private IHistoryDataSearchConditionEditor<ProcessRecordSearchCondition> ProcessRecord => this;
        ProcessRecordSearchCondition IHistoryDataSearchConditionEditor<ProcessRecordSearchCondition>.Config { get; } = new ProcessRecordSearchCondition();
        MessageType IHistoryDataSearchConditionEditor<ProcessRecordSearchCondition>.Type => MessageType.ProcessRecord;
        void IHistoryDataSearchConditionEditor<ProcessRecordSearchCondition>.ConfigToCtl() => BaseConditionToCtl<ColumnsBase>(ProcessRecord.Config);
        void IHistoryDataSearchConditionEditor<ProcessRecordSearchCondition>.CtlToConfig() => CtlToBaseCondition(ProcessRecord.Config);
        (IList, int, string) IHistoryDataSearchConditionEditor<ProcessRecordSearchCondition>.GetData(int offset, int limit, bool forGrid) => (new List<ColumnsBase>(), 0, null);
        void IHistoryDataSearchConditionEditor<ProcessRecordSearchCondition>.SetConditionVisibility()
        {
        }
        void IHistoryDataSearchConditionEditor<ProcessRecordSearchCondition>.Reset() => ProcessRecord.Config.Clear();
        void IHistoryDataSearchConditionEditor<ProcessRecordSearchCondition>.Validate() => ProcessRecord.Config.Validate();

        /// <summary>
        /// Consumable change follows the same pattern.
        /// </summary>
        private IHistoryDataSearchConditionEditor<ConsumableChangeSearchCondition> ConsumableChange => this;
        ConsumableChangeSearchCondition IHistoryDataSearchConditionEditor<ConsumableChangeSearchCondition>.Config { get; } = new ConsumableChangeSearchCondition();
        MessageType IHistoryDataSearchConditionEditor<ConsumableChangeSearchCondition>.Type => MessageType.ConsumableChange;
        void IHistoryDataSearchConditionEditor<ConsumableChangeSearchCondition>.ConfigToCtl() => BaseConditionToCtl<ColumnsBase>(ConsumableChange.Config);
        void IHistoryDataSearchConditionEditor<ConsumableChangeSearchCondition>.CtlToConfig() => CtlToBaseCondition(ConsumableChange.Config);
        (IList, int, string) IHistoryDataSearchConditionEditor<ConsumableChangeSearchCondition>.GetData(int offset, int limit, bool forGrid) => (new List<ColumnsBase>(), 0, null);
        void IHistoryDataSearchConditionEditor<ConsumableChangeSearchCondition>.SetConditionVisibility()
        {
        }
        void IHistoryDataSearchConditionEditor<ConsumableChangeSearchCondition>.Reset() => ConsumableChange.Config.Clear();
        void IHistoryDataSearchConditionEditor<ConsumableChangeSearchCondition>.Validate() => ConsumableChange.Config.Validate();

        /// <summary>
        /// Crane inspection writes the controls into CraneInspection.Config like the others.
        /// </summary>
        void IHistoryDataSearchConditionEditor<CraneInspectionSearchCondition>.CtlToConfig() => CtlToBaseCondition(CraneInspection.Config);
        (IList, int, string) IHistoryDataSearchConditionEditor<CraneInspectionSearchCondition>.GetData(int offset, int limit, bool forGrid) => (new List<CraneInspectionColumns>(), 0, null);
        void IHistoryDataSearchConditionEditor<CraneInspectionSearchCondition>.SetConditionVisibility()
        {
        }
        void IHistoryDataSearchConditionEditor<CraneInspectionSearchCondition>.Reset() => CraneInspection.Config.Clear();
        void IHistoryDataSearchConditionEditor<CraneInspectionSearchCondition>.Validate() => CraneInspection.Config.Validate();
    }
}
