/*
 * Moves search settings between the editor's controls and the condition object of the current
 * message type, and validates them. ConfigToCtl, CtlToConfig and ValidateConfig each switch on
 * CurrentMessageType, hand the work to the matching per-type member, and end the chain with
 * Exception() for any type not listed. After the per-type step, loading and saving also run shared
 * helpers for the cutting-condition, work-parts-number and process-name fields. Loading then
 * redraws the selection-count labels and shows or hides option panels to match their checkboxes.
 * Check3DDataEnabled fills the ExistParts3DData and ExistMachine3DData lookups from batch service
 * calls, and SetToolTypes narrows the tool-type list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Ralvero.VALVARIO.KMV.DataSources;
using GalleVio.AzureDb;
using GalleVio.WcfClass;
using Ralvero.VALVARIO.KMLib.Km3D;
using GalleVio.SqlServerModel;
using Ralvero.Common.Data;
using GalleVio.KaizenApps;
using GalleVio.AzureDb.SearchConditions;
using GalleVio.AzureDb.SearchConditions.Plugin;
using Ralvero.VALVARIO.KMV.Controls;
using Ralvero.Common.UI;
using Ralvero.Common;

namespace Ralvero.VALVARIO.KMV.Forms
{
#pragma warning disable CS0108 // メンバーは、継承されたメンバーを非表示にします。new キーワードがありません
    public partial class HistoryDataSearchConditionEditor
#pragma warning restore CS0108 // メンバーは、継承されたメンバーを非表示にします。new キーワードがありません
        : ConfigCtlBase, IHistoryDataSearchConditionEditor<ImageJudgeSearchCondition>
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
        // Clears and rebuilds both 3D-availability dictionaries for the given rows. There is one
        // key per distinct part number and one per distinct machine ID. A value is true only when
        // the service returned a usable record for that key, so later lookups can read the
        // dictionaries without asking the server again.
        private void Check3DDataEnabled(List<ProcessEndColumns> cols)
        {
            // Distinct runs before the empty check, and null or empty part numbers are dropped, so
            // they never become keys in ExistParts3DData.
            var partsNo_list = cols.Select(x => x.WorkPartsNo).Distinct().Where(x => !x.IsNullOrEmpty()).ToList();

            //  キーを親部品番号全部に設定しておくが、3Dデータあるかどうかが分かるだけで良いので、
            //  あくまで、行への登録志向は、サーバに３回ダウンロードに行かないようにすると効果的だよという期待
            ExistParts3DData.Clear();
            // One batch request covers all part numbers. If it returns null, every part is stored
            // as false by the conditional on the next line.
            var parts3D = Program.Service.Get3DPartsDataListByPartsNums(partsNo_list);
            // A part is true when any returned entry matches its number ignoring case, passes
            // CanDownload and has a non-empty FilePath. Example: parts "A1" and "B2" with one
            // returned entry for "a1" that has a downloadable path give A1 = true and B2 = false.
            foreach (var p in partsNo_list)
                ExistParts3DData[p] = parts3D != null ? parts3D.Where(x => x.FilePath.CanDownload() && x.PartsNum.EqualsIgnoreCase(p)).Any(x => !x.FilePath.IsNullOrEmpty()) : false;

            // Machine IDs are only de-duplicated here. Unlike part numbers, they are not filtered
            // for empty values before the lookup.
            var machine_list = cols.Select(x => x.McId).Distinct().ToList();
            // A single batch read fetches the machine 3D records for every distinct machine ID in
            // the rows.
            var machine3DDatalist = Program.Service.ReadMachine3DDatas(machine_list);
            ExistMachine3DData.Clear();
            foreach (var m in machine_list)
            {
                // Takes the first record whose McId matches ignoring case, so a repeated record
                // for the same machine does not change the result.
                Machine3DData machine = machine3DDatalist.FirstOrDefault(x => x.McId.EqualsIgnoreCase(m));
                // True only when a record was found and it names a file. A missing record and an
                // empty FileName both give false.
                ExistMachine3DData[m] = (machine != null) && !machine.FileName.IsNullOrEmpty();
            }
        }

        // Shows in toolTypeSelectCtrl only the entries of _dbToolType.Value whose base name
        // appears in toolTypes. A null argument is treated as an empty list, which leaves the
        // control with no items. The result keeps the order of _dbToolType.Value, not the order of
        // toolTypes.
        private void SetToolTypes(List<string> toolTypes)
        {
            if (toolTypes == null) toolTypes = new List<string>();
            var rslt = new List<string>();
            foreach (var x in _dbToolType.Value)
            {
                // Removes everything from the first "(" to the end before comparing. Example:
                // "Drill(HSS)" becomes "Drill", which matches when toolTypes contains "Drill". The
                // full text "Drill(HSS)" is what gets added, and the List Contains check is an
                // exact, case-sensitive match.
                var xx = x.ReplaceByRegex(@"\(.*", "");
                if (toolTypes.Contains(xx))
                    rslt.Add(x);
            }
            toolTypeSelectCtrl.SetItems(rslt);
        }

        // Passes change events from ordinary WinForms controls to the base ctl_Change handler.
        private void basicCtl_Change(object sender, EventArgs e)
        {
            base.ctl_Change(sender, e);
        }

        // Handles change events raised by child config controls. It forwards only the event's
        // DoCtlToConfig flag to OnCtlChange.
        private void configCtl_Change(object sender, ConfigCtlChangeEventArgs e)
        {
            OnCtlChange(e.DoCtlToConfig);
        }

        // Writes a caption and a count into the label using resource string 167 as the format. A
        // null list counts as 0. Example: name "Machine" with 3 items formats with the arguments
        // ("Machine", 3).
        private void DrawCount<TValue>(Label lbl, string name, IList<TValue> items)
        {
            lbl.Text = ResStr(167).FormatStr(name, items?.Count ?? 0);
        }

        public override void ConfigToCtl()
        {
            // The per-type member loads its own fields first. The shared helpers below then run
            // whatever the message type is.
            CurrentMessageType.Switch()
                .Case(MessageType.CuttingCondition, () => { this.CuttingCondition.ConfigToCtl(); })
                .Case(MessageType.Alarm, () => { this.Alarm.ConfigToCtl(); })
                .Case(MessageType.Aggregate, () => { this.Aggregate.ConfigToCtl(); })
                .Case(MessageType.ProcessEnd, () => { this.ProcessEnd.ConfigToCtl(); })
                .Case(MessageType.MeasStartEnd, () => { this.MeasStartEnd.ConfigToCtl(); })
                .Case(MessageType.ProcessPause, () => { this.ProcessPause.ConfigToCtl(); })
                .Case(MessageType.ProcessStop, () => { this.ProcessStop.ConfigToCtl(); })
                .Case(MessageType.McPowerOnOff, () => { this.McPowerOnOff.ConfigToCtl(); })
                .Case(MessageType.LatestCuttingCondition, () => { this.LatestCuttingCondition.ConfigToCtl(); })
                .Case(MessageType.WeldingCondition, () => { this.Welding.ConfigToCtl(); })
                .Case(MessageType.LatestWeldingCondition, () => { this.LatestWelding.ConfigToCtl(); })
                .Case(MessageType.CuttingChipsChange, () => { this.CuttingChipsChange.ConfigToCtl(); })
                .Case(MessageType.ProductionVolume, () => { this.ProductionVolume.ConfigToCtl(); })
                .Case(MessageType.AiAlarm, () => { this.AiAlarm.ConfigToCtl(); })
                .Case(MessageType.ProcessStart, () => { this.ProcessStart.ConfigToCtl(); })
                .Case(MessageType.ToolingList, () => { this.ToolingList.ConfigToCtl(); })
                .Case(MessageType.AnonymousCuttingCondition, () => { this.AnonymousCuttingCondition.ConfigToCtl(); })
                .Case(MessageType.Photo, () => { this.Photo.ConfigToCtl(); })
                .Case(MessageType.Hob, () => { this.Hob.ConfigToCtl(); })
                .Case(MessageType.ProcessRecord, () => { this.ProcessRecord.ConfigToCtl(); })
                .Case(MessageType.McIndicatorData, () => { this.McIndicatorData.ConfigToCtl(); })
                .Case(MessageType.ConsumableChange, () => { this.ConsumableChange.ConfigToCtl(); })
                .Case(MessageType.CraneInspection, () => { this.CraneInspection.ConfigToCtl(); })
                .Case(MessageType.ImageJudge, () => { this.ImageJudge.ConfigToCtl(); })
                .Exception();
            // These helpers fill the controls for fields that several condition types share, after
            // the type-specific load has finished.
            ConfigToCtlForICuttingConditionSearchCondition();
            ConfigToCtlForIWorkPartsNoCondition();
            ConfigToCtlForIProcessNameCondition();
            // The counts are drawn after the loading steps, so each label shows its Selected
            // collection as those steps left it. Each label pairs with its checkbox or panel
            // caption.
            this.DrawCount(labelSelectedMc, pnlMcSearch.Text, SelectedMcInfos);
            this.DrawCount(labelSelectedMaterial, checkMaterialSelect.Text, SelectedMaterials);
            this.DrawCount(lblSelectedAlarmNo, chkAlarmNo.Text, SelectedAlarmNos);
            this.DrawCount(lblSelectedAlarmContent, chkAlarmContent.Text, SelectedAlarmContents);
            this.DrawCount(lblSelectedWorkId, chkWorkId.Text, SelectedWorkIds);
            this.DrawCount(lblSelectedPcName, chkPcName.Text, SelectedPcNames);
            this.DrawCount(lblSelectedWorkPartsName, chkWorkPartsName.Text, SelectedWorkPartsNames);
            this.DrawCount(lblSelectedMainProgram, chkMainProgram.Text, SelectedMainPrograms);
            this.DrawCount(lblSelectedToolId, chkToolId.Text, SelectedToolIds);
            this.DrawCount(lblSelectedPauseFactor, chkPauseFactor.Text, SelectedPauseFactors);
            this.DrawCount(lblSelectedWeldingPowerSupply, chkWeldingPowerSupply.Text, SelectedWeldingPowerSupplys);
            this.DrawCount(lblSelectedWireName, chkWireName.Text, SelectedWireNames);
            this.DrawCount(lblSelectedTorchName, chkTorchName.Text, SelectedTorchNames);
            this.DrawCount(lblSelectedLabel, chkLabel.Text, SelectedLabels);
            this.DrawCount(lblSelectedJointLabel, chkJointLabel.Text, SelectedJointLabels);
            // Each option panel is shown only while its checkbox is checked. The visibility is set
            // once per load here, so it matches the checkbox states just restored.
            pnlLubricationSelect.Visible = checkLubricationSelect.Checked;
            pnlMaterialSelect.Visible = checkMaterialSelect.Checked;
            pnlHeatTreatmentSelect.Visible = checkHeatTreatmentSelect.Checked;
            pnlAlarmNoSearch.Visible = chkAlarmNo.Checked;
            pnlAlarmContentSearch.Visible = chkAlarmContent.Checked;
            pnlWorkIdSearch.Visible = chkWorkId.Checked;
            pnlPcNameSearch.Visible = chkPcName.Checked;
            pnlPauseFactorSearch.Visible = chkPauseFactor.Checked;
            pnlWorkPartsNameSearch.Visible = chkWorkPartsName.Checked;
            pnlMainProgramSearch.Visible = chkMainProgram.Checked;
            pnlToolIdSearch.Visible = chkToolId.Checked;
            pnlCuttingRoughnessSelect.Visible = chkCuttingRoughness.Checked;
            pnlWeldingPowerSupplySearch.Visible = chkWeldingPowerSupply.Checked;
            pnlWireNameSearch.Visible = chkWireName.Checked;
            pnlWireDiameterSearch.Visible = chkWireDiameter.Checked;
            pnlWireTypeSearch.Visible = chkWireType.Checked;
            pnlGasSearch.Visible = chkGas.Checked;
            pnlProtrudingLengthSearch.Visible = chkProtrudingLength.Checked;
            pnlTorchNameSearch.Visible = chkTorchName.Checked;
            pnlLabelSearch.Visible = chkLabel.Checked;
            pnlJointLabelSearch.Visible = chkJointLabel.Checked;
        }

        // Mirrors ConfigToCtl in the same order: the per-type member saves its fields first, then
        // the shared helpers write the common fields into the current condition.
        public override void CtlToConfig()
        {
            CurrentMessageType.Switch()
                .Case(MessageType.CuttingCondition, () => { this.CuttingCondition.CtlToConfig(); })
                .Case(MessageType.Alarm, () => { this.Alarm.CtlToConfig(); })
                .Case(MessageType.Aggregate, () => { this.Aggregate.CtlToConfig(); })
                .Case(MessageType.ProcessEnd, () => { this.ProcessEnd.CtlToConfig(); })
                .Case(MessageType.MeasStartEnd, () => { this.MeasStartEnd.CtlToConfig(); })
                .Case(MessageType.ProcessPause, () => { this.ProcessPause.CtlToConfig(); })
                .Case(MessageType.ProcessStop, () => { this.ProcessStop.CtlToConfig(); })
                .Case(MessageType.McPowerOnOff, () => { this.McPowerOnOff.CtlToConfig(); })
                .Case(MessageType.LatestCuttingCondition, () => { this.LatestCuttingCondition.CtlToConfig(); })
                .Case(MessageType.WeldingCondition, () => { this.Welding.CtlToConfig(); })
                .Case(MessageType.LatestWeldingCondition, () => { this.LatestWelding.CtlToConfig(); })
                .Case(MessageType.CuttingChipsChange, () => { this.CuttingChipsChange.CtlToConfig(); })
                .Case(MessageType.ProductionVolume, () => { this.ProductionVolume.CtlToConfig(); })
                .Case(MessageType.AiAlarm, () => { this.AiAlarm.CtlToConfig(); })
                .Case(MessageType.ProcessStart, () => { this.ProcessStart.CtlToConfig(); })
                .Case(MessageType.ToolingList, () => { this.ToolingList.CtlToConfig(); })
                .Case(MessageType.AnonymousCuttingCondition, () => { this.AnonymousCuttingCondition.CtlToConfig(); })
                .Case(MessageType.Photo, () => { this.Photo.CtlToConfig(); })
                .Case(MessageType.Hob, () => { this.Hob.CtlToConfig(); })
                .Case(MessageType.ProcessRecord, () => { this.ProcessRecord.CtlToConfig(); })
                .Case(MessageType.McIndicatorData, () => { this.McIndicatorData.CtlToConfig(); })
                .Case(MessageType.ConsumableChange, () => { this.ConsumableChange.CtlToConfig(); })
                .Case(MessageType.CraneInspection, () => { this.CraneInspection.CtlToConfig(); })
                .Case(MessageType.ImageJudge, () => { this.ImageJudge.CtlToConfig(); })
                .Exception();
            // Runs after the per-type save, so any shared field the per-type step may also have
            // set ends up with the control value written here.
            CtlToConfigForICuttingConditionSearchCondition();
            CtlToConfigForIWorkPartsNoCondition();
            CtlToConfigForIProcessNameCondition();
        }

        // Only the current type's Validate is called. The shared cutting, work-parts-number and
        // process-name fields get no separate check in this method.
        public override void ValidateConfig()
        {
            CurrentMessageType.Switch()
                .Case(MessageType.CuttingCondition, () => { this.CuttingCondition.Validate(); })
                .Case(MessageType.Alarm, () => { this.Alarm.Validate(); })
                .Case(MessageType.Aggregate, () => { this.Aggregate.Validate(); })
                .Case(MessageType.ProcessEnd, () => { this.ProcessEnd.Validate(); })
                .Case(MessageType.MeasStartEnd, () => { this.MeasStartEnd.Validate(); })
                .Case(MessageType.ProcessPause, () => { this.ProcessPause.Validate(); })
                .Case(MessageType.ProcessStop, () => { this.ProcessStop.Validate(); })
                .Case(MessageType.McPowerOnOff, () => { this.McPowerOnOff.Validate(); })
                .Case(MessageType.LatestCuttingCondition, () => { this.LatestCuttingCondition.Validate(); })
                .Case(MessageType.WeldingCondition, () => { this.Welding.Validate(); })
                .Case(MessageType.LatestWeldingCondition, () => { this.LatestWelding.Validate(); })
                .Case(MessageType.CuttingChipsChange, () => { this.CuttingChipsChange.Validate(); })
                .Case(MessageType.ProductionVolume, () => { this.ProductionVolume.Validate(); })
                .Case(MessageType.AiAlarm, () => { this.AiAlarm.Validate(); })
                .Case(MessageType.ProcessStart, () => { this.ProcessStart.Validate(); })
                .Case(MessageType.ToolingList, () => { this.ToolingList.Validate(); })
                .Case(MessageType.AnonymousCuttingCondition, () =>
                {
                    // Only the Validate call runs for this type, the same as for every other case.
                    this.AnonymousCuttingCondition.Validate();
                })
                .Case(MessageType.Photo, () => { this.Photo.Validate(); })
                .Case(MessageType.Hob, () => { this.Hob.Validate(); })
                .Case(MessageType.ProcessRecord, () => { this.ProcessRecord.Validate(); })
                .Case(MessageType.McIndicatorData, () => { this.McIndicatorData.Validate(); })
                .Case(MessageType.ConsumableChange, () => { this.ConsumableChange.Validate(); })
                .Case(MessageType.CraneInspection, () => { this.CraneInspection.Validate(); })
                .Case(MessageType.ImageJudge, () => { this.ImageJudge.Validate(); })
                .Exception();
        }

        #region ICuttingConditionSearchCondition 変換
        // Copies a checkable selector into a condition entry. The title checkbox becomes Enabled
        // and the selected numbers replace Info as a whole, with no merge into the old list.
        private void SetSearchConditionInfo(SearchConditionInfo<List<int>> cond, CheckableItemSelectCtrl ctrl)
        {
            cond.Enabled = ctrl.TitleChecked;
            cond.Info = ctrl.GetSelectedNos();
        }
        // Reverse of SetSearchConditionInfo. It restores the title checkbox from Enabled and
        // selects the numbers in Info.
        private void SetSearchConditionCtrl(SearchConditionInfo<List<int>> cond, CheckableItemSelectCtrl ctrl)
        {
            ctrl.TitleChecked = cond.Enabled;
            ctrl.SetSelectedNos(cond.Info);
        }

        // Writes the shared cutting-condition fields from their controls into the current
        // condition. Each field's Enabled comes from its control's title checkbox, and Info comes
        // from its selection or range.
        void CtlToConfigForICuttingConditionSearchCondition()
        {
            var cond = GetCurrentCondition() as ICuttingConditionSearchCondition;
            // Condition types that do not implement ICuttingConditionSearchCondition are left
            // untouched, and the method returns silently.
            if (cond == null) return;
            // Tool category, maker, material, head type and machine type are stored as lists of
            // selected item numbers through the shared helper.
            SetSearchConditionInfo(cond.SelectedMajorCategoryList, selectToolMajorTypeCtrl);
            SetSearchConditionInfo(cond.SelectedMinorCategoryList, selectToolMinorTypeCtrl);
            SetSearchConditionInfo(cond.ToolManufactures, selectToolMakerCtrl);
            SetSearchConditionInfo(cond.SelectedToolMaterialList, selectToolMaterialCtrl);
            SetSearchConditionInfo(cond.ToolHeadType, selectHeadTypeCtrl);
            // The G-code choices G9697 and G9495 are stored as the selected items read as strings,
            // not as item numbers.
            cond.G9697.Enabled = ctrlG9697.TitleChecked;
            cond.G9697.Info = ctrlG9697.GetSelectedItems<string>();
            cond.ModalS.Enabled = sCtrlModalS.TitleChecked;
            // Each range is built from the control's value pair, with each end converted by ToDbl.
            // GetValue is called once for the lower end and once for the upper end.
            cond.ModalS.Info = new RangeDouble(sCtrlModalS.GetValue().Item1.ToDbl(), sCtrlModalS.GetValue().Item2.ToDbl());
            cond.SRpm.Enabled = sCtrlSRpm.TitleChecked;
            cond.SRpm.Info = new RangeDouble(sCtrlSRpm.GetValue().Item1.ToDbl(), sCtrlSRpm.GetValue().Item2.ToDbl());
            cond.SMPerMin.Enabled = sCtrlSMPerMin.TitleChecked;
            cond.SMPerMin.Info = new RangeDouble(sCtrlSMPerMin.GetValue().Item1.ToDbl(), sCtrlSMPerMin.GetValue().Item2.ToDbl());
            cond.G9495.Enabled = ctrlG9495.TitleChecked;
            cond.G9495.Info = ctrlG9495.GetSelectedItems<string>();
            cond.ModalF.Enabled = sCtrlModalF.TitleChecked;
            cond.ModalF.Info = new RangeDouble(sCtrlModalF.GetValue().Item1.ToDbl(), sCtrlModalF.GetValue().Item2.ToDbl());
            cond.FMmMin.Enabled = sCtrlFMmMin.TitleChecked;
            cond.FMmMin.Info = new RangeDouble(sCtrlFMmMin.GetValue().Item1.ToDbl(), sCtrlFMmMin.GetValue().Item2.ToDbl());
            cond.FMmRev.Enabled = sCtrlFMmRev.TitleChecked;
            cond.FMmRev.Info = new RangeDouble(sCtrlFMmRev.GetValue().Item1.ToDbl(), sCtrlFMmRev.GetValue().Item2.ToDbl());
            // MtType is read from EqTypeCtrl as selected strings, while McType below uses item
            // numbers through SetSearchConditionInfo.
            cond.MtType.Enabled = EqTypeCtrl.TitleChecked;
            cond.MtType.Info = EqTypeCtrl.GetSelectedItems<string>();
            SetSearchConditionInfo(cond.McType, McTypeCtrl);
            cond.ModalG.Enabled = chkModalGCodeSelect.TitleChecked;
            // ModalG takes GetItems from its control, unlike G9697 and G9495, which take
            // GetSelectedItems.
            cond.ModalG.Info = chkModalGCodeSelect.GetItems();
        }
        #endregion

    }
}
