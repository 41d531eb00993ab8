/*
 * Implements the image-judge, aggregate and crane-inspection search condition editors as explicit
 * interface implementations on one form, each bound to its own condition object reached through a
 * property that casts `this` to the matching interface. ConfigToCtl copies a stored condition into
 * the filter controls, and CtlToConfig reads those controls back into the same condition. GetData
 * passes the condition to the service and turns each result row into grid columns, while
 * SetConditionVisibility shows the controls that apply. The date range, sort and machine controls
 * are shared by all three conditions, so the active condition should be loaded with ConfigToCtl
 * before CtlToConfig reads it back.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Ralvero.Common.Data;
using Ralvero.Common.UI;
using Ralvero.VALVARIO.KMLL.Configs;
using Ralvero.VALVARIO.KMV.Columns;
using Ralvero.VALVARIO.KMV.DataSources;
using GalleVio;
using GalleVio.AzureDb;
using GalleVio.AzureDb.SearchConditions;

using static Ralvero.VALVARIO.KMV.Program;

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
        // Each filter sets its title checkbox from the enable flag and then fills its values.
        // Lists reached through `?.Select` reach SetItems as null when the stored list is null.
        // The work id, parts name and main program lists are copied into form properties with
        // ToList, or replaced by an empty list when null, so later edits on the form do not change
        // the condition's own lists.
        void IHistoryDataSearchConditionEditor<ImageJudgeSearchCondition>.ConfigToCtl()
        {
            ImageJudgeSearchCondition photoCfg = ImageJudge.Config;
            dateRangeCtrl.SetValue(photoCfg.FromDate, photoCfg.ToDate);
            this.SetSortColumn<ImageJudgeColumns>(photoCfg.SortColumn, photoCfg.Acending);

            pnlMcSearch.TitleChecked = photoCfg.McIdFilterEnabled;
            RefreshSelectedMcInfos(photoCfg);

            cameraNameSelectCtrl.TitleChecked = photoCfg.CameraNameFilterEnabled;
            cameraNameSelectCtrl.SetItems(photoCfg.SelectedCameraNameList?.Select(x => x.ToString()));

            imageJudgeConfigNameSelectCtrl.TitleChecked = photoCfg.ConfigNameEnabled;
            imageJudgeConfigNameSelectCtrl.SetItems(photoCfg.ConfigNames?.Select(x => x.ToString()));

            imageJudgeTypeSelectCtrl.TitleChecked = photoCfg.JudgeTypeEnabled;
            imageJudgeTypeSelectCtrl.SelectItems(photoCfg.JudgeTypes);

            // Only the panel's enable flag is set here; the individual timing checkboxes are
            // loaded separately below.
            photoTimingSelectCtrl.TitleChecked = photoCfg.TimingFilterEnabled;

            chkWhenMacroChangedEnabled.Checked = photoCfg.WhenMacroChangedEnabled;
            chkWhenProcessEndEnabled.Checked = photoCfg.WhenProcessEndEnabled;
            chkWhenPauseEnabled.Checked = photoCfg.WhenPauseEnabled;
            chkWhenAlarmEnabled.Checked = photoCfg.WhenAlarmEnabled;
            chkWhenAiAlarmEnabled.Checked = photoCfg.WhenAiAlarmEnabled;
            chkWhenDataChangedEnabled.Checked = photoCfg.WhenDataChangedEnabled;

            isDriveRecorderSelectCtrl.TitleChecked = photoCfg.IsDriveRecorderFilterEnabled;
            // Only the "true" radio button is written, and CtlToConfig reads that same button
            // back, so its checked state alone decides the stored drive-recorder value.
            rbIsDriveRecorderTrue.Checked = photoCfg.SelectedIsDriveRecorder;

            toolSelectCtrl.TitleChecked = photoCfg.ToolNameFilterEnabled;
            toolSelectCtrl.SetItems(photoCfg.SelectedToolNameList?.Select(x => x.ToString()));

            toolNoSelectCtrl.TitleChecked = photoCfg.ToolNoFilterEnabled;
            toolNoSelectCtrl.SetItems(photoCfg.SelectedToolNoList?.Select(x => x.ToString()));

            chkWorkId.Checked = photoCfg.WorkIdFilterEnabled;
            SelectedWorkIds = photoCfg.SelectedWorkIdList?.ToList() ?? new List<string>();

            workPartsNoSelectCtrl.TitleChecked = photoCfg.WorkPartsNoFilterEnabled;
            workPartsNoSelectCtrl.SetItems(photoCfg.SelectedWorkPartsNoList);

            chkWorkPartsName.Checked = photoCfg.WorkPartsNameFilterEnabled;
            SelectedWorkPartsNames = photoCfg.SelectedWorkPartsNameList?.ToList() ?? new List<string>();

            processNameSelectCtrl.TitleChecked = photoCfg.ProcessNameFilterEnabled;
            processNameSelectCtrl.SetItems(photoCfg.SelectedProcessNameList);

            chkMainProgram.Checked = photoCfg.MainProgramFilterEnabled;
            SelectedMainPrograms = photoCfg.SelectedMainProgramList?.ToList() ?? new List<string>();

            judgePanel.TitleChecked = photoCfg.JudgeResultEnabled;
            // This pairs with the encoding in CtlToConfig: a stored list of {true, false} turns
            // the switch on, and {false} turns it off.
            judgeBool.Value = photoCfg.SelectedJudgeResultList.Contains(true);
        }

        // Most list filters store null when their filter is disabled, so a disabled filter carries
        // no leftover selection. The machine id list, judge types and tool numbers are the
        // exceptions: they are stored whatever their flag is.
        void IHistoryDataSearchConditionEditor<ImageJudgeSearchCondition>.CtlToConfig()
        {
            ImageJudgeSearchCondition photoCfg = ImageJudge.Config;

            (photoCfg.FromDate, photoCfg.ToDate) = dateRangeCtrl.GetValue();
            photoCfg.SortColumn = sortColumnCtrl.PropertyName;
            photoCfg.Acending = sortColumnCtrl.Ascending;

            photoCfg.McIdFilterEnabled = pnlMcSearch.TitleChecked;
            // The machine id list is stored whether or not McIdFilterEnabled is set.
            photoCfg.SelectedMcIdList = GetSelectedMcIds();

            photoCfg.CameraNameFilterEnabled = cameraNameSelectCtrl.TitleChecked;
            photoCfg.SelectedCameraNameList = photoCfg.CameraNameFilterEnabled ? cameraNameSelectCtrl.GetItems() : null;

            photoCfg.ConfigNameEnabled = imageJudgeConfigNameSelectCtrl.TitleChecked;
            photoCfg.ConfigNames = photoCfg.ConfigNameEnabled ? imageJudgeConfigNameSelectCtrl.GetItems() : null;

            photoCfg.JudgeTypeEnabled = imageJudgeTypeSelectCtrl.TitleChecked;
            // Judge types are read from the selected items regardless of JudgeTypeEnabled.
            photoCfg.JudgeTypes = imageJudgeTypeSelectCtrl.GetSelectedItems<ImageJudgeType>();

            photoCfg.TimingFilterEnabled = photoTimingSelectCtrl.TitleChecked;

            photoCfg.WhenMacroChangedEnabled = chkWhenMacroChangedEnabled.Checked;
            photoCfg.WhenProcessEndEnabled = chkWhenProcessEndEnabled.Checked;
            photoCfg.WhenPauseEnabled = chkWhenPauseEnabled.Checked;
            photoCfg.WhenAlarmEnabled = chkWhenAlarmEnabled.Checked;
            photoCfg.WhenAiAlarmEnabled = chkWhenAiAlarmEnabled.Checked;
            photoCfg.WhenDataChangedEnabled = chkWhenDataChangedEnabled.Checked;

            photoCfg.IsDriveRecorderFilterEnabled = isDriveRecorderSelectCtrl.TitleChecked;
            photoCfg.SelectedIsDriveRecorder = rbIsDriveRecorderTrue.Checked;

            photoCfg.ToolNameFilterEnabled = toolSelectCtrl.TitleChecked;
            photoCfg.SelectedToolNameList = photoCfg.ToolNameFilterEnabled ? toolSelectCtrl.GetItems() : null;

            photoCfg.ToolNoFilterEnabled = toolNoSelectCtrl.TitleChecked;
            // Tool numbers are stored whatever the flag is. Each item string goes through ToInt,
            // so an entry "12" is stored as 12.
            photoCfg.SelectedToolNoList = toolNoSelectCtrl.GetItems().Select(x => x.ToInt()).ToList();

            photoCfg.WorkIdFilterEnabled = chkWorkId.Checked;
            // ToList makes a new list, so the condition does not share the form's SelectedWorkIds
            // instance.
            photoCfg.SelectedWorkIdList = photoCfg.WorkIdFilterEnabled ? SelectedWorkIds.ToList() : null;

            photoCfg.WorkPartsNoFilterEnabled = workPartsNoSelectCtrl.TitleChecked;
            photoCfg.SelectedWorkPartsNoList = photoCfg.WorkPartsNoFilterEnabled ? workPartsNoSelectCtrl.GetItems() : null;

            photoCfg.WorkPartsNameFilterEnabled = chkWorkPartsName.Checked;
            photoCfg.SelectedWorkPartsNameList = photoCfg.WorkPartsNameFilterEnabled ? SelectedWorkPartsNames.ToList() : null;

            photoCfg.ProcessNameFilterEnabled = processNameSelectCtrl.TitleChecked;
            photoCfg.SelectedProcessNameList = photoCfg.ProcessNameFilterEnabled ? processNameSelectCtrl.GetItems() : null;

            photoCfg.MainProgramFilterEnabled = chkMainProgram.Checked;
            photoCfg.SelectedMainProgramList = photoCfg.MainProgramFilterEnabled ? SelectedMainPrograms.ToList() : null;

            photoCfg.JudgeResultEnabled = judgePanel.TitleChecked;
            // When the switch is on, both results are stored ({true, false}), so matches and
            // non-matches are both included. When it is off, only {false} is stored. ConfigToCtl
            // maps this back with Contains(true).
            photoCfg.SelectedJudgeResultList = judgeBool.Value ? new List<bool>(2) { true, false } : new List<bool>(1) { false };
        }

        (System.Collections.IList, int, string) IHistoryDataSearchConditionEditor<ImageJudgeSearchCondition>.GetData(int offset, int limit, bool forGrid)
        {
            // The service takes limit before offset, the reverse of this method's parameter order.
            // The returned tuple holds the converted rows, the service's total count and its
            // message.
            SearchResult<ImageJudge> result = Service.SearchDwhImageJudge(ImageJudge.Config, limit, offset);
            return (result.ResultList.Select(s => CommonColumns.ToColumns(s)).ToList(), result.Count, result.Message);
        }

        // This method only turns controls on and hides nothing. These are the controls specific to
        // image-judge conditions, on top of the shared date, sort and machine controls.
        void IHistoryDataSearchConditionEditor<ImageJudgeSearchCondition>.SetConditionVisibility()
        {
            cameraNameSelectCtrl.Visible = true;
            imageJudgeConfigNameSelectCtrl.Visible = true;
            imageJudgeTypeSelectCtrl.Visible = true;
            photoTimingSelectCtrl.Visible = true;

            isDriveRecorderSelectCtrl.Visible = true;

            toolSelectCtrl.Visible = true;
            toolNoSelectCtrl.Visible = true;
            pnlWorkId.Visible = true;
            workPartsNoSelectCtrl.Visible = true;
            pnlWorkPartsName.Visible = true;
            processNameSelectCtrl.Visible = true;
            pnlMainProgram.Visible = true;
            judgePanel.Visible = true;
        }

        // Reset and Validate delegate entirely to the condition object's own Clear and Validate.
        void IHistoryDataSearchConditionEditor<ImageJudgeSearchCondition>.Reset()
        {
            ImageJudge.Config.Clear();
        }

        void IHistoryDataSearchConditionEditor<ImageJudgeSearchCondition>.Validate()
        {
            ImageJudge.Config.Validate();
        }


        // Loads only the shared date, sort and machine controls, plus the aggregate unit radio
        // buttons.
        void IHistoryDataSearchConditionEditor<AggregateSearchCondition>.ConfigToCtl()
        {
            AggregateSearchCondition cfg = Aggregate.Config;

            dateRangeCtrl.SetValue(cfg.FromDate, cfg.ToDate);
            this.SetSortColumn<AggregateColumns>(cfg.SortColumn, cfg.Acending);

            pnlMcSearch.TitleChecked = cfg.McIdFilterEnabled;
            RefreshSelectedMcInfos(cfg);

            // Unknown falls through to Daily, so a condition with no unit shows Daily checked. A
            // value with no case here leaves the radio buttons as they were.
            switch (cfg.SelectedAggregateType)
            {
                case AggregateType.Unknown:
                case AggregateType.Daily:
                    rbDaily.Checked = true;
                    break;
                case AggregateType.Weekly:
                    rbWeekly.Checked = true;
                    break;
                case AggregateType.Monthly:
                    rbMonthly.Checked = true;
                    break;
                case AggregateType.Min15:
                    rb15Min.Checked = true;
                    break;
            }
        }

        // The unit is taken from the first checked button, in the order Daily, Weekly, Monthly,
        // 15-minute. If none is checked, Unknown is stored, and ConfigToCtl later shows that as
        // Daily.
        void IHistoryDataSearchConditionEditor<AggregateSearchCondition>.CtlToConfig()
        {
            AggregateSearchCondition cfg = Aggregate.Config;
            (cfg.FromDate, cfg.ToDate) = dateRangeCtrl.GetValue();
            cfg.SortColumn = sortColumnCtrl.PropertyName;
            cfg.Acending = sortColumnCtrl.Ascending;

            cfg.McIdFilterEnabled = pnlMcSearch.TitleChecked;
            // As in the image-judge editor, the machine ids are stored regardless of the filter
            // flag.
            cfg.SelectedMcIdList = GetSelectedMcIds();

            // Aggregate unit
            cfg.SelectedAggregateType =
                rbDaily.Checked ? AggregateType.Daily :
                rbWeekly.Checked ? AggregateType.Weekly :
                rbMonthly.Checked ? AggregateType.Monthly :
                rb15Min.Checked ? AggregateType.Min15 :
                AggregateType.Unknown;
        }

        // Explicit interface members such as Config can only be reached through the interface
        // type, so this property exposes `this` as that interface.
        IHistoryDataSearchConditionEditor<AggregateSearchCondition> Aggregate => this;

        // Get-only and created once per editor instance, so Reset and CtlToConfig change this one
        // object instead of replacing it.
        AggregateSearchCondition IHistoryDataSearchConditionEditor<AggregateSearchCondition>.Config { get; } = new AggregateSearchCondition();

        MessageType IHistoryDataSearchConditionEditor<AggregateSearchCondition>.Type => MessageType.Aggregate;

        (System.Collections.IList, int, string) IHistoryDataSearchConditionEditor<AggregateSearchCondition>.GetData(int offset, int limit, bool forGrid)
        {
            // Uses the same limit-then-offset argument order as the image-judge search.
            SearchResult<Aggregate> result = Service.SearchDwhAggregate(Aggregate.Config, limit, offset);
            return (result.ResultList.Select(s => CommonColumns.ToColumns(s)).ToList(), result.Count, result.Message);
        }

        // Only the aggregate unit panel is added to the shared controls.
        void IHistoryDataSearchConditionEditor<AggregateSearchCondition>.SetConditionVisibility()
        {
            pnlAggregateUnit.Visible = true;
        }

        // Unlike the image-judge Reset, this sets explicit defaults instead of calling Clear: both
        // dates become today, sorting is ascending on AggregateFrom, the machine filter is off
        // with a null list, and the unit is Daily.
        void IHistoryDataSearchConditionEditor<AggregateSearchCondition>.Reset()
        {
            AggregateSearchCondition agCfg = Aggregate.Config;
            agCfg.FromDate = DateTime.Today;
            agCfg.ToDate = DateTime.Today;
            agCfg.SortColumn = nameof(AggregateColumns.AggregateFrom);
            agCfg.Acending = true;
            agCfg.McIdFilterEnabled = false;
            agCfg.SelectedMcIdList = null;
            agCfg.SelectedAggregateType = AggregateType.Daily;
        }

        void IHistoryDataSearchConditionEditor<AggregateSearchCondition>.Validate()
        {
        }


        // Gives typed access to the crane-inspection interface members, following the same pattern
        // as Aggregate.
        private IHistoryDataSearchConditionEditor<CraneInspectionSearchCondition> CraneInspection => this;
        // Created once with the editor and kept for its lifetime; ConfigToCtl reads from this
        // instance.
        CraneInspectionSearchCondition IHistoryDataSearchConditionEditor<CraneInspectionSearchCondition>.Config { get; } = new CraneInspectionSearchCondition();

        MessageType IHistoryDataSearchConditionEditor<CraneInspectionSearchCondition>.Type => MessageType.CraneInspection;

        // Crane-inspection conditions load only the date range, the sort column and the machine
        // panel. There are no condition-specific controls to fill.
        void IHistoryDataSearchConditionEditor<CraneInspectionSearchCondition>.ConfigToCtl()
        {
            CraneInspectionSearchCondition cfg = CraneInspection.Config;

            dateRangeCtrl.SetValue(cfg.FromDate, cfg.ToDate);
            // The column type argument is what separates the conditions here:
            // CraneInspectionColumns here, ImageJudgeColumns and AggregateColumns in the editors
            // above.
            this.SetSortColumn<CraneInspectionColumns>(cfg.SortColumn, cfg.Acending);

            pnlMcSearch.TitleChecked = cfg.McIdFilterEnabled;
            RefreshSelectedMcInfos(cfg);
        }
    }
}
