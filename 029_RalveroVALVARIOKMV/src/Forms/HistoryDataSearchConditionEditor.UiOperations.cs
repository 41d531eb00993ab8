/*
 * Drives the screen side of the history-data search condition editor: it sets captions from
 * numbered entries of the "HistoryDataSearchView" resource table, fills check lists and the
 * message-type combo, and shows or hides input panels for the selected message type.
 * SetConditionVisibility hides every optional control first; then a per-type helper, chosen by a
 * switch on the message type, turns on the ones that type needs. ResetCondition uses the same kind
 * of switch, and ends with OnCtlChange(false). Label handlers show the current selections as a
 * newline-separated list in a message box. Item-picking dialogs go through SelectItems, which
 * always calls OnCtlChange(true) afterwards.
 */
using Ralvero.Common;
using Ralvero.Common.Data;
using Ralvero.Common.UI;
using Ralvero.VALVARIO.KMLib;
using Ralvero.VALVARIO.KMV.DataSources;
using GalleVio;
using GalleVio.AzureDb;
using GalleVio.AzureDb.SearchConditions;
using GalleVio.KaizenApps;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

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
        #region ui operations

        // Sets captions for the machine, tool, material, heat-treatment, diameter, alarm, work ID,
        // PC name, pause factor and aggregate-unit controls, then loads the lubrication,
        // heat-treatment and cutting-roughness check lists.
        private void InitForLatestCuttingCondition()
        {
            this.pnlMcSearch.Text = ResStr(50);
            this.btnMcSelect.Text = ResStr(51);
            this.toolNoSelectCtrl.Text = ResStr(54);
            this.toolTypeSelectCtrl.Text = ResStr(56);
            this.checkLubricationSelect.Text = ResStr(57);
            this.checkMaterialSelect.Text = ResStr(58);
            this.btnSelectMaterial.Text = ResStr(59);
            this.checkHeatTreatmentSelect.Text = ResStr(60);
            this.DiaRangeCtrl.Text = ResStr(61);

            this.chkAlarmNo.Text = ResStr(63);
            this.btnAlarmNo.Text = ResStr(64);
            this.chkAlarmContent.Text = ResStr(65);
            this.btnAlarmContent.Text = ResStr(66);
            this.chkWorkId.Text = ResStr(67);
            this.btnWorkId.Text = ResStr(68);
            this.chkPcName.Text = ResStr(69);
            this.btnPcName.Text = ResStr(70);
            this.chkPauseFactor.Text = ResStr(71);
            this.pnlAggregateUnit.Text = ResStr(72);
            this.rbDaily.Text = ResStr(73);
            this.rbWeekly.Text = ResStr(74);
            this.rbMonthly.Text = ResStr(75);

            // Each entry of Lubrication.Infos becomes one check item, built from the entry's value
            // and key in that order.
            lubricationChecks.SetItems(Lubrication.Infos.Select(x => new Nameable<object>(x.Value, x.Key)).ToList());

            // Keys the heat treatments by their symbol and labels each as symbol, space, name.
            // ToDictionary throws if two enum values return the same symbol.
            var heatTreatments = Enum.GetValues(typeof(HeatTreatmentType))
                .Cast<HeatTreatmentType>()
                .ToDictionary(x => x.Symbol(), x => x.Symbol() + " " + x.Name());

            // The dictionary value goes in first and the key second, the same order used for the
            // lubrication items.
            heatTreatmentChecks.SetItems(heatTreatments.Select(x => new Nameable<object>(x.Value, x.Key)).ToList());

            SetCuttingRoughnessCheckItem();
        }

        private void InitForConfigCopied()
        {
            // The combo gets its items and its selection before GetCurrentCondition is called
            // below.
            InitializeMessageTypeCombo();

            // The date range is only overwritten while the main form is loading a pinned form;
            // otherwise the copied condition keeps its own dates.
            if (Program.MainForm.PinnedFormLoading)
            {
                // Conditions that do not implement IDateRangeCondition are left unchanged.
                if (GetCurrentCondition() is IDateRangeCondition dateRangeCondition)
                {
                    // Midnight six days ago through today's date gives a seven-day span: on day
                    // 10, FromDate is day 4 and ToDate is day 10.
                    dateRangeCondition.FromDate = TimeSpanMixIn.Ago(IntMixIn.Day(6)).Date;
                    dateRangeCondition.ToDate = DateTime.Now.Date;
                }
            }

            // Passes false, while the selection dialogs pass true after the user picks items.
            OnCtlChange(false);
        }

        private void InitializeMessageTypeCombo()
        {
            // DisplayMember is assigned twice. After the items are filled, the value in effect is
            // "Name".
            this.cboMessageType.DisplayMember = "Value";
            this.cboMessageType.ValueMember = "Key";

            this.cboMessageType.Items.Set(MessageTypes, x => x.Name());
            this.cboMessageType.DisplayMember = "Name";

            // Selects the first message type. This assumes MessageTypes added at least one item.
            this.cboMessageType.SelectedIndex = 0;
        }

        private void labelSelectedMaterial_DoubleClick(object sender, EventArgs e)
        {
            // Lists the selected material codes one per line. The caption comes from the resource
            // table.
            MsgBox.Show(SelectedMaterials.Select(x => x.MaterialCode).JoinStr("\n"), ResStr(97));
        }

        private void labelSelectedMc_DoubleClick(object sender, EventArgs e)
        {
            // Each machine is shown by its McStr() text, in the order of SelectedMcInfos.
            MsgBox.Show(SelectedMcInfos.Select(x => x.McStr()).JoinStr("\n"), ResStr(90));
        }

        private void lblSelectedAlarmContent_DoubleClick(object sender, EventArgs e)
        {
            MsgBox.Show(SelectedAlarmContents.JoinStr("\n"), ResStr(104));
        }

        private void lblSelectedAlarmNo_DoubleClick(object sender, EventArgs e)
        {
            MsgBox.Show(SelectedAlarmNos.JoinStr("\n"), ResStr(101));
        }

        // Handles a single click, not a double click, and uses the check box's own text as the
        // caption instead of a resource string. The torch, power supply, wire and label handlers
        // work the same way.
        private void lblSelectedJointLabel_Click(object sender, EventArgs e)
        {
            MsgBox.Show(SelectedJointLabels.JoinStr("\n"), chkJointLabel.Text);
        }

        private void lblSelectedLabel_Click(object sender, EventArgs e)
        {
            MsgBox.Show(SelectedLabels.JoinStr("\n"), chkLabel.Text);
        }

        private void lblSelectedMainProgram_DoubleClick(object sender, EventArgs e)
        {
            MsgBox.Show(SelectedMainPrograms.JoinStr("\n"), ResStr(123));
        }

        private void lblSelectedPauseFactor_DoubleClick(object sender, EventArgs e)
        {
            // Pause factors are shown by their Name() text, not their raw values.
            MsgBox.Show(SelectedPauseFactors.Select(x => x.Name()).JoinStr("\n"), ResStr(161));
        }

        private void lblSelectedPcName_DoubleClick(object sender, EventArgs e)
        {
            MsgBox.Show(SelectedPcNames.JoinStr("\n"), ResStr(110));
        }

        private void lblSelectedToolId_DoubleClick(object sender, EventArgs e)
        {
            MsgBox.Show(SelectedToolIds.JoinStr("\n"), ResStr(125));
        }

        private void lblSelectedTorchName_Click(object sender, EventArgs e)
        {
            MsgBox.Show(SelectedTorchNames.JoinStr("\n"), chkTorchName.Text);
        }

        private void lblSelectedWeldingPowerSupply_Click(object sender, EventArgs e)
        {
            MsgBox.Show(SelectedWeldingPowerSupplys.JoinStr("\n"), chkWeldingPowerSupply.Text);
        }

        private void lblSelectedWireName_Click(object sender, EventArgs e)
        {
            MsgBox.Show(SelectedWireNames.JoinStr("\n"), chkWireName.Text);
        }

        private void lblSelectedWorkId_DoubleClick(object sender, EventArgs e)
        {
            MsgBox.Show(SelectedWorkIds.JoinStr("\n"), ResStr(107));
        }

        private void lblSelectedWorkPartsName_DoubleClick(object sender, EventArgs e)
        {
            MsgBox.Show(SelectedWorkPartsNames.JoinStr("\n"), ResStr(116));
        }

        // Turns the condition's machine IDs into MachineInfo objects, keeping the order of the ID
        // list.
        private void RefreshSelectedMcInfos(IMcIdSelectableCondition condition)
        {
            // ToDictionary throws if Mcs holds two machines with the same McId.
            var mcDic = Mcs.ToDictionary(m => m.McId);

            if (!condition.SelectedMcIdList.IsNullOrEmpty())
            {
                // Unknown IDs are dropped: for IDs [3, 7, 9] with only machines 3 and 9 in Mcs,
                // the result holds two entries, 3 then 9.
                SelectedMcInfos = condition.SelectedMcIdList
                    .Select(mcid => mcDic.ValueOrDefault(mcid))
                    .Where(x => x != null)
                    .ToList();
            }
            else
            {
                // A null or empty ID list gives a new empty list, so SelectedMcInfos is never left
                // null by this method.
                SelectedMcInfos = new List<MachineInfo>();
            }
        }

        public void ResetCondition()
        {
            // Message types with their own case reset through their helper. Any other type, such
            // as Alarm or WeldingCondition, falls to Default and clears the current condition
            // object.
            CurrentMessageType.Switch()
                .Case(MessageType.CuttingCondition, () => CuttingCondition.Reset())
                .Case(MessageType.Aggregate, () => Aggregate.Reset())
                .Case(MessageType.ProcessEnd, () => ProcessEnd.Reset())
                .Case(MessageType.MeasStartEnd, () => MeasStartEnd.Reset())
                .Case(MessageType.ProcessPause, () => ProcessPause.Reset())
                .Case(MessageType.McPowerOnOff, () => McPowerOnOff.Reset())
                .Case(MessageType.LatestCuttingCondition, () => LatestCuttingCondition.Reset())
                .Case(MessageType.CuttingChipsChange, () => CuttingChipsChange.Reset())
                .Case(MessageType.AiAlarm, () => AiAlarm.Reset())
                .Case(MessageType.ProcessStart, () => ProcessStart.Reset())
                .Case(MessageType.ToolingList, () => ToolingList.Reset())
                .Case(MessageType.AnonymousCuttingCondition, () => AnonymousCuttingCondition.Reset())
                .Case(MessageType.Photo, () => Photo.Reset())
                .Case(MessageType.Hob, () => Hob.Reset())
                .Case(MessageType.ProcessRecord, () => ProcessRecord.Reset())
                .Case(MessageType.McIndicatorData, () => McIndicatorData.Reset())
                .Case(MessageType.ImageJudge, () => ImageJudge.Reset())
                .Default(() => GetCurrentCondition().Clear());

            // Refreshes the editor after the reset with the same false flag used at
            // initialization.
            OnCtlChange(false);
        }

        #endregion

        #region static methods

        // Looks up a numbered string in the "HistoryDataSearchView" section, in the given language
        // or in ResString.Language when none is given.
        private static string ResStr(int no, string language = null)
        {
            return Program.ResStr.Get("HistoryDataSearchView", no, language ?? ResString.Language);
        }

        // Looks up by name and passes no language.
        private static string ResStr(string name) => Program.ResStr.Get("HistoryDataSearchView", name);

        // The shared dialog may replace the list through the ref parameter. OnCtlChange(true) runs
        // afterwards whatever the user chose.
        private void SelectItems<TValue>(string name, ref List<TValue> items, Func<List<TValue>, bool> validateFunc = null)
        {
            AnyClass.SelectItems<TValue>(this, name, ref items, validateFunc);
            OnCtlChange(true);
        }

        // The same selection dialog for callers that take the chosen items as the result.
        private List<TValue> SelectItems<TValue>(string name, List<TValue> items, Func<List<TValue>, bool> validateFunc)
        {
            // Only the local parameter is passed by ref, so the caller's variable stays unchanged,
            // and the list that comes back is returned.
            SelectItems(name, ref items, validateFunc);
            return items;
        }

        private void SetConditionVisibility(MessageType type)
        {
            // Every optional panel is hidden first, so switching message types cannot leave the
            // previous type's controls showing.
            this.pnlMainProgram.Visible = false;
            this.pnlWorkPartsName.Visible = false;
            this.pnlLubrication.Visible = false;
            this.pnlMaterial.Visible = false;
            this.pnlHeatTreatment.Visible = false;
            this.DiaRangeCtrl.Visible = false;
            this.pnlAlarmNo.Visible = false;
            this.pnlAlarmContent.Visible = false;
            this.pnlWorkId.Visible = false;
            this.pnlPcName.Visible = false;
            this.pnlPauseFactor.Visible = false;
            this.pnlAggregateUnit.Visible = false;
            this.pnlCuttingRoughness.Visible = false;
            this.pnlToolId.Visible = false;
            this.pnlWeldingPowerSupply.Visible = false;
            this.pnlWireName.Visible = false;
            this.pnlWireDiameter.Visible = false;
            this.pnlWireType.Visible = false;
            this.pnlGas.Visible = false;
            this.pnlProtrudingLength.Visible = false;
            this.pnlTorchName.Visible = false;
            this.pnlLabel.Visible = false;
            this.pnlJointLabel.Visible = false;

            this.SearchCtrls.ForEach(x => x.Visible = false);
            this.nextProcessCtrl.Visible = false;
            this.prevProcessCtrl.Visible = false;
            this.twoPrevProcessCtrl.Visible = false;
            this.DataNameSelectCtrl.Visible = false;

            // The message-type selector only appears when there are at least two types to choose
            // from.
            this.pnlMessageType.Visible = this.MessageTypes.Count >= 2;
            // Types for which IsLatest() is true get no date range.
            this.dateRangeCtrl.Visible = !type.IsLatest();
            this.pnlMcSearch.Visible = true;

            // Shown for any IWorkPartsNoCondition except AnonymousCuttingConditionSearchCondition.
            this.workPartsNoSelectCtrl.Visible = (GetCurrentCondition() is IWorkPartsNoCondition) && !(GetCurrentCondition() is AnonymousCuttingConditionSearchCondition);
            this.processNameSelectCtrl.Visible = (GetCurrentCondition() is IProcessNameCondition);

            // Each case re-enables only the controls its type needs. Types without a case keep the
            // state set above.
            type.Switch()
                .Case(MessageType.CuttingCondition, () => CuttingCondition.SetConditionVisibility())
                .Case(MessageType.LatestCuttingCondition, () => LatestCuttingCondition.SetConditionVisibility())
                .Case(MessageType.Alarm, () => Alarm.SetConditionVisibility())
                .Case(MessageType.Aggregate, () => Aggregate.SetConditionVisibility())
                .Case(MessageType.ProcessEnd, () => ProcessEnd.SetConditionVisibility())
                .Case(MessageType.MeasStartEnd, () => MeasStartEnd.SetConditionVisibility())
                .Case(MessageType.McPowerOnOff, () => McPowerOnOff.SetConditionVisibility())
                .Case(MessageType.ProcessPause, () => ProcessPause.SetConditionVisibility())
                .Case(MessageType.ProcessStop, () => ProcessStop.SetConditionVisibility())
                .Case(MessageType.WeldingCondition, () => Welding.SetConditionVisibility())
                .Case(MessageType.LatestWeldingCondition, () => LatestWelding.SetConditionVisibility())
                .Case(MessageType.CuttingChipsChange, () => CuttingChipsChange.SetConditionVisibility())
                .Case(MessageType.ProductionVolume, () => ProductionVolume.SetConditionVisibility())
                .Case(MessageType.AiAlarm, () => AiAlarm.SetConditionVisibility())
                .Case(MessageType.ProcessStart, () => ProcessStart.SetConditionVisibility())
                .Case(MessageType.ToolingList, () => ToolingList.SetConditionVisibility())
                .Case(MessageType.AnonymousCuttingCondition, () => AnonymousCuttingCondition.SetConditionVisibility())
                .Case(MessageType.Photo, () => Photo.SetConditionVisibility())
                .Case(MessageType.Hob, () => Hob.SetConditionVisibility())
                .Case(MessageType.ProcessRecord, () => ProcessRecord.SetConditionVisibility())
                .Case(MessageType.McIndicatorData, () => McIndicatorData.SetConditionVisibility())
                .Case(MessageType.ConsumableChange, () => ConsumableChange.SetConditionVisibility())
                .Case(MessageType.CraneInspection, () => CraneInspection.SetConditionVisibility())
                .Case(MessageType.ImageJudge, () => ImageJudge.SetConditionVisibility())
                .Default(() => { });
        }

        // The sortable columns come from the TColumns type; the property name and direction are
        // then set on the same control.
        private void SetSortColumn<TColumns>(string propertyName, bool ascending) where TColumns : ColumnsBase
        {
            this.sortColumnCtrl.Columns = CommonColumns.GetSortColumns(typeof(TColumns));
            this.sortColumnCtrl.PropertyName = propertyName;
            this.sortColumnCtrl.Ascending = ascending;
        }

        private static List<string> ToolTypeFromDb()
        {
            // Runs the tool-type query behind a progress display captioned with resource 79.
            return Skin.Progress(ResStr(79), () =>
            {
                // On a failed query the error message is shown and an empty list is returned, so
                // callers get a list in both paths.
                if (!Program.DbManager.GetToolTypeList(out var result))
                {
                    Program.ShowErrMsgBox(ResStr(80));
                    return new List<string>();
                }

                return result;
            });
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container only on an explicit dispose, then lets
            // the base class release its own resources.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
