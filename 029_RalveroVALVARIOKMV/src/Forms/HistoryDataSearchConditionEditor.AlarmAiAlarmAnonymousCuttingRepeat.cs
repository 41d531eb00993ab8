/*
 * Implements three of the editor's search-condition views as explicit interface members: AI
 * alarms, alarms and anonymous cutting conditions. For each view, ConfigToCtl loads the stored
 * condition into the shared filter controls and CtlToConfig writes the controls back into it.
 * GetData sends the condition to Program.Service with a page size and offset, and returns
 * converted rows, the total count and a message. SetConditionVisibility reveals the panels a view
 * needs, and Reset clears its condition. Fetching alarm data also rebuilds AggregateForAlarm. The
 * anonymous cutting view takes its visibility and reset from the latest-cutting-condition view.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Ralvero.Common.Data;
using Ralvero.Common.Linq;
using Ralvero.Common.UI;
using Ralvero.Common.Windows;
using Ralvero.Common.Windows.Forms;
using Ralvero.VALVARIO.KMLib;
using Ralvero.VALVARIO.KMLib.Ai;
using Ralvero.VALVARIO.KMV.Controls.ConfigSection;
using Ralvero.VALVARIO.KMV.DataSources;
using Ralvero.VALVARIO.KMV.Drawing;
using Ralvero.VALVARIO.KMV.Exports;
using Ralvero.VALVARIO.KMV.Localization;
using Ralvero.VALVARIO.KMV.Reports;
using KomMicsClient;
using GalleVio.Ai;
using GalleVio.AzureDb;
using GalleVio.AzureDb.Dtos;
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
        (IList, int, string) IHistoryDataSearchConditionEditor<AiAlarmSearchCondition>.GetData(int offset, int limit, bool forGrid)
        {
            // The service takes limit before offset, the reverse of this method's parameters. Each
            // result row is converted with ToColumns, and the total count and message are passed
            // back as the service returned them.
            var data = Program.Service.SearchDwhAiAlarm(AiAlarm.Config, limit, offset);
            return (data.ResultList.Select(s => s.ToColumns()).ToList(), data.Count, data.Message);
        }

        // Panels are only switched on here. Any panel a previous view made visible stays as it is.
        void IHistoryDataSearchConditionEditor<AiAlarmSearchCondition>.SetConditionVisibility()
        {
            pnlWorkId.Visible = true;
            this.workPartsNoSelectCtrl.Visible = true;
            pnlWorkPartsName.Visible = true;
            this.processNameSelectCtrl.Visible = true;
            this.toolNoSelectCtrl.Visible = true;
            pnlMainProgram.Visible = true;
            this.pnlLearningResultNameSelect.Visible = true;
            this.aiAlarmResultPanel.Visible = true;
        }

        // Only the condition object is cleared. The controls show the cleared values only after
        // the next ConfigToCtl.
        void IHistoryDataSearchConditionEditor<AiAlarmSearchCondition>.Reset()
        {
            AiAlarm.Config.Clear();
        }

        void IHistoryDataSearchConditionEditor<AiAlarmSearchCondition>.Validate()
        {
        }

        private void btnLearningResultNameSelect_Click(object sender, EventArgs e)
        {
            // The selection dialog is seeded with the first selected machine and the first
            // learning result name. Each is null when its list is null or empty.
            var config = AiAlarm.Config;
            var mcId = config.SelectedMcIdList?.FirstOrDefault();
            var learningResultName = config.SelectedLearningResultNameList?.FirstOrDefault();
            var learninigResultInfo = LearningResultInfoMixIn.Select(this.ParentForm, mcId, learningResultName, null, true);
            // A null result means nothing was chosen, so the condition is left unchanged and no
            // change event is raised.
            if (learninigResultInfo == null) { return; }
            // Both lists are replaced by single-item lists taken from the chosen result. This
            // keeps the machine and the learning result consistent with each other, whatever was
            // selected before.
            config.SelectedLearningResultNameList = new[] { learninigResultInfo.DisplayName }.ToList();
            config.SelectedMcIdList = new[] { learninigResultInfo.Mc.McId }.ToList();
            RefreshSelectedMcInfos(config);
            // The machine display is refreshed before the change notification is raised, so
            // listeners see the new selection.
            OnCtlChange(true);
        }
    }
    partial class HistoryDataSearchConditionEditor
    {
        /// <summary>
        /// 集約データ一覧テーブルの導出元を示す<br />
        /// </summary>
        public List<Aggregate> AggregateForAlarm { get; private set; }

        /// <summary>
        /// Returns this control typed as the alarm interface, so its explicitly implemented members
        /// can be called through a plain property.
        /// </summary>
        private IHistoryDataSearchConditionEditor<AlarmSearchCondition> Alarm { get => this; }

        AlarmSearchCondition IHistoryDataSearchConditionEditor<AlarmSearchCondition>.Config { get; }

        /// <summary>
        /// Identifies this view as the alarm message type.
        /// </summary>
        MessageType IHistoryDataSearchConditionEditor<AlarmSearchCondition>.Type => MessageType.ALM;

        void IHistoryDataSearchConditionEditor<AlarmSearchCondition>.ConfigToCtl()
        {
            var config = Alarm.Config;

            dateRangeCtrl.SetValue(config.FromDate, config.ToDate);
            SetSortColumn<AlarmColumns>(config.SortColumn, config.Acending);
            pnlMcSearch.TitleChecked = config.McIdFilterEnabled;
            RefreshSelectedMcInfos(config);
            this.chkAlarmNo.Checked = config.AlarmNoFilterEnabled;
            // The stored list is copied rather than shared, so editing the selection does not
            // change the condition until CtlToConfig runs. A null or empty list becomes a new
            // empty list.
            if (!config.SelectedAlarmNoList.IsNullOrEmpty()) { SelectedAlarmNos = config.SelectedAlarmNoList.ToList(); }
            else { SelectedAlarmNos = new List<string>(); }
            this.chkAlarmContent.Checked = config.AlarmContentFilterEnabled;
            if (!config.SelectedAlarmContentList.IsNullOrEmpty()) { SelectedAlarmContents = config.SelectedAlarmContentList.ToList(); }
            else { SelectedAlarmContents = new List<string>(); }
            this.chkAlmAbnormality.TitleChecked = config.AbnormalityFilterEnabled;
            // The abnormality selection is applied from the stored list of booleans.
            this.chkAlmAbnormality.SelectItems(config.SelectedAbnormalityList);
        }

        void IHistoryDataSearchConditionEditor<AlarmSearchCondition>.CtlToConfig()
        {
            var config = Alarm.Config;

            (config.FromDate, config.ToDate) = dateRangeCtrl.GetValue();
            config.SortColumn = sortColumnCtrl.PropertyName;
            config.Acending = sortColumnCtrl.Ascending;
            config.McIdFilterEnabled = pnlMcSearch.TitleChecked;
            // Machine IDs are stored whether or not the machine filter is enabled.
            config.SelectedMcIdList = GetSelectedMcIds();
            config.AlarmNoFilterEnabled = chkAlarmNo.Checked;
            // When a filter is switched off, its list is stored as null rather than kept.
            config.SelectedAlarmNoList = config.AlarmNoFilterEnabled ? SelectedAlarmNos.ToList() : null;
            config.AlarmContentFilterEnabled = chkAlarmContent.Checked;
            config.SelectedAlarmContentList = config.AlarmContentFilterEnabled ? SelectedAlarmContents.ToList() : null;
            config.AbnormalityFilterEnabled = chkAlmAbnormality.TitleChecked;
            // Unlike the other filters, the abnormality list becomes an empty list, not null, when
            // its filter is off.
            config.SelectedAbnormalityList = config.AbnormalityFilterEnabled ? chkAlmAbnormality.GetSelectedItems<bool>() : new List<bool>();
        }

        (IList, int, string) IHistoryDataSearchConditionEditor<AlarmSearchCondition>.GetData(int offset, int limit, bool forGrid)
        {
            var data = Program.Service.SearchDwhAlarm(Alarm.Config, limit, offset);

            // The aggregate list is rebuilt on every page request, after the alarm search has run.
            RefreshAggregateForAlarm();

            return (data.ResultList.Select(s => s.ToColumns()).ToList(), data.Count, data.Message);
        }

        /// <summary>
        /// AggregateForAlarm を更新する
        /// </summary>
        private void RefreshAggregateForAlarm()
        {
            // Aggregates are loaded only when exactly one machine is selected and the user has
            // full access to it. In every other case the list is replaced by an empty one, so
            // after this method it is never null.
            if (Alarm.Config.IsSingleMc()
            && IsFullAccessMcId(Alarm.Config.SelectedMcIdList.FirstOrDefault()))
            {
                var aggregateConfig = new AggregateSearchCondition();
                // A fresh condition is cleared before use. Only the date range and the machine
                // filter are then copied from the alarm condition.
                aggregateConfig.Clear();
                aggregateConfig.FromDate = Alarm.Config.FromDate;
                aggregateConfig.ToDate = Alarm.Config.ToDate;
                aggregateConfig.McIdFilterEnabled = true;
                aggregateConfig.SelectedMcIdList.CopyFrom(Alarm.Config.SelectedMcIdList);
                aggregateConfig.Validate();

                // Requesting int.MaxValue rows from offset 0 fetches every aggregate in the range
                // as a single page.
                AggregateForAlarm = Program.Service.SearchDwhAggregate(aggregateConfig, int.MaxValue, 0).ResultList;
                // Entries are made distinct by AggregateFrom, so each source appears once. For
                // example, two aggregates sharing one AggregateFrom value collapse into a single
                // entry.
                AggregateForAlarm = AggregateForAlarm.Distinct((x, y) => x.AggregateFrom == y.AggregateFrom).ToList();
            }
            else
            {
                AggregateForAlarm = new List<Aggregate>();
            }
        }

        void IHistoryDataSearchConditionEditor<AlarmSearchCondition>.SetConditionVisibility()
        {
            // Adds the alarm number, alarm content and abnormality filters to the visible panels.
            pnlAlarmNo.Visible = true;
            pnlAlarmContent.Visible = true;
            this.chkAlmAbnormality.Visible = true;
        }

        void IHistoryDataSearchConditionEditor<AlarmSearchCondition>.Reset()
        {
            Alarm.Config.Clear();
        }

        void IHistoryDataSearchConditionEditor<AlarmSearchCondition>.Validate()
        {
        }
    }
    partial class HistoryDataSearchConditionEditor
    {
        /// <summary>
        /// Returns this control typed as the anonymous cutting condition interface, so its
        /// explicitly implemented members can be reached.
        /// </summary>
        private IHistoryDataSearchConditionEditor<AnonymousCuttingConditionSearchCondition> AnonymousCuttingCondition => this;

        AnonymousCuttingConditionSearchCondition IHistoryDataSearchConditionEditor<AnonymousCuttingConditionSearchCondition>.Config { get; }

        /// <summary>
        /// Identifies this view as the CNA message type.
        /// </summary>
        MessageType IHistoryDataSearchConditionEditor<AnonymousCuttingConditionSearchCondition>.Type => MessageType.CNA;

        void IHistoryDataSearchConditionEditor<AnonymousCuttingConditionSearchCondition>.ConfigToCtl()
        {
            var config = this.AnonymousCuttingCondition.Config;

            dateRangeCtrl.SetValue(config.FromDate, config.ToDate);
            SetSortColumn<CuttingCondition2Columns>(config.SortColumn, config.Acending);
            this.pnlMcSearch.TitleChecked = config.McIdFilterEnabled;
            RefreshSelectedMcInfos(config);

            this.toolSelectCtrl.TitleChecked = config.ToolNameFilterEnabled;
            this.toolSelectCtrl.SetItems(config.SelectedToolNameList);
            this.toolNoSelectCtrl.TitleChecked = config.ToolNoFilterEnabled;
            // Tool numbers are stored as numbers but the control holds text, so each is converted
            // with ToString. A null list is passed through as null.
            this.toolNoSelectCtrl.SetItems(config.SelectedToolNoList?.Select(x => x.ToString()));
            this.toolTypeSelectCtrl.TitleChecked = config.ToolTypeFileterEnabled;
            SetToolTypes(config.SelectedToolTypeList);
            this.checkLubricationSelect.Checked = config.LubricationPresenceFilterEnabled;
            this.lubricationChecks.SelectItems(config.SelectedLubricationPresenceList);

            this.checkMaterialSelect.Checked = config.MaterialFilterEnabled;
            var materials = Program.DbManager.GetWorkMaterialList(false);
            if (!config.SelectedMaterialRawList.IsNullOrEmpty())
            {
                // Only saved material codes that still exist in the current material list are
                // kept, each mapped to its WorkMaterial. For example, saved codes A and Z with
                // only A in the database give a single entry for A.
                SelectedMaterials = config.SelectedMaterialRawList.Where(x => materials.Any(y => y.MaterialCode.Equals(x))).Select(x => materials.FirstOrDefault(y => y.MaterialCode.Equals(x))).ToList();
            }
            else
            {
                SelectedMaterials = new List<WorkMaterial>();
            }
            this.checkHeatTreatmentSelect.Checked = config.HeatTreatmentSymbolFilterEnabled;
            this.heatTreatmentChecks.SelectItems(config.SelectedHeatTreatmentSymbolList);
            this.DiaRangeCtrl.TitleChecked = config.ToolDiameterFilterEnabled;
            this.DiaRangeCtrl.SetValue(config.ToolDiameterFrom, config.ToolDiameterTo, this.DoubleRange);
            this.chkToolId.Checked = config.ToolIdFilterEnabled;
            // A null stored list becomes an empty list, so the selection is never null.
            SelectedToolIds = config.SelectedToolIdList?.ToList() ?? new List<string>();
            this.chkCuttingRoughness.Checked = config.CuttingRoughnessFilterEnabled;
            this.cuttingRoughnessChecks.SelectItems(config.SelectedCuttingRoughnessList);
        }

        void IHistoryDataSearchConditionEditor<AnonymousCuttingConditionSearchCondition>.CtlToConfig()
        {
            var config = (CuttingConditionSearchCondition)this.AnonymousCuttingCondition.Config;

            config.SortColumn = sortColumnCtrl.PropertyName;
            config.Acending = sortColumnCtrl.Ascending;
            config.ToolNameFilterEnabled = this.toolSelectCtrl.TitleChecked;
            config.SelectedToolNameList = config.ToolNameFilterEnabled ? this.toolSelectCtrl.GetItems() : null;

            config.ToolNoFilterEnabled = this.toolNoSelectCtrl.TitleChecked;
            // The tool number list is written even when its filter is off, with each item
            // converted by ToInt.
            config.SelectedToolNoList = this.toolNoSelectCtrl.GetItems().Select(x => x.ToInt()).ToList();

            config.ToolTypeFileterEnabled = this.toolTypeSelectCtrl.TitleChecked;
            // Removes everything from the first opening parenthesis onward. For example,
            // "Drill(DR)" becomes "Drill" before it is stored.
            config.SelectedToolTypeList = config.ToolTypeFileterEnabled ? this.toolTypeSelectCtrl.GetItems().Select(x => x.ReplaceByRegex("\\(.*", "")).ToList() : null;

            config.LubricationPresenceFilterEnabled = this.checkLubricationSelect.Checked;
            config.SelectedLubricationPresenceList = config.LubricationPresenceFilterEnabled ? this.lubricationChecks.SelectedItems<bool>() : null;
            config.MaterialFilterEnabled = this.checkMaterialSelect.Checked;
            // The material code list used for filtering is set only when the material filter is
            // enabled.
            config.SelectedMaterialList = config.MaterialFilterEnabled ? this.SelectedMaterials.Select(x => x.MaterialCode).ToList() : null;
            // The raw codes are always kept as strings, so ConfigToCtl can restore the material
            // selection even when the filter is off.
            config.SelectedMaterialRawList = this.SelectedMaterials.Select(x => x.MaterialCode.ToString()).ToList();
            config.HeatTreatmentSymbolFilterEnabled = this.checkHeatTreatmentSelect.Checked;
            config.SelectedHeatTreatmentSymbolList = config.HeatTreatmentSymbolFilterEnabled ? this.heatTreatmentChecks.SelectedItems<string>() : null;
            config.ToolDiameterFilterEnabled = this.DiaRangeCtrl.TitleChecked;
            // The diameter bounds are stored whether or not the diameter filter is enabled.
            config.ToolDiameterFrom = this.DiaRangeCtrl.Min.ToDbl();
            config.ToolDiameterTo = this.DiaRangeCtrl.Max.ToDbl();
            config.ToolIdFilterEnabled = chkToolId.Checked;
            config.SelectedToolIdList = config.ToolIdFilterEnabled ? SelectedToolIds.ToList() : null;
            config.CuttingRoughnessFilterEnabled = chkCuttingRoughness.Checked;
            config.SelectedCuttingRoughnessList = config.CuttingRoughnessFilterEnabled ? this.cuttingRoughnessChecks.SelectedItems<int>() : null;
        }

        (IList, int, string) IHistoryDataSearchConditionEditor<AnonymousCuttingConditionSearchCondition>.GetData(int offset, int limit, bool forGrid)
        {
            // The search runs on a fresh copy of the condition, not on the instance the editor
            // holds. Results are converted with ToAnonymousCol.
            AnonymousCuttingConditionSearchCondition con = new AnonymousCuttingConditionSearchCondition();
            con.CopyFrom(this.AnonymousCuttingCondition.Config);

            var data = Program.Service.SearchDwhAnonymousCuttingCondition(con, limit, offset);
            return (data.ResultList.Select(s => s.ToAnonymousCol()).ToList(), data.Count, data.Message);
        }

        void IHistoryDataSearchConditionEditor<AnonymousCuttingConditionSearchCondition>.SetConditionVisibility()
        {
            // Starts from the latest-cutting-condition layout, then hides the machine search and
            // part name panels. These must be hidden after the delegated call, or that call could
            // show them again.
            this.LatestCuttingCondition.SetConditionVisibility();
            this.pnlMcSearch.Visible = false;
            this.pnlWorkPartsName.Visible = false;
        }

        void IHistoryDataSearchConditionEditor<AnonymousCuttingConditionSearchCondition>.Reset()
        {
            // Resetting is delegated to the latest-cutting-condition view, in the same way as
            // visibility.
            this.LatestCuttingCondition.Reset();
        }
    }
}
