using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Ralvero.Common.Data;
using Ralvero.Common.UI;
using Ralvero.VALVARIO.KMLib.Controls;
using Ralvero.VALVARIO.KMV.Controls;
using Ralvero.VALVARIO.KMV.DataSources;
using GalleVio;
using GalleVio.Ai;
using GalleVio.AzureDb;
using GalleVio.AzureDb.SearchConditions;
using Ralvero.VALVARIO.MideRa.Ai;
using GalleVio.SqlServerModel;

namespace Ralvero.VALVARIO.KMV.Forms
{
    public partial class HistoryDataSearchConditionEditor:
        ConfigCtlBase,
        IHistoryDataSearchConditionEditor<AnonymousCuttingConditionSearchCondition>,
        IHistoryDataSearchConditionEditor<AlarmSearchCondition>,
        IHistoryDataSearchConditionEditor<ConsumableChangeSearchCondition>,
        IHistoryDataSearchConditionEditor<CraneInspectionSearchCondition>,
        IHistoryDataSearchConditionEditor<CuttingChipsChangeSearchCondition>,
        IHistoryDataSearchConditionEditor<CuttingConditionSearchCondition>,
        IHistoryDataSearchConditionEditor<HobSearchCondition>,
        IHistoryDataSearchConditionEditor<McIndicatorDataSearchCondition>,
        IHistoryDataSearchConditionEditor<LatestCuttingConditionSearchCondition>,
        IHistoryDataSearchConditionEditor<LatestWeldingConditionSearchCondition>,
        IHistoryDataSearchConditionEditor<AggregateSearchCondition>,
        IHistoryDataSearchConditionEditor<McPowerOnOffSearchCondition>,
        IHistoryDataSearchConditionEditor<MeasStartEndSearchCondition>,
        IHistoryDataSearchConditionEditor<ProcessEndSearchCondition>,
        IHistoryDataSearchConditionEditor<ProcessPauseSearchCondition>,
        IHistoryDataSearchConditionEditor<ProcessRecordSearchCondition>,
        IHistoryDataSearchConditionEditor<ProcessStartSearchCondition>,
        IHistoryDataSearchConditionEditor<ProcessStopSearchCondition>,
        IHistoryDataSearchConditionEditor<ProductionVolumeSearchCondition>,
        IHistoryDataSearchConditionEditor<ImageJudgeSearchCondition>,
        IHistoryDataSearchConditionEditor<AiAlarmSearchCondition>,
        IHistoryDataSearchConditionEditor<PhotoSearchCondition>,
        IHistoryDataSearchConditionEditor<ToolingListSearchCondition>,
        IHistoryDataSearchConditionEditor<WeldingConditionSearchCondition>
    {
        // A repeat of .12's, which writes the AI alarm result controls its ConfigToCtl reads: left out.
#if false
        void IHistoryDataSearchConditionEditor<AiAlarmSearchCondition>.CtlToConfig()
        {
            var cond = AiAlarm.Config;
            (cond.FromDate, cond.ToDate) = dateRangeCtrl.GetValue();
            cond.SortColumn = sortColumnCtrl.PropertyName;
            cond.Acending = sortColumnCtrl.Ascending;
            // This compares the flag stored by the last save with the panel's current state, so it
            // must run before LearningResultNameFilterEnabled is overwritten below. Choosing a
            // learning result also sets the machine list to that result's machine, so switching
            // the learning-result filter off turns the machine filter off too. It has to come
            // before pnlMcSearch.TitleChecked is read into McIdFilterEnabled.
            if(cond.LearningResultNameFilterEnabled && pnlLearningResultNameSelect.TitleChecked.Not())
            {
                pnlMcSearch.TitleChecked = false;
            }
            cond.LearningResultNameFilterEnabled = pnlLearningResultNameSelect.TitleChecked;
            // A disabled learning-result filter keeps no names.
            if(cond.LearningResultNameFilterEnabled.Not())
            {
                cond.SelectedLearningResultNameList = null;
            }
            cond.McIdFilterEnabled = pnlMcSearch.TitleChecked;
            cond.SelectedMcIdList = GetSelectedMcIds();
            cond.WorkIdFilterEnabled = chkWorkId.Checked;
            cond.SelectedWorkIdList = cond.WorkIdFilterEnabled
                ? SelectedWorkIds.ToList()
                : null;
            cond.WorkPartsNoFilterEnabled = workPartsNoSelectCtrl.TitleChecked;
            cond.SelectedWorkPartsNoList = cond.WorkPartsNoFilterEnabled
                ? workPartsNoSelectCtrl.GetItems()
                : null;
            cond.WorkPartsNameFilterEnabled = chkWorkPartsName.Checked;
            cond.SelectedWorkPartsNameList = cond.WorkPartsNameFilterEnabled
                ? SelectedWorkPartsNames.ToList()
                : null;
            cond.ProcessNameFilterEnabled = processNameSelectCtrl.TitleChecked;
            cond.SelectedProcessNameList = cond.ProcessNameFilterEnabled
                ? processNameSelectCtrl.GetItems()
                : null;
            cond.ToolNoFilterEnabled = toolNoSelectCtrl.TitleChecked;
            cond.SelectedToolNoList = toolNoSelectCtrl.GetItems()
                .Select(x => x.ToInt())
                .ToList();
            cond.MainProgramFilterEnabled = chkMainProgram.Checked;
            cond.SelectedMainProgramList = cond.MainProgramFilterEnabled
                ? SelectedMainPrograms.ToList()
                : null;
            cond.ResultEnabled = judgePanel.TitleChecked;
            // This is filled whatever ResultEnabled is. True selects every result type; false
            // gives a one-item list holding only the enum's default value.
            cond.SelectedResultList = judgeBool.Value
                ? AiAlarmResultTypeMixIn.GetAll()
                : List.New(default(AiAlarmResultType));
        }
#endif

        (IList, int, string) IHistoryDataSearchConditionEditor<AiAlarmSearchCondition>.GetData(int offset, int limit, bool forGrid)
        {
            // The service takes limit before offset, the reverse of this method's parameters. For
            // example, the third page of 50 rows is passed as limit 50, offset 100.
            var ret = Program.Service.SearchDwhAiAlarm(AiAlarm.Config, limit, offset);
            return (
                ret.ResultList
                    .Select(s => s.ToColumns())
                    .ToList(),
                ret.Count,
                ret.Message);
        }

        void IHistoryDataSearchConditionEditor<AiAlarmSearchCondition>.SetConditionVisibility()
        {
            pnlWorkId.Visible = true;
            workPartsNoSelectCtrl.Visible = true;
            pnlWorkPartsName.Visible = true;
            processNameSelectCtrl.Visible = true;
            toolNoSelectCtrl.Visible = true;
            pnlMainProgram.Visible = true;
            pnlLearningResultNameSelect.Visible = true;
            judgePanel.Visible = true;
        }

        void IHistoryDataSearchConditionEditor<AiAlarmSearchCondition>.Reset()
        {
            AiAlarm.Config.Clear();
        }

        void IHistoryDataSearchConditionEditor<AiAlarmSearchCondition>.Validate()
        {
        }

        private void btnLearningResultNameSelect_Click(object sender, EventArgs e)
        {
            var cond = AiAlarm.Config;
            // Either list may be null or empty. FirstOrDefault then passes null as the initial
            // selection.
            var mcId = cond.SelectedMcIdList
                ?.FirstOrDefault();
            var name = cond.SelectedLearningResultNameList
                ?.FirstOrDefault();
            var info = LearningResultInfoMixIn.Select(ParentForm, mcId, name, null, true);
            // When no result is returned, the condition is left as it was.
            if (info is null)
            {
                return;
            }
            // A chosen learning result narrows both filters to exactly one name and that result's
            // own machine, replacing any earlier multi-machine selection.
            cond.SelectedLearningResultNameList = new string[]
            {
                info.DisplayName
            }.ToList();
            cond.SelectedMcIdList = new string[]
            {
                info.Mc.McId
            }.ToList();
            // The condition was changed directly rather than through the controls, so the machine
            // display is refreshed from it.
            this.RefreshSelectedMcInfos(cond);
            OnCtlChange(true);
        }
    }

