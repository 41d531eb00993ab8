/*
 * Implements the process end, process pause and process start variants of the history search
 * editor, and declares the accessor, condition object and message type for process stop. Each
 * variant keeps one condition object for the life of the editor, reached through a property that
 * views this editor as that variant's interface. ConfigToCtl copies a condition into the shared
 * date, sort, machine and list controls, CtlToConfig copies the controls back, and Reset rewrites
 * the condition to defaults without touching the controls. GetData reads only the stored
 * condition, so control edits are searched only after CtlToConfig has run.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Ralvero.Common;
using Ralvero.Common.Data;
using Ralvero.Common.UI;
using Ralvero.VALVARIO.KMLib;
using Ralvero.VALVARIO.KMV.Controls;
using Ralvero.VALVARIO.KMV.DataSources;
using GalleVio;
using GalleVio.AzureDb;
using GalleVio.AzureDb.SearchConditions;
using GalleVio.KaizenApps;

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
        // Copies the shared controls into the process end condition. The work id, parts name, main
        // program and tool id lists are copied only while their checkbox is on and are set to null
        // otherwise. The machine ids and tool numbers are written whatever the state of their
        // checkbox.
        void IHistoryDataSearchConditionEditor<ProcessEndSearchCondition>.CtlToConfig()
        {
            var cond = ProcessEnd.Config;
            (cond.FromDate, cond.ToDate) = dateRangeCtrl.GetValue();
            cond.SortColumn = sortColumnCtrl.PropertyName;
            cond.Acending = sortColumnCtrl.Ascending;
            cond.McIdFilterEnabled = pnlMcSearch.TitleChecked;
            cond.SelectedMcIdList = GetSelectedMcIds();
            cond.WorkIdFilterEnabled = chkWorkId.Checked;
            // ToList makes a new list, so later edits to SelectedWorkIds do not change the stored
            // condition.
            cond.SelectedWorkIdList = cond.WorkIdFilterEnabled
                ? SelectedWorkIds.ToList()
                : null;
            cond.ToolNoFilterEnabled = toolNoSelectCtrl.TitleChecked;
            // The tool number control holds strings; each is turned into an int here, the reverse
            // of the ToString used when filling the control.
            cond.SelectedToolNoList = toolNoSelectCtrl.GetItems().Select(x => x.ToInt()).ToList();
            cond.WorkPartsNameFilterEnabled = chkWorkPartsName.Checked;
            cond.SelectedWorkPartsNameList = cond.WorkPartsNameFilterEnabled
                ? SelectedWorkPartsNames.ToList()
                : null;
            cond.MainProgramFilterEnabled = chkMainProgram.Checked;
            cond.SelectedMainProgramList = cond.MainProgramFilterEnabled
                ? SelectedMainPrograms.ToList()
                : null;
            cond.ToolIdFilterEnabled = chkToolId.Checked;
            cond.SelectedToolIdList = cond.ToolIdFilterEnabled
                ? SelectedToolIds.ToList()
                : null;
        }

        (IList, int, string) IHistoryDataSearchConditionEditor<ProcessEndSearchCondition>.GetData(int offset,
            int limit, bool forGrid)
        {
            // The interface passes offset before limit, but the service takes limit before offset;
            // keep this swap if either signature changes.
            var searched = Program.Service.SearchDwhProcessEnd(ProcessEnd.Config, limit, offset);

            // Each result row becomes one column object, and these objects form the returned page.
            var columns = searched.ResultList.Select(s => s.ToColumns()).ToList();
            // Only grid loads run the quality and 3D checks; with forGrid false the columns are
            // returned unchecked.
            if (forGrid)
            {
                CheckQualityDataEnabled(columns);
                Check3DDataEnabled(columns);
            }

            // The count and message come from the service result, not from columns, so callers get
            // the service's own figures.
            return (columns, searched.Count, searched.Message);
        }

        // Only sets panels visible and hides none, so any panel left visible beforehand stays
        // visible.
        void IHistoryDataSearchConditionEditor<ProcessEndSearchCondition>.SetConditionVisibility()
        {
            toolNoSelectCtrl.Visible = true;
            pnlMainProgram.Visible = true;
            pnlWorkPartsName.Visible = true;
            pnlWorkId.Visible = true;
            pnlToolId.Visible = true;
        }

        // Changes the condition only; the controls show the defaults once ConfigToCtl runs. The
        // defaults are today to today, ascending by the StartDate name taken from
        // MeasStartEndColumns, with every filter off and its list null, including the parts number
        // and process name filters that CtlToConfig never writes.
        void IHistoryDataSearchConditionEditor<ProcessEndSearchCondition>.Reset()
        {
            var cond = ProcessEnd.Config;
            cond.FromDate = DateTime.Today;
            cond.ToDate = DateTime.Today;
            cond.SortColumn = nameof(MeasStartEndColumns.StartDate);
            cond.Acending = true;
            cond.McIdFilterEnabled = false;
            cond.SelectedMcIdList = null;
            cond.WorkIdFilterEnabled = false;
            cond.SelectedWorkIdList = null;
            cond.ToolNoFilterEnabled = false;
            cond.SelectedToolNoList = null;
            cond.WorkPartsNoFilterEnabled = false;
            cond.SelectedWorkPartsNoList = null;
            cond.WorkPartsNameFilterEnabled = false;
            cond.SelectedWorkPartsNameList = null;
            cond.ProcessNameFilterEnabled = false;
            cond.SelectedProcessNameList = null;
            cond.MainProgramFilterEnabled = false;
            cond.SelectedMainProgramList = null;
            cond.ToolIdFilterEnabled = false;
            cond.SelectedToolIdList = null;
        }

        // No checks are made for process end, so any control state is accepted.
        void IHistoryDataSearchConditionEditor<ProcessEndSearchCondition>.Validate()
        {
        }
        // Views this editor as its process pause interface, so the explicitly implemented Config,
        // Type and methods can be reached inside the class.
        IHistoryDataSearchConditionEditor<ProcessPauseSearchCondition> ProcessPause => this;
        // Created once with the editor and never replaced; every process pause method reads or
        // writes this same instance.
        ProcessPauseSearchCondition IHistoryDataSearchConditionEditor<ProcessPauseSearchCondition>.Config { get; } = new ProcessPauseSearchCondition();
        MessageType IHistoryDataSearchConditionEditor<ProcessPauseSearchCondition>.Type => MessageType.ProcessPause;

        // Fills the shared controls from the pause condition, turning stored strings back into
        // selections: pause factors become PauseReasons values and tool numbers become strings.
        void IHistoryDataSearchConditionEditor<ProcessPauseSearchCondition>.ConfigToCtl()
        {
            var cond = ProcessPause.Config;
            dateRangeCtrl.SetValue(cond.FromDate, cond.ToDate);
            this.SetSortColumn<ProcessPauseColumns>(
                cond.SortColumn,
                cond.Acending
            );
            pnlMcSearch.TitleChecked = cond.McIdFilterEnabled;
            this.RefreshSelectedMcInfos(cond);
            chkPauseFactor.Checked = cond.PauseFactorFilterEnabled;
            // A null stored list counts as empty, so every pause reason ends up unselected.
            var list = cond.SelectedPauseFactorList ?? new List<string>();
            var pause = new List<PauseReasons>();
            // A reason is selected when the stored list holds the first of its comments. If a
            // reason's comments are two strings, CtlToConfig stores both, and matching the first
            // here is enough to select it again.
            foreach (var x in PauseReasonsMixin.GetAllwithoutNone())
            {
                if (list.Contains(x.Comments().FirstOrDefault()))
                {
                    pause.Add(x);
                }
            }

            // The existing collection is cleared and refilled rather than replaced, unlike the
            // work id, parts name and main program selections below, which are reassigned.
            SelectedPauseFactors.Clear();
            SelectedPauseFactors.AddRange(pause);
            toolNoSelectCtrl.TitleChecked = cond.ToolNo.Enabled;
            // A null Info gives an empty item list instead of passing null to the control.
            toolNoSelectCtrl.SetItems(cond.ToolNo.Info?.ToList(x => x.ToString()) ?? new List<string>());
            chkWorkId.Checked = cond.WorkId.Enabled;
            SelectedWorkIds = cond.WorkId.Info?.ToList() ?? new List<string>();
            chkWorkPartsName.Checked = cond.WorkPartsName.Enabled;
            SelectedWorkPartsNames = cond.WorkPartsName.Info?.ToList() ?? new List<string>();
            chkMainProgram.Checked = cond.MainProgram.Enabled;
            SelectedMainPrograms = cond.MainProgram.Info?.ToList() ?? new List<string>();
            chkStopMCodeSelect.TitleChecked = cond.StopMCode.Enabled;
            // The stop M code strings go to the control unchanged, with no null check of their
            // own.
            chkStopMCodeSelect.SetItems(cond.StopMCode.Info);
        }

        // Copies the controls into the pause condition. Filters in an Enabled and Info pair get an
        // empty list when off, while the pause factor list becomes null when off.
        void IHistoryDataSearchConditionEditor<ProcessPauseSearchCondition>.CtlToConfig()
        {
            var cond = ProcessPause.Config;
            (cond.FromDate, cond.ToDate) = dateRangeCtrl.GetValue();
            cond.SortColumn = sortColumnCtrl.PropertyName;
            cond.Acending = sortColumnCtrl.Ascending;
            cond.McIdFilterEnabled = pnlMcSearch.TitleChecked;
            cond.SelectedMcIdList = this.GetSelectedMcIds();
            cond.PauseFactorFilterEnabled = chkPauseFactor.Checked;
            // Each selected reason contributes all of its comments, not just the first one that
            // ConfigToCtl matches on.
            cond.SelectedPauseFactorList = cond.PauseFactorFilterEnabled
                ? SelectedPauseFactors.SelectMany(x => x.Comments()).ToList()
                : null;
            cond.ToolNo.Enabled = toolNoSelectCtrl.TitleChecked;
            // Tool numbers are stored as ints; the control's strings are converted only while the
            // filter is on.
            cond.ToolNo.Info = cond.ToolNo.Enabled
                ? toolNoSelectCtrl.GetItems().ToList(x => x.ToInt())
                : new List<int>();
            cond.WorkId.Enabled = chkWorkId.Checked;
            cond.WorkId.Info = cond.WorkId.Enabled
                ? SelectedWorkIds.ToList()
                : new List<string>();
            cond.WorkPartsName.Enabled = chkWorkPartsName.Checked;
            cond.WorkPartsName.Info = cond.WorkPartsName.Enabled
                ? SelectedWorkPartsNames.ToList()
                : new List<string>();
            cond.MainProgram.Enabled = chkMainProgram.Checked;
            cond.MainProgram.Info = cond.MainProgram.Enabled
                ? SelectedMainPrograms.ToList()
                : new List<string>();
            cond.StopMCode.Enabled = chkStopMCodeSelect.TitleChecked;
            cond.StopMCode.Info = cond.StopMCode.Enabled
                ? chkStopMCodeSelect.GetItems()
                : new List<string>();
        }

        (IList, int, string) IHistoryDataSearchConditionEditor<ProcessPauseSearchCondition>.GetData(
            int offset, int limit, bool forGrid)
        {
            // Unlike process end and start, pause results get no quality or 3D checks, so forGrid
            // has no effect here.
            var searched = Program.Service.SearchDwhProcessPause(ProcessPause.Config, limit, offset);
            var columns = searched.ResultList.Select(s => s.ToColumns()).ToList();

            return (columns, searched.Count, searched.Message);
        }

        // Shows the pause factor and stop M code panels besides the list panels; nothing is hidden
        // here.
        void IHistoryDataSearchConditionEditor<ProcessPauseSearchCondition>.SetConditionVisibility()
        {
            pnlPauseFactor.Visible = true;
            toolNoSelectCtrl.Visible = true;
            pnlWorkId.Visible = true;
            pnlWorkPartsName.Visible = true;
            pnlMainProgram.Visible = true;
            chkStopMCodeSelect.Visible = true;
        }

        // Resets the pause condition to today to today, ascending by StartDate, with every filter
        // off. Each Info becomes a new empty list rather than null, matching what CtlToConfig
        // writes for a filter that is off.
        void IHistoryDataSearchConditionEditor<ProcessPauseSearchCondition>.Reset()
        {
            var cond = ProcessPause.Config;
            cond.FromDate = DateTime.Today;
            cond.ToDate = DateTime.Today;
            cond.SortColumn = nameof(MeasStartEndColumns.StartDate);
            cond.Acending = true;
            cond.McIdFilterEnabled = false;
            cond.SelectedMcIdList = null;
            cond.PauseFactorFilterEnabled = false;
            cond.SelectedPauseFactorList = null;
            cond.ToolNo.Enabled = false;
            cond.ToolNo.Info = new List<int>();
            cond.WorkId.Enabled = false;
            cond.WorkId.Info = new List<string>();
            cond.WorkPartsNo.Enabled = false;
            cond.WorkPartsNo.Info = new List<string>();
            cond.WorkPartsName.Enabled = false;
            cond.WorkPartsName.Info = new List<string>();
            cond.ProcessName.Enabled = false;
            cond.ProcessName.Info = new List<string>();
            cond.MainProgram.Enabled = false;
            cond.MainProgram.Info = new List<string>();
            cond.StopMCode.Enabled = false;
            cond.StopMCode.Info = new List<string>();
        }

        // No checks are made for process pause.
        void IHistoryDataSearchConditionEditor<ProcessPauseSearchCondition>.Validate()
        {
        }

        // Views this editor as its process start interface, giving access to the explicitly
        // implemented Config and methods.
        IHistoryDataSearchConditionEditor<ProcessStartSearchCondition> ProcessStart => this;
        ProcessStartSearchCondition IHistoryDataSearchConditionEditor<ProcessStartSearchCondition>.Config { get; } = new ProcessStartSearchCondition();
        // Being public rather than explicit, this property also answers for any implemented
        // interface that does not implement Type explicitly, and for callers using the class type,
        // always returning ProcessStart.
        public MessageType Type => MessageType.ProcessStart;
        // Fills the controls from the start condition. Its lists are flat fields, not Enabled and
        // Info pairs, and a null or empty list gives a fresh empty selection, while a filled one
        // is copied so the controls do not share it.
        void IHistoryDataSearchConditionEditor<ProcessStartSearchCondition>.ConfigToCtl()
        {
            var cond = ProcessStart.Config;
            dateRangeCtrl.SetValue(cond.FromDate, cond.ToDate);
            this.SetSortColumn<ProcessStartColumns>(
                cond.SortColumn,
                cond.Acending
            );
            pnlMcSearch.TitleChecked = cond.McIdFilterEnabled;
            this.RefreshSelectedMcInfos(cond);
            chkWorkId.Checked = cond.WorkIdFilterEnabled;
            SelectedWorkIds = !cond.SelectedWorkIdList.IsNullOrEmpty()
                ? cond.SelectedWorkIdList.ToList()
                : new List<string>();
            chkWorkPartsName.Checked = cond.WorkPartsNameFilterEnabled;
            SelectedWorkPartsNames = !cond.SelectedWorkPartsNameList.IsNullOrEmpty()
                ? cond.SelectedWorkPartsNameList.ToList()
                : new List<string>();
            chkMainProgram.Checked = cond.MainProgramFilterEnabled;
            SelectedMainPrograms = !cond.SelectedMainProgramList.IsNullOrEmpty()
                ? cond.SelectedMainProgramList.ToList()
                : new List<string>();
        }

        // Copies the controls into the start condition; each list is a copy while its checkbox is
        // on and null otherwise, and the machine ids are written either way.
        void IHistoryDataSearchConditionEditor<ProcessStartSearchCondition>.CtlToConfig()
        {
            var cond = ProcessStart.Config;
            (cond.FromDate, cond.ToDate) = dateRangeCtrl.GetValue();
            cond.SortColumn = sortColumnCtrl.PropertyName;
            cond.Acending = sortColumnCtrl.Ascending;
            cond.McIdFilterEnabled = pnlMcSearch.TitleChecked;
            cond.SelectedMcIdList = this.GetSelectedMcIds();
            cond.WorkIdFilterEnabled = chkWorkId.Checked;
            cond.SelectedWorkIdList = cond.WorkIdFilterEnabled
                ? SelectedWorkIds.ToList()
                : null;
            cond.WorkPartsNameFilterEnabled = chkWorkPartsName.Checked;
            cond.SelectedWorkPartsNameList = cond.WorkPartsNameFilterEnabled
                ? SelectedWorkPartsNames.ToList()
                : null;
            cond.MainProgramFilterEnabled = chkMainProgram.Checked;
            cond.SelectedMainProgramList = cond.MainProgramFilterEnabled
                ? SelectedMainPrograms.ToList()
                : null;
        }

        // Public, so under the language's interface mapping this method serves ProcessStart and
        // any implemented interface whose Reset is not explicit. It writes the same defaults as
        // the other variants, with every filter off and its list null.
        public void Reset()
        {
            var cond = ProcessStart.Config;
            cond.FromDate = DateTime.Today;
            cond.ToDate = DateTime.Today;
            cond.SortColumn = nameof(MeasStartEndColumns.StartDate);
            cond.Acending = true;
            cond.McIdFilterEnabled = false;
            cond.SelectedMcIdList = null;
            cond.WorkIdFilterEnabled = false;
            cond.SelectedWorkIdList = null;
            cond.WorkPartsNoFilterEnabled = false;
            cond.SelectedWorkPartsNoList = null;
            cond.WorkPartsNameFilterEnabled = false;
            cond.SelectedWorkPartsNameList = null;
            cond.ProcessNameFilterEnabled = false;
            cond.SelectedProcessNameList = null;
            cond.MainProgramFilterEnabled = false;
            cond.SelectedMainProgramList = null;
        }

        // Public like Reset, so it also serves any implemented interface without an explicit
        // SetConditionVisibility; it turns on the main program, parts name and work id panels and
        // hides nothing.
        public void SetConditionVisibility()
        {
            pnlMainProgram.Visible = true;
            pnlWorkPartsName.Visible = true;
            pnlWorkId.Visible = true;
        }

        (IList, int, string) IHistoryDataSearchConditionEditor<ProcessStartSearchCondition>.GetData(
            int offset, int limit, bool forGrid)
        {
            // The search gets a copy made with CopyFrom, so the service does not receive the
            // editor's stored condition object.
            var cond = new ProcessStartSearchCondition();
            cond.CopyFrom(ProcessStart.Config);

            var searched = Program.Service.SearchDwhProcessStart(cond, limit, offset);

            var columns = searched.ResultList.Select(s => s.ToColumns()).ToList();
            if (forGrid)
            {
                // The checks are run on columns converted by ToEndColmuns, matching the process
                // end path; the list returned below is still the unconverted start columns.
                var columnsForEnd = columns.Select(x => x.ToEndColmuns()).ToList();

                CheckQualityDataEnabled(columnsForEnd);
                Check3DDataEnabled(columnsForEnd);
            }

            return (columns, searched.Count, searched.Message);
        }

        // No checks are made for process start.
        void IHistoryDataSearchConditionEditor<ProcessStartSearchCondition>.Validate()
        {
        }

        // Views this editor as its process stop interface, as the other variants do.
        IHistoryDataSearchConditionEditor<ProcessStopSearchCondition> ProcessStop => this;
        // The process stop condition, created once with the editor and never replaced.
        ProcessStopSearchCondition IHistoryDataSearchConditionEditor<ProcessStopSearchCondition>.Config { get; } = new ProcessStopSearchCondition();
        // Explicitly implemented, so the public Type above does not apply to process stop.
        MessageType IHistoryDataSearchConditionEditor<ProcessStopSearchCondition>.Type => MessageType.ProcessStop;
    }
}
