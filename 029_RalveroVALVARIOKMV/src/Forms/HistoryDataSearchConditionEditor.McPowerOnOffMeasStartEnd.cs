/*
 * Holds part of one search-condition editor control that serves many history-data message types
 * through explicit interface implementations, each with its own Config object. For each type,
 * ConfigToCtl pushes the stored condition into the shared filter controls, and CtlToConfig reads
 * the controls back into it. GetData then sends the condition to Program.Service with paging
 * values and turns each result row into columns with ToColumns. GetData reads only the stored
 * Config, so CtlToConfig has to run first for on-screen edits to reach the query. Power on/off
 * records are queried through the measurement start/end search, and the latest-welding type also
 * refreshes a welding coefficient after each search.
 */
using GalleVio;
using GalleVio.AzureDb;
using GalleVio.AzureDb.SearchConditions;
using Ralvero.Common;
using Ralvero.Common.UI;
using System.Collections.Generic;
using System.Linq;
using Ralvero.Common.Data;
using Ralvero.VALVARIO.KMV.DataSources;
using System.Collections;
using Ralvero.VALVARIO.KMV.Controls;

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
        #region IHistoryDataSearchConditionEditor<LatestWeldingConditionSearchCondition>

        // Copies the welding filter controls into LatestWelding.Config. For power supplies, wire
        // names, torches, labels and joint labels, an unchecked box stores an empty list.
        // Diameters, wire types, gases and protruding lengths store the current selection whatever
        // the box state, so for those four only the Enabled flag says whether the list applies.
        void IHistoryDataSearchConditionEditor<LatestWeldingConditionSearchCondition>.CtlToConfig()
        {
            var condition = LatestWelding.Config;
            (condition.FromDate, condition.ToDate) = this.dateRangeCtrl.GetValue();
            condition.SortColumn = this.sortColumnCtrl.PropertyName;
            condition.Acending = this.sortColumnCtrl.Ascending;
            condition.McIdFilterEnabled = this.pnlMcSearch.TitleChecked;
            condition.SelectedMcIdList = this.GetSelectedMcIds();
            condition.WeldingPowerSupplyEnabled = this.chkWeldingPowerSupply.Checked;
            condition.WeldingPowerSupplys = this.chkWeldingPowerSupply.Checked ? this.SelectedWeldingPowerSupplys.ToList() : new List<string>();
            condition.WireNameEnabled = this.chkWireName.Checked;
            condition.WireNames = this.chkWireName.Checked ? this.SelectedWireNames.ToList() : new List<string>();
            condition.WireDiameterEnabled = this.chkWireDiameter.Checked;
            condition.WireDiameteres = this.wireDiameteres.SelectedItems<double>();
            condition.WireTypeEnabled = this.chkWireType.Checked;
            condition.WireTypeNames = this.wireTypes.SelectedItems<string>();
            condition.GasEnabled = this.chkGas.Checked;
            condition.GasNames = this.gases.SelectedItems<string>();
            condition.ProtrudingLengthEnabled = this.chkProtrudingLength.Checked;
            condition.ProtrudingLengths = this.protrudingLengths.SelectedItems<double>();
            condition.TorchNameEnabled = this.chkTorchName.Checked;
            condition.TorchNames = this.chkTorchName.Checked ? this.SelectedTorchNames.ToList() : new List<string>();
            condition.LabelEnabled = this.chkLabel.Checked;
            condition.Labels = this.chkLabel.Checked ? this.SelectedLabels.ToList() : new List<string>();
            condition.JointLabelEnabled = this.chkJointLabel.Checked;
            condition.JointLabels = this.chkJointLabel.Checked ? this.SelectedJointLabels.ToList() : new List<string>();
            // Each range filter takes its enabled flag from the range control's title checkbox and
            // converts Min and Max with ToInt or ToDbl. The bounds are stored even when the title
            // box is unchecked.
            condition.WeldCurrentEnabled = this.weldCurrentRangeCtrl.TitleChecked;
            condition.WeldCurrentMin = this.weldCurrentRangeCtrl.Min.ToInt();
            condition.WeldCurrentMax = this.weldCurrentRangeCtrl.Max.ToInt();
            condition.WireFeedRateEnabled = this.wireFeedRateRangeCtrl.TitleChecked;
            condition.WireFeedRateMin = this.wireFeedRateRangeCtrl.Min.ToDbl();
            condition.WireFeedRateMax = this.wireFeedRateRangeCtrl.Max.ToDbl();
            condition.RobotBaseBEnabled = this.robotBaseBRangeCtrl.TitleChecked;
            condition.InvertedRobotBaseBMin = this.robotBaseBRangeCtrl.Min.ToDbl();
            condition.InvertedRobotBaseBMax = this.robotBaseBRangeCtrl.Max.ToDbl();
            condition.WeldingWeightEnabled = this.weldingWeightRangeCtrl.TitleChecked;
            condition.WeldingWeightMin = this.weldingWeightRangeCtrl.Min.ToDbl();
            condition.WeldingWeightMax = this.weldingWeightRangeCtrl.Max.ToDbl();
            condition.LegLengthEnabled = this.legLengthRangeCtrl.TitleChecked;
            condition.LegLengthMin = this.legLengthRangeCtrl.Min.ToDbl();
            condition.LegLengthMax = this.legLengthRangeCtrl.Max.ToDbl();
        }

        (IList, int, string) IHistoryDataSearchConditionEditor<LatestWeldingConditionSearchCondition>.GetData(int offset, int limit, bool forGrid)
        {
            // The search call takes a WeldingConditionSearchCondition, so the latest-welding
            // settings are copied into a fresh instance with CopyFrom instead of passing
            // LatestWelding.Config itself.
            var weldingCondition = new WeldingConditionSearchCondition();
            weldingCondition.CopyFrom(LatestWelding.Config);

            // The service takes limit before offset, the reverse of this method's parameter order.
            var result = Program.Service.SearchDwhLatestWeldingCondition(weldingCondition, limit, offset);
            // The coefficient is rebuilt from the stored condition, not from the result rows,
            // after every page fetch.
            this.RefreshWeldingCoefficient();
            // Returns the converted rows, the total count reported by the service and its message.
            return (result.ResultList.Select(s => s.ToColumns()).ToList(), result.Count, result.Message);
        }

        void IHistoryDataSearchConditionEditor<LatestWeldingConditionSearchCondition>.SetConditionVisibility()
        {
            // Only turns the welding-specific panels and range controls on; nothing is hidden
            // here.
            this.pnlWeldingPowerSupply.Visible = true;
            this.pnlWireName.Visible = true;
            this.pnlWireDiameter.Visible = true;
            this.pnlWireType.Visible = true;
            this.pnlGas.Visible = true;
            this.pnlProtrudingLength.Visible = true;
            this.pnlTorchName.Visible = true;
            this.pnlLabel.Visible = true;
            this.pnlJointLabel.Visible = true;
            this.weldCurrentRangeCtrl.Visible = true;
            this.wireFeedRateRangeCtrl.Visible = true;
            this.robotBaseBRangeCtrl.Visible = true;
            this.weldingWeightRangeCtrl.Visible = true;
            this.legLengthRangeCtrl.Visible = true;
        }

        void IHistoryDataSearchConditionEditor<LatestWeldingConditionSearchCondition>.Reset()
        {
            // Leaves the default values to the condition's own Clear, whereas the MeasStartEnd
            // region sets each field explicitly.
            LatestWelding.Config.Clear();
        }

        /// <summary>
        /// WeldingCoefficientを画面検索条件の線径、線種、ガス、突出し長から逆読みして更新
        /// </summary>
        private void RefreshWeldingCoefficient()
        {
            // A key part is filled only when its filter is enabled and exactly one value is
            // selected. For example, two selected wire diameters leave WireDiameter unset, and so
            // does a disabled gas filter with one gas chosen.
            WeldingCoefficientKey key = new WeldingCoefficientKey();
            var condition = LatestWelding.Config;
            // WeldingCoefficientKey
            if(condition.WireDiameterEnabled && condition.WireDiameteres.Count == 1) key.WireDiameter = condition.WireDiameteres.First();
            if(condition.WireTypeEnabled && condition.WireTypes.Count == 1) key.WireType = condition.WireTypes.First();
            if(condition.GasEnabled && condition.Gases.Count == 1) key.Gas = condition.Gases.First();
            if (condition.ProtrudingLengthEnabled && condition.ProtrudingLengths.Count == 1) key.ProtrudingLength = condition.ProtrudingLengths.First();
            // When the key does not report itself valid, a default-constructed WeldingCoefficient
            // replaces the previous one, so no coefficient from an earlier search lingers, and no
            // service call or log entry is made.
            if(key.Valid.Not())
            {
                WeldingCoefficient = new WeldingCoefficient();
                return;
            }
            // WeldingCoefficientTable load
            WeldingCoefficient = Program.Service.GetWeldingCoefficientByKey(key);
            // Logs the key and the loaded coefficient dumps under this method's name.
            Program.AddLog(this.Method(), $"{key.GetDump()} {WeldingCoefficient.GetDump()}");
        }

        void IHistoryDataSearchConditionEditor<LatestWeldingConditionSearchCondition>.Validate()
        {
        }
        #endregion

        #region IHistoryDataSearchConditionEditor<McPowerOnOffSearchCondition>

        // Typed self-reference, needed because explicitly implemented members such as Config
        // cannot be reached through this directly.
        IHistoryDataSearchConditionEditor<McPowerOnOffSearchCondition> McPowerOnOff => this;
        // Created once with the control and never replaced, since the property is get-only. Reset
        // and CtlToConfig change this instance in place.
        McPowerOnOffSearchCondition IHistoryDataSearchConditionEditor<McPowerOnOffSearchCondition>.Config { get; } = new McPowerOnOffSearchCondition();
        MessageType IHistoryDataSearchConditionEditor<McPowerOnOffSearchCondition>.Type => MessageType.McPowerOnOff;

        // Delegates to the private ConfigToCtl overload that accepts this condition, so the field
        // copying is not repeated here.
        void IHistoryDataSearchConditionEditor<McPowerOnOffSearchCondition>.ConfigToCtl() => ConfigToCtl(McPowerOnOff.Config);

        void IHistoryDataSearchConditionEditor<McPowerOnOffSearchCondition>.CtlToConfig() => CtlToConfig(McPowerOnOff.Config);

        (IList, int, string) IHistoryDataSearchConditionEditor<McPowerOnOffSearchCondition>.GetData(int offset, int limit, bool forGrid)
        {
            // Builds a MeasStartEndSearchCondition tagged with MessageType.McPowerOnOff and copies
            // the stored settings into it, so power on/off records come through the measurement
            // start/end search while the stored Config stays untouched.
            var condition = new MeasStartEndSearchCondition(MessageType.McPowerOnOff);
            condition.CopyFrom(McPowerOnOff.Config);
            var result = Program.Service.SearchDwhMeasStartEnd(condition, limit, offset);
            return (result.ResultList.Select(s => s.ToColumns()).ToList(), result.Count, result.Message);
        }

        void IHistoryDataSearchConditionEditor<McPowerOnOffSearchCondition>.SetConditionVisibility()
        {
            SetConditionVisibility(McPowerOnOff.Config);
        }

        void IHistoryDataSearchConditionEditor<McPowerOnOffSearchCondition>.Reset() => Reset(McPowerOnOff.Config);

        void IHistoryDataSearchConditionEditor<McPowerOnOffSearchCondition>.Validate()
        {
        } 

        #endregion

        #region IHistoryDataSearchConditionEditor<MeasStartEndSearchCondition>

        // Same self-reference pattern as McPowerOnOff, giving this region access to its explicit
        // Config and Type.
        IHistoryDataSearchConditionEditor<MeasStartEndSearchCondition> MeasStartEnd => this;
        MeasStartEndSearchCondition IHistoryDataSearchConditionEditor<MeasStartEndSearchCondition>.Config { get; } = new MeasStartEndSearchCondition();
        MessageType IHistoryDataSearchConditionEditor<MeasStartEndSearchCondition>.Type => MessageType.MeasStartEnd;

        void IHistoryDataSearchConditionEditor<MeasStartEndSearchCondition>.ConfigToCtl() 
        {
            this.ConfigToCtl(
                MeasStartEnd.Config
                );
        }

        // Pushes a stored condition into the shared controls, with the sort control set up for the
        // MeasStartEndColumns column set. A null or empty PC-name list becomes a new empty list,
        // so SelectedPcNames never receives null, including right after Reset.
        private void ConfigToCtl(MeasStartEndSearchCondition condition) 
        {
            this.dateRangeCtrl.SetValue(condition.FromDate, condition.ToDate);
            this.SetSortColumn<MeasStartEndColumns>(condition.SortColumn, condition.Acending);
            this.pnlMcSearch.TitleChecked = condition.McIdFilterEnabled;
            // Machine selection is restored from the whole condition, not only from
            // SelectedMcIdList.
            this.RefreshSelectedMcInfos(condition);
            this.chkPcName.Checked = condition.PcNameFilterEnabled;
            this.SelectedPcNames = !condition.SelectedPcNameList.IsNullOrEmpty() ? condition.SelectedPcNameList.ToList() : new List<string>();
        }

        void IHistoryDataSearchConditionEditor<MeasStartEndSearchCondition>.CtlToConfig() 
        {
            this.CtlToConfig(
                MeasStartEnd.Config
                );
        }
        // Reads the controls back into the given condition. A disabled PC-name filter stores null
        // rather than an empty list; ConfigToCtl turns that null back into an empty list on the
        // way in. The machine id list is stored whatever the panel state.
        private void CtlToConfig(MeasStartEndSearchCondition condition) 
        {
            (condition.FromDate, condition.ToDate) = this.dateRangeCtrl.GetValue();
            condition.SortColumn = this.sortColumnCtrl.PropertyName;
            condition.Acending = this.sortColumnCtrl.Ascending;
            condition.McIdFilterEnabled = this.pnlMcSearch.TitleChecked;
            condition.SelectedMcIdList = this.GetSelectedMcIds();
            condition.PcNameFilterEnabled = this.chkPcName.Checked;
            condition.SelectedPcNameList = condition.PcNameFilterEnabled ? this.SelectedPcNames.ToList() : null;
        }

        (IList, int, string) IHistoryDataSearchConditionEditor<MeasStartEndSearchCondition>.GetData(int offset, int limit, bool forGrid)
        {
            // Unlike the power on/off path, the stored Config is passed as it is, again with limit
            // before offset.
            var result = Program.Service.SearchDwhMeasStartEnd(MeasStartEnd.Config, limit, offset);
            return (result.ResultList.Select(s => s.ToColumns()).ToList(), result.Count, result.Message);
        }

        void IHistoryDataSearchConditionEditor<MeasStartEndSearchCondition>.SetConditionVisibility()
        {
            this.SetConditionVisibility(
                MeasStartEnd.Config
                );
        }

        // Only makes the PC-name panel visible; the date, sort and machine controls are not
        // touched here.
        private void SetConditionVisibility(MeasStartEndSearchCondition condition) 
        {
            this.pnlPcName.Visible = true;
        }

        void IHistoryDataSearchConditionEditor<MeasStartEndSearchCondition>.Reset() => Reset(MeasStartEnd.Config);

        // Restores the defaults: both dates today, sort by StartDate ascending, both filters off
        // and their lists null. For example, Reset followed by ConfigToCtl shows a range from
        // today to today and an empty PC-name selection.
        private void Reset(MeasStartEndSearchCondition condition) 
        {

            condition.FromDate = System.DateTime.Today;
            condition.ToDate = System.DateTime.Today;
            condition.SortColumn = "StartDate";
            condition.Acending = true;
            condition.McIdFilterEnabled = false;
            condition.SelectedMcIdList = null;
            condition.PcNameFilterEnabled = false;
            condition.SelectedPcNameList = null;
        }

        void IHistoryDataSearchConditionEditor<MeasStartEndSearchCondition>.Validate()
        {
        } 
        #endregion

        #region IHistoryDataSearchConditionEditor<ProcessEndSearchCondition>
        IHistoryDataSearchConditionEditor<ProcessEndSearchCondition> ProcessEnd => this;
        ProcessEndSearchCondition IHistoryDataSearchConditionEditor<ProcessEndSearchCondition>.Config { get; } = new ProcessEndSearchCondition();
        MessageType IHistoryDataSearchConditionEditor<ProcessEndSearchCondition>.Type => MessageType.ProcessEnd;

        void IHistoryDataSearchConditionEditor<ProcessEndSearchCondition>.ConfigToCtl()
        {
            // Follows the MeasStartEnd ConfigToCtl, but with ProcessEndColumns and more list
            // filters. Each list filter gets a new list when its stored one is null or empty.
            var condition = this.ProcessEnd.Config;
            this.dateRangeCtrl.SetValue(condition.FromDate, condition.ToDate);
            this.SetSortColumn<ProcessEndColumns>(condition.SortColumn, condition.Acending);
            this.pnlMcSearch.TitleChecked = condition.McIdFilterEnabled;
            this.RefreshSelectedMcInfos(condition);
            this.toolNoSelectCtrl.TitleChecked = condition.ToolNoFilterEnabled;
            // Tool numbers become strings for the selector. A null list passes null to SetItems
            // through the null-conditional rather than an empty sequence.
            this.toolNoSelectCtrl.SetItems(condition.SelectedToolNoList?.Select(x => x.ToString()));
            this.chkWorkId.Checked = condition.WorkIdFilterEnabled;
            this.SelectedWorkIds = !condition.SelectedWorkIdList.IsNullOrEmpty() ? condition.SelectedWorkIdList.ToList() : new List<string>();
            this.chkWorkPartsName.Checked = condition.WorkPartsNameFilterEnabled;
            this.SelectedWorkPartsNames = !condition.SelectedWorkPartsNameList.IsNullOrEmpty() ? condition.SelectedWorkPartsNameList.ToList() : new List<string>();
            this.chkMainProgram.Checked = condition.MainProgramFilterEnabled;
            this.SelectedMainPrograms = !condition.SelectedMainProgramList.IsNullOrEmpty() ? condition.SelectedMainProgramList.ToList() : new List<string>();
            this.chkToolId.Checked = condition.ToolIdFilterEnabled;
            this.SelectedToolIds = !condition.SelectedToolIdList.IsNullOrEmpty() ? condition.SelectedToolIdList.ToList() : new List<string>();
        }
        #endregion
    }
}