    // Alarm
    public partial class HistoryDataSearchConditionEditor
    {
        // 取得したAlarmから求めるAggregate
        public List<Aggregate> AggregateForAlarm { get; private set; } = null;

        /// <summary>
        /// Explicitly implemented members are reachable only through the interface type, so this
        /// property exposes the editor as that interface.
        /// </summary>
        private IHistoryDataSearchConditionEditor<AlarmSearchCondition> Alarm => this;

        /// <summary>
        /// The alarm search keeps its own condition object, created with the editor and separate
        /// from the other search types' conditions.
        /// </summary>
        AlarmSearchCondition IHistoryDataSearchConditionEditor<AlarmSearchCondition>.Config { get; } = new AlarmSearchCondition();

        MessageType IHistoryDataSearchConditionEditor<AlarmSearchCondition>.Type => MessageType.Alarm;

        void IHistoryDataSearchConditionEditor<AlarmSearchCondition>.ConfigToCtl()
        {
            AlarmSearchCondition cond = Alarm.Config;
            this.dateRangeCtrl.SetValue(
                cond.FromDate,
                cond.ToDate);

            this.SetSortColumn<AlarmColumns>(
                cond.SortColumn,
                cond.Acending);

            this.pnlMcSearch.TitleChecked = cond.McIdFilterEnabled;
            RefreshSelectedMcInfos(cond);

            this.chkAlarmNo.Checked = cond.AlarmNoFilterEnabled;
            // A null or empty stored list becomes a new empty list, so the control never receives
            // null.
            if (cond.SelectedAlarmNoList.IsNullOrEmpty().Not())
            {
                this.SelectedAlarmNos = cond.SelectedAlarmNoList.ToList();
            }
            else
            {
                this.SelectedAlarmNos = new List<string>();
            }

            this.chkAlarmContent.Checked = cond.AlarmContentFilterEnabled;
            if (cond.SelectedAlarmContentList.IsNullOrEmpty().Not())
            {
                this.SelectedAlarmContents = cond.SelectedAlarmContentList.ToList();
            }
            else
            {
                this.SelectedAlarmContents = new List<string>();
            }

            this.chkAlmAbnormality.TitleChecked = cond.AbnormalityFilterEnabled;
            this.chkAlmAbnormality.SelectItems(cond.SelectedAbnormalityList);
        }

