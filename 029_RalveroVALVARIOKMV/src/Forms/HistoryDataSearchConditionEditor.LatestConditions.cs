/*
 * Moves search settings between the editor's controls and two condition objects, one for latest
 * cutting-condition history and one for latest welding-condition history, each reached through an
 * explicit implementation of IHistoryDataSearchConditionEditor. On the cutting side, CtlToConfig
 * writes control state into the shared LatestCuttingCondition.Config, and GetData then reads that
 * same object to query the service page by page. So control edits only affect results after
 * CtlToConfig has run. Reset and Validate also act on that config. On the welding side,
 * ConfigToCtl pushes a per-instance LatestWeldingConditionSearchCondition back into the controls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Ralvero.Common.Data;
using Ralvero.VALVARIO.KMV.Controls;
using Ralvero.VALVARIO.KMV.DataSources;
using GalleVio;
using GalleVio.AzureDb;
using GalleVio.AzureDb.SearchConditions;
using GalleVio.SqlServerModel;

namespace Ralvero.VALVARIO.KMV.Forms;

#region latestConditions

/// <summary>
/// 切削条件検索条件 エディター
/// </summary>
public partial class HistoryDataSearchConditionEditor : IHistoryDataSearchConditionEditor<LatestCuttingConditionSearchCondition>
{
    /// <summary>
    /// Most filters are written as a pair: an enabled flag from a checkbox, and a selection list
    /// that is set to null when the flag is off. The exceptions are the machine list, the
    /// tool-number list, the raw material list and the diameter bounds, which are stored whatever
    /// their checkbox says.
    /// </summary>
    void IHistoryDataSearchConditionEditor<LatestCuttingConditionSearchCondition>.CtlToConfig()
    {
        var condition = LatestCuttingCondition.Config;
        (condition.FromDate, condition.ToDate) = dateRangeCtrl.GetValue();
        condition.SortColumn = sortColumnCtrl.PropertyName;
        condition.Acending = sortColumnCtrl.Ascending;

        condition.McIdFilterEnabled = pnlMcSearch.TitleChecked;
        condition.SelectedMcIdList = GetSelectedMcIds();

        //工具名
        condition.ToolNameFilterEnabled = toolSelectCtrl.TitleChecked;
        condition.SelectedToolNameList = condition.ToolNameFilterEnabled ? toolSelectCtrl.GetItems() : null;

        //工具番号
        condition.ToolNoFilterEnabled = toolNoSelectCtrl.TitleChecked;
        // Tool numbers are always stored, each item converted with ToInt, even when the
        // tool-number filter is unchecked.
        condition.SelectedToolNoList = toolNoSelectCtrl.GetItems().Select(x => x.ToInt()).ToList();

        //工具区分
        condition.ToolTypeFileterEnabled = toolTypeSelectCtrl.TitleChecked;
        // The pattern matches from the first "(" to the end and is replaced with an empty string.
        // An item such as "EndMill(Square)" is therefore stored as "EndMill".
        condition.SelectedToolTypeList = condition.ToolTypeFileterEnabled ? toolTypeSelectCtrl.GetItems().Select(x => x.ReplaceByRegex(@"\(.*", "")).ToList() : null;

        //潤滑有無。チェックが入っている方を全て検索条件にする。
        condition.LubricationPresenceFilterEnabled = checkLubricationSelect.Checked;
        // Selections are read as bool values, so the list can hold true, false or both.
        condition.SelectedLubricationPresenceList = condition.LubricationPresenceFilterEnabled ? lubricationChecks.SelectedItems<bool>() : null;

        //被削材種
        condition.MaterialFilterEnabled = checkMaterialSelect.Checked;
        // Material codes are kept only when the material filter is on. The raw list below holds
        // the same codes as strings regardless of the checkbox.
        condition.SelectedMaterialList = condition.MaterialFilterEnabled ? SelectedMaterials.Select(x => x.MaterialCode).ToList() : null;
        condition.SelectedMaterialRawList = SelectedMaterials.Select(x => x.MaterialCode.ToString()).ToList();

        //熱処理
        condition.HeatTreatmentSymbolFilterEnabled = checkHeatTreatmentSelect.Checked;
        condition.SelectedHeatTreatmentSymbolList = condition.HeatTreatmentSymbolFilterEnabled ? heatTreatmentChecks.SelectedItems<string>() : null;

        // Diameter bounds come from the range control's Min and Max through ToDbl, even when the
        // diameter filter is disabled.
        condition.ToolDiameterFilterEnabled = DiaRangeCtrl.TitleChecked;
        condition.ToolDiameterFrom = DiaRangeCtrl.Min.ToDbl();
        condition.ToolDiameterTo = DiaRangeCtrl.Max.ToDbl();

        // 工具ID
        condition.ToolIdFilterEnabled = chkToolId.Checked;
        condition.SelectedToolIdList = condition.ToolIdFilterEnabled ? SelectedToolIds.ToList() : null;

        condition.CuttingRoughnessFilterEnabled = chkCuttingRoughness.Checked;
        condition.SelectedCuttingRoughnessList = condition.CuttingRoughnessFilterEnabled ? cuttingRoughnessChecks.SelectedItems<int>() : null;

        condition.WorkPartsNameFilterEnabled = chkWorkPartsName.Checked;
        condition.SelectedWorkPartsNameList = condition.WorkPartsNameFilterEnabled ? SelectedWorkPartsNames.ToList() : null;

        //ワークNo
        condition.WorkPartsNoFilterEnabled = workPartsNoSelectCtrl.TitleChecked;
        condition.SelectedWorkPartsNoList = condition.WorkPartsNoFilterEnabled ? workPartsNoSelectCtrl.GetItems() : null;
    }

    (System.Collections.IList, int, string) IHistoryDataSearchConditionEditor<LatestCuttingConditionSearchCondition>.GetData(int offset, int limit, bool forGrid)
    {
        // The service receives a new CuttingConditionSearchCondition filled by CopyFrom, not the
        // shared config object itself.
        var condition = new CuttingConditionSearchCondition();
        condition.CopyFrom(LatestCuttingCondition.Config);
        // Argument order differs from this method's parameters: limit is passed before offset.
        var result = Program.Service.SearchDwhLatestCuttingCondition3(condition, limit, offset);
        // Each result row is converted with CommonColumns.ToColumns, and the list is returned with
        // the total count and the service message.
        return (result.ResultList.Select(s => CommonColumns.ToColumns(s)).ToList(), result.Count, result.Message);
    }

    /// <summary>
    /// Only sets controls visible; nothing here hides a control, so the cutting editor relies on
    /// this list to show its panels.
    /// </summary>
    void IHistoryDataSearchConditionEditor<LatestCuttingConditionSearchCondition>.SetConditionVisibility()
    {
        this.toolSelectCtrl.Visible = true;
        this.toolNoSelectCtrl.Visible = true;
        this.pnlLubrication.Visible = true;
        this.pnlMaterial.Visible = true;
        this.pnlHeatTreatment.Visible = true;
        this.DiaRangeCtrl.Visible = true;
        this.pnlCuttingRoughness.Visible = true;
        this.pnlToolId.Visible = true;
        this.ctrlG9697.Visible = true;
        this.ctrlG9495.Visible = true;
        this.sCtrlModalF.Visible = true;
        this.sCtrlModalS.Visible = true;
        this.sCtrlSMPerMin.Visible = true;
        this.sCtrlSRpm.Visible = true;
        this.sCtrlFMmMin.Visible = true;
        this.sCtrlFMmRev.Visible = true;
        this.selectToolMakerCtrl.Visible = true;
        this.selectToolMajorTypeCtrl.Visible = true;
        this.selectToolMinorTypeCtrl.Visible = true;
        this.selectToolMaterialCtrl.Visible = true;
        this.selectHeadTypeCtrl.Visible = true;
        this.EqTypeCtrl.Visible = true;
        this.McTypeCtrl.Visible = true;
        this.pnlWorkPartsName.Visible = true;
        this.chkModalGCodeSelect.Visible = true;
    }

    /// <summary>
    /// Defaults are today for both dates, sorting by ProcessBeginDate ascending, every filter
    /// disabled with its list nulled, and a diameter range of 0 to 100. The casts to
    /// CuttingConditionSearchCondition throw InvalidCastException if Config is not of that type at
    /// run time.
    /// </summary>
    void IHistoryDataSearchConditionEditor<LatestCuttingConditionSearchCondition>.Reset()
    {
        var condition = LatestCuttingCondition.Config;
        ((CuttingConditionSearchCondition)condition).FromDate = DateTime.Today;
        ((CuttingConditionSearchCondition)condition).ToDate = DateTime.Today;
        ((CuttingConditionSearchCondition)condition).SortColumn = "ProcessBeginDate";
        ((CuttingConditionSearchCondition)condition).Acending = true;
        ((CuttingConditionSearchCondition)condition).McIdFilterEnabled = false;
        ((CuttingConditionSearchCondition)condition).SelectedMcIdList = null;
        ((CuttingConditionSearchCondition)condition).ToolNameFilterEnabled = false;
        ((CuttingConditionSearchCondition)condition).SelectedToolNameList = null;
        ((CuttingConditionSearchCondition)condition).ToolTypeFileterEnabled = false;
        ((CuttingConditionSearchCondition)condition).SelectedToolTypeList = null;
        ((CuttingConditionSearchCondition)condition).ToolNoFilterEnabled = false;
        ((CuttingConditionSearchCondition)condition).SelectedToolNoList = null;
        ((CuttingConditionSearchCondition)condition).LubricationPresenceFilterEnabled = false;
        ((CuttingConditionSearchCondition)condition).SelectedLubricationPresenceList = null;
        ((CuttingConditionSearchCondition)condition).MaterialFilterEnabled = false;
        ((CuttingConditionSearchCondition)condition).SelectedMaterialList = null;
        ((CuttingConditionSearchCondition)condition).SelectedMaterialRawList = null;
        ((CuttingConditionSearchCondition)condition).HeatTreatmentSymbolFilterEnabled = false;
        ((CuttingConditionSearchCondition)condition).SelectedHeatTreatmentSymbolList = null;
        ((CuttingConditionSearchCondition)condition).ToolDiameterFilterEnabled = false;
        ((CuttingConditionSearchCondition)condition).ToolDiameterFrom = 0;
        ((CuttingConditionSearchCondition)condition).ToolDiameterTo = 100;
        ((CuttingConditionSearchCondition)condition).ToolIdFilterEnabled = false;
        ((CuttingConditionSearchCondition)condition).SelectedToolIdList = null;
        // These four fields are assigned without the cast used on the other lines.
        condition.CuttingRoughnessFilterEnabled = false;
        condition.SelectedCuttingRoughnessList = null;
        condition.WorkPartsNameFilterEnabled = false;
        condition.SelectedWorkPartsNameList = null;
        ((CuttingConditionSearchCondition)condition).WorkPartsNoFilterEnabled = false;
        ((CuttingConditionSearchCondition)condition).SelectedWorkPartsNoList = null;
    }

    /// <summary>
    /// Validation is delegated entirely to the config object.
    /// </summary>
    void IHistoryDataSearchConditionEditor<LatestCuttingConditionSearchCondition>.Validate()
    {
        LatestCuttingCondition.Config.Validate();
    }
}
#endregion
#region LatestWeldingConditions
/// <summary>
/// 溶接条件検索条件 エディター
/// </summary>
public partial class HistoryDataSearchConditionEditor : IHistoryDataSearchConditionEditor<LatestWeldingConditionSearchCondition>
{
    /// <summary>
    /// 溶着係数
    /// </summary>
    public WeldingCoefficient WeldingCoefficient { get; private set; }

    /// <summary>
    /// Returns this typed as the welding interface, so explicitly implemented members such as
    /// Config can be called from inside the class.
    /// </summary>
    private IHistoryDataSearchConditionEditor<LatestWeldingConditionSearchCondition> LatestWelding => this;
    /// <summary>
    /// Created once per editor instance and kept for its lifetime; ConfigToCtl reads from it.
    /// </summary>
    LatestWeldingConditionSearchCondition IHistoryDataSearchConditionEditor<LatestWeldingConditionSearchCondition>.Config { get; } = new LatestWeldingConditionSearchCondition();
    MessageType IHistoryDataSearchConditionEditor<LatestWeldingConditionSearchCondition>.Type => MessageType.LatestWeldingCondition;

    /// <summary>
    /// Works in the opposite direction to CtlToConfig: stored welding settings are pushed into the
    /// controls. Selections kept as string lists are replaced with a fresh list, or an empty one
    /// when the stored list is null. Checkbox-list selections are passed straight to SelectItems.
    /// </summary>
    void IHistoryDataSearchConditionEditor<LatestWeldingConditionSearchCondition>.ConfigToCtl()
    {
        var condition = LatestWelding.Config;

        dateRangeCtrl.SetValue(condition.FromDate, condition.ToDate);
        // The sort column and direction are resolved against WeldingConditionColumns.
        this.SetSortColumn<WeldingConditionColumns>(condition.SortColumn, condition.Acending);

        pnlMcSearch.TitleChecked = condition.McIdFilterEnabled;
        // Receives the whole condition rather than just the machine list.
        RefreshSelectedMcInfos(condition);

        //溶接電源
        chkWeldingPowerSupply.Checked = condition.WeldingPowerSupplyEnabled;
        // ToList gives the selection its own list, and a null stored value becomes an empty list
        // instead of null.
        SelectedWeldingPowerSupplys = condition.WeldingPowerSupplys?.ToList() ?? new List<string>();

        //ワイヤ名
        chkWireName.Checked = condition.WireNameEnabled;
        SelectedWireNames = condition.WireNames?.ToList() ?? new List<string>();

        //ワイヤ径
        chkWireDiameter.Checked = condition.WireDiameterEnabled;
        wireDiameteres.SelectItems(condition.WireDiameteres);

        //ワイヤタイプ
        chkWireType.Checked = condition.WireTypeEnabled;
        wireTypes.SelectItems(condition.WireTypeNames);

        //ガス名
        chkGas.Checked = condition.GasEnabled;
        gases.SelectItems(condition.GasNames);

        //突き出し長
        chkProtrudingLength.Checked = condition.ProtrudingLengthEnabled;
        protrudingLengths.SelectItems(condition.ProtrudingLengths);

        //トーチ名称
        chkTorchName.Checked = condition.TorchNameEnabled;
        SelectedTorchNames = condition.TorchNames?.ToList() ?? new List<string>();

        //ラベル
        chkLabel.Checked = condition.LabelEnabled;
        SelectedLabels = condition.Labels?.ToList() ?? new List<string>();

        //継手ラベル
        chkJointLabel.Checked = condition.JointLabelEnabled;
        SelectedJointLabels = condition.JointLabels?.ToList() ?? new List<string>();

        //溶接電流
        weldCurrentRangeCtrl.TitleChecked = condition.WeldCurrentEnabled;
        // Welding current is bounded by the editor's IntRange, while wire feed rate below uses
        // DoubleRange.
        weldCurrentRangeCtrl.SetValue(condition.WeldCurrentMin, condition.WeldCurrentMax, IntRange);

        //ワイヤ送給速度
        wireFeedRateRangeCtrl.TitleChecked = condition.WireFeedRateEnabled;
        wireFeedRateRangeCtrl.SetValue(condition.WireFeedRateMin, condition.WireFeedRateMax, DoubleRange);

        //ロボット反転基準点Ｂ
        robotBaseBRangeCtrl.TitleChecked = condition.RobotBaseBEnabled;
        // This range control and the two after it take their limit from a range value stored in
        // the condition itself, not from an editor-wide range.
        robotBaseBRangeCtrl.SetValue(condition.InvertedRobotBaseBMin, condition.InvertedRobotBaseBMax, condition.InvertedRobotBaseBRange);

        //溶着重量
        weldingWeightRangeCtrl.TitleChecked = condition.WeldingWeightEnabled;
        weldingWeightRangeCtrl.SetValue(condition.WeldingWeightMin, condition.WeldingWeightMax, condition.WeldingWeightRange);

        //脚長
        legLengthRangeCtrl.TitleChecked = condition.LegLengthEnabled;
        legLengthRangeCtrl.SetValue(condition.LegLengthMin, condition.LegLengthMax, condition.LegLengthRange);
    }
}
#endregion