        void IHistoryDataSearchConditionEditor<AlarmSearchCondition>.CtlToConfig()
        {
            AlarmSearchCondition cond = Alarm.Config;

            (cond.FromDate, cond.ToDate) = this.dateRangeCtrl.GetValue();

            cond.SortColumn = this.sortColumnCtrl.PropertyName;
            cond.Acending = this.sortColumnCtrl.Ascending;


            cond.McIdFilterEnabled = pnlMcSearch.TitleChecked;
            cond.SelectedMcIdList = this.GetSelectedMcIds();


            cond.AlarmNoFilterEnabled = this.chkAlarmNo.Checked;
            // A disabled list filter stores null instead of the control's current items.
            cond.SelectedAlarmNoList = cond.AlarmNoFilterEnabled
                ? this.SelectedAlarmNos.ToList()
                : null;

            cond.AlarmContentFilterEnabled = this.chkAlarmContent.Checked;
            cond.SelectedAlarmContentList = cond.AlarmContentFilterEnabled
                ? this.SelectedAlarmContents.ToList()
                : null;

            cond.AbnormalityFilterEnabled = this.chkAlmAbnormality.TitleChecked;
            // Unlike the other alarm list filters, a disabled abnormality filter stores an empty
            // list, not null.
            cond.SelectedAbnormalityList = cond.AbnormalityFilterEnabled
                ? this.chkAlmAbnormality.GetSelectedItems<bool>()
                : new List<bool>();
        }

        (IList, int, string) IHistoryDataSearchConditionEditor<AlarmSearchCondition>.GetData(int offset, int limit, bool forGrid)
        {
            SearchResult<Alarm> res = Program.Service.SearchDwhAlarm(Alarm.Config, limit, offset);
            // This is recomputed on every page request so the totals follow the condition used for
            // this search.
            this.RefreshAggregateForAlarm();
            return (
                res.ResultList
                    .Select(s => s.ToColumns())
                    .ToList(),
                res.Count,
                res.Message);
        }

        private void RefreshAggregateForAlarm()
        {
            // Totals are fetched only when exactly one machine is selected and it is one with full
            // access.
            if (IMcIdSelectableConditionMixIn.IsSingleMc(Alarm.Config)
                && this.IsFullAccessMcId(Alarm.Config.SelectedMcIdList.FirstOrDefault()))
            {
                AggregateSearchCondition cond = new AggregateSearchCondition();
                // The condition is cleared first so that only the date range and machine set below
                // narrow the totals.
                cond.Clear();
                cond.FromDate = Alarm.Config.FromDate;
                cond.ToDate = Alarm.Config.ToDate;
                cond.McIdFilterEnabled = true;
                cond.SelectedMcIdList.CopyFrom(Alarm.Config.SelectedMcIdList);
                cond.Validate();

                // The totals cover the whole date range. A limit of int.MaxValue and an offset of
                // 0 ignore the grid's paging.
                var res = Program.Service
                    .SearchDwhAggregate(cond, int.MaxValue, 0);
                this.AggregateForAlarm = res.ResultList;
                // Keeps one row per AggregateFrom value, so each period start appears only once in
                // the totals even when the search returns several rows for it.
                this.AggregateForAlarm = this.AggregateForAlarm
                    .Distinct((x, y) => x.AggregateFrom == y.AggregateFrom)
                    .ToList();
            }
            else
            {
                // In every other case this stores an empty list rather than null, so callers can
                // enumerate it after any fetch. Before the first fetch it is still null.
                this.AggregateForAlarm = new List<Aggregate>();
            }
        }

        void IHistoryDataSearchConditionEditor<AlarmSearchCondition>.SetConditionVisibility()
        {
            pnlAlarmNo.Visible = true;
            pnlAlarmContent.Visible = true;
            chkAlmAbnormality.Visible = true;
        }

        void IHistoryDataSearchConditionEditor<AlarmSearchCondition>.Reset()
        {
            Alarm.Config.Clear();
        }

        void IHistoryDataSearchConditionEditor<AlarmSearchCondition>.Validate()
        {
        }
    }

    // AnonymousCuttingCondition
    public partial class HistoryDataSearchConditionEditor
    {
        private IHistoryDataSearchConditionEditor<AnonymousCuttingConditionSearchCondition> AnonymousCuttingCondition => this;

        AnonymousCuttingConditionSearchCondition IHistoryDataSearchConditionEditor<AnonymousCuttingConditionSearchCondition>.Config { get; } = new AnonymousCuttingConditionSearchCondition();

        MessageType IHistoryDataSearchConditionEditor<AnonymousCuttingConditionSearchCondition>.Type => MessageType.AnonymousCuttingCondition;

        void IHistoryDataSearchConditionEditor<AnonymousCuttingConditionSearchCondition>.ConfigToCtl()
        {
            var cond = AnonymousCuttingCondition.Config;

            this.dateRangeCtrl.SetValue(
                cond.FromDate,
                cond.ToDate);

            this.SetSortColumn<CuttingCondition2Columns>(
                cond.SortColumn,
                cond.Acending);

            this.pnlMcSearch.TitleChecked = cond.McIdFilterEnabled;
            RefreshSelectedMcInfos(cond);

            this.toolSelectCtrl.TitleChecked = cond.ToolNameFilterEnabled;
            toolSelectCtrl.SetItems(cond.SelectedToolNameList);

            this.toolNoSelectCtrl.TitleChecked = cond.ToolNoFilterEnabled;
            // Tool numbers are stored as integers and shown as text. A null list passes null
            // through to the control.
            this.toolNoSelectCtrl.SetItems(cond.SelectedToolNoList?.Select(x => x.ToString()));

            this.toolTypeSelectCtrl.TitleChecked = cond.ToolTypeFileterEnabled;
            this.SetToolTypes(cond.SelectedToolTypeList);

            this.checkLubricationSelect.Checked = cond.LubricationPresenceFilterEnabled;
            this.lubricationChecks.SelectItems(cond.SelectedLubricationPresenceList);

            this.checkMaterialSelect.Checked = cond.MaterialFilterEnabled;
            var materials = Program.DbManager.GetWorkMaterialList(false);
            if (cond.SelectedMaterialRawList.IsNullOrEmpty().Not())
            {
                // Stored material codes are matched against the current material list, and codes
                // not found in it are dropped. For example, stored codes "A" and "B" with only "A"
                // listed yield one selected material.
                this.SelectedMaterials = cond.SelectedMaterialRawList
                    .Where(x => materials.Any(y => y.MaterialCode.Equals(x)))
                    .Select(x => materials.FirstOrDefault(y => y.MaterialCode.Equals(x)))
                    .ToList();
            }
            else
            {
                this.SelectedMaterials = new List<WorkMaterial>();
            }

            this.checkHeatTreatmentSelect.Checked = cond.HeatTreatmentSymbolFilterEnabled;
            this.heatTreatmentChecks.SelectItems(cond.SelectedHeatTreatmentSymbolList);

            DiaRangeCtrl.TitleChecked = cond.ToolDiameterFilterEnabled;
            DiaRangeCtrl.SetValue(
                cond.ToolDiameterFrom,
                cond.ToolDiameterTo,
                this.DoubleRange);

            this.chkToolId.Checked = cond.ToolIdFilterEnabled;
            // Tool IDs follow the same rule: a null list becomes an empty one.
            this.SelectedToolIds = cond.SelectedToolIdList?.ToList() ?? new List<string>();

            this.chkCuttingRoughness.Checked = cond.CuttingRoughnessFilterEnabled;
            this.cuttingRoughnessChecks.SelectItems(cond.SelectedCuttingRoughnessList);
        }

        void IHistoryDataSearchConditionEditor<AnonymousCuttingConditionSearchCondition>.CtlToConfig()
        {
            // The anonymous condition is written through its CuttingConditionSearchCondition type.
            // The machine filter is not written here because this mode hides its panel.
            var config = (CuttingConditionSearchCondition)this.AnonymousCuttingCondition.Config;

            config.SortColumn = sortColumnCtrl.PropertyName;
            config.Acending = sortColumnCtrl.Ascending;
            config.ToolNameFilterEnabled = this.toolSelectCtrl.TitleChecked;
            config.SelectedToolNameList = config.ToolNameFilterEnabled ? this.toolSelectCtrl.GetItems() : null;

            config.ToolNoFilterEnabled = this.toolNoSelectCtrl.TitleChecked;
            // Unlike the other lists, the tool numbers are stored even when their filter is off.
            // Each text item is converted with ToInt.
            config.SelectedToolNoList = this.toolNoSelectCtrl.GetItems().Select(x => x.ToInt()).ToList();

            config.ToolTypeFileterEnabled = this.toolTypeSelectCtrl.TitleChecked;
            // Drops everything from the first "(" onward, so "ABC(xyz)" becomes "ABC".
            config.SelectedToolTypeList = config.ToolTypeFileterEnabled ? this.toolTypeSelectCtrl.GetItems().Select(x => x.ReplaceByRegex("\\(.*", "")).ToList() : null;

            config.LubricationPresenceFilterEnabled = this.checkLubricationSelect.Checked;
            config.SelectedLubricationPresenceList = config.LubricationPresenceFilterEnabled ? this.lubricationChecks.SelectedItems<bool>() : null;
            config.MaterialFilterEnabled = this.checkMaterialSelect.Checked;
            config.SelectedMaterialList = config.MaterialFilterEnabled ? this.SelectedMaterials.Select(x => x.MaterialCode).ToList() : null;
            // The raw codes are stored whether or not the material filter is on, so ConfigToCtl
            // can restore the selection later.
            config.SelectedMaterialRawList = this.SelectedMaterials.Select(x => x.MaterialCode.ToString()).ToList();
            config.HeatTreatmentSymbolFilterEnabled = this.checkHeatTreatmentSelect.Checked;
            config.SelectedHeatTreatmentSymbolList = config.HeatTreatmentSymbolFilterEnabled ? this.heatTreatmentChecks.SelectedItems<string>() : null;
            config.ToolDiameterFilterEnabled = this.DiaRangeCtrl.TitleChecked;
            // The diameter bounds are stored even when the diameter filter is off.
            config.ToolDiameterFrom = this.DiaRangeCtrl.Min.ToDbl();
            config.ToolDiameterTo = this.DiaRangeCtrl.Max.ToDbl();
            config.ToolIdFilterEnabled = chkToolId.Checked;
            config.SelectedToolIdList = config.ToolIdFilterEnabled ? SelectedToolIds.ToList() : null;
            config.CuttingRoughnessFilterEnabled = chkCuttingRoughness.Checked;
            config.SelectedCuttingRoughnessList = config.CuttingRoughnessFilterEnabled ? this.cuttingRoughnessChecks.SelectedItems<int>() : null;
        }

        (IList, int, string) IHistoryDataSearchConditionEditor<AnonymousCuttingConditionSearchCondition>.GetData(int offset, int limit, bool forGrid)
        {
            // The search runs on a separate condition object filled by CopyFrom, not on the
            // editor's own Config instance.
            AnonymousCuttingConditionSearchCondition con = new AnonymousCuttingConditionSearchCondition();
            con.CopyFrom(this.AnonymousCuttingCondition.Config);

            var data = Program.Service.SearchDwhAnonymousCuttingCondition(con, limit, offset);
            // Rows use ToAnonymousCol, not the ToColumns mapping used by the other history types.
            return (data.ResultList.Select(s => s.ToAnonymousCol()).ToList(), data.Count, data.Message);
        }

        void IHistoryDataSearchConditionEditor<AnonymousCuttingConditionSearchCondition>.SetConditionVisibility()
        {
            // The two panels are hidden after the shared visibility call, so they stay off
            // whatever that call set.
            this.LatestCuttingCondition.SetConditionVisibility();
            this.pnlMcSearch.Visible = false;
            this.pnlWorkPartsName.Visible = false;
        }

        void IHistoryDataSearchConditionEditor<AnonymousCuttingConditionSearchCondition>.Reset()
        {
            this.LatestCuttingCondition.Reset();
        }
    }
}
