/*
 * Implements the generic search-condition editor interface for three history kinds: machine
 * indicator data, photos and AI judgement alarms. Each kind reaches its explicitly implemented
 * members through a property that casts the control to that interface, and keeps its own condition
 * object. ConfigToCtl copies that object into the shared on-screen controls (date range, sort
 * column, machine panel, multi-select controls), and CtlToConfig copies the controls back. GetData
 * passes the condition and paging values to Program.Service and maps each result row through
 * CommonColumns.ToColumns. Because many kinds share one set of controls, SetConditionVisibility
 * turns on the ones a kind uses.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Ralvero.Common;
using Ralvero.Common.Data;
using Ralvero.Common.UI;
using Ralvero.VALVARIO.KMLib;
using Ralvero.VALVARIO.KMLib.Controls;
using Ralvero.VALVARIO.KMV.Controls;
using Ralvero.VALVARIO.KMV.DataSources;
using GalleVio;
using GalleVio.AzureDb;
using GalleVio.AzureDb.SearchConditions;
using GalleVio.Ai;

namespace Ralvero.VALVARIO.KMV.Forms
{
    public partial class HistoryDataSearchConditionEditor 
        : ConfigCtlBase,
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
        #region McIndicator
        // Every interface member is implemented explicitly, and the same member names exist for
        // each condition type, so code in this class calls them through this typed view of itself.
        IHistoryDataSearchConditionEditor<McIndicatorDataSearchCondition> McIndicatorData => this;

        // Get-only with no initializer, so it can only be assigned during construction. The same
        // object is then edited in place by ConfigToCtl, CtlToConfig, Reset and GetData.
        McIndicatorDataSearchCondition IHistoryDataSearchConditionEditor<McIndicatorDataSearchCondition>.Config { get; }

        MessageType IHistoryDataSearchConditionEditor<McIndicatorDataSearchCondition>.Type => MessageType.McIndicatorData;

        // Fills the controls from the condition. Values read back later by CtlToConfig come from
        // these same controls.
        void IHistoryDataSearchConditionEditor<McIndicatorDataSearchCondition>.ConfigToCtl()
        {
            var cond = McIndicatorData.Config;
            dateRangeCtrl.SetValue(cond.FromDate, cond.ToDate);
            // The type argument selects the column set for this kind, and the stored column and
            // direction are applied to the sort control.
            SetSortColumn<McIndicatorDataColumns>(cond.SortColumn, cond.Acending);

            pnlMcSearch.TitleChecked = cond.McIdFilterEnabled;
            // Receives the whole condition object, not only the id list.
            RefreshSelectedMcInfos(cond);

            mcIndicatorNameSelectCtrl.TitleChecked = cond.IndicatorNameFilterEnabled;
            // When the stored list is null, the null-conditional passes null to SetItems instead
            // of an empty sequence.
            this.mcIndicatorNameSelectCtrl.SetItems(cond.IndicatorNameList?.Select(x => x.ToString()));
        }

        // Reverse of ConfigToCtl. It runs before GetData so that the search uses what is on
        // screen.
        void IHistoryDataSearchConditionEditor<McIndicatorDataSearchCondition>.CtlToConfig()
        {
            var cond = McIndicatorData.Config;
            (cond.FromDate, cond.ToDate) = dateRangeCtrl.GetValue();
            cond.SortColumn = sortColumnCtrl.PropertyName;
            cond.Acending = sortColumnCtrl.Ascending;

            cond.McIdFilterEnabled = pnlMcSearch.TitleChecked;
            // The machine id list is stored even when the filter is unchecked. The enabled flag is
            // what tells the two states apart.
            cond.SelectedMcIdList = GetSelectedMcIds();

            cond.IndicatorNameFilterEnabled = mcIndicatorNameSelectCtrl.TitleChecked;
            // With the filter unchecked the name list is set to null, so no names from an earlier
            // edit remain in the condition.
            cond.IndicatorNameList = cond.IndicatorNameFilterEnabled ? this.mcIndicatorNameSelectCtrl.GetItems() : null;
        }

        (IList, int, string) IHistoryDataSearchConditionEditor<McIndicatorDataSearchCondition>.GetData(int offset, int limit, bool forGrid)
        {
            // The service takes limit before offset, the reverse of this method's parameter order.
            // For example, GetData(100, 50, …) asks the service for 50 rows starting at row 100.
            var result = Program.Service.SearchDwhMcIndicatorData(McIndicatorData.Config, limit, offset);
            var ans = result.ResultList.Select(s => CommonColumns.ToColumns(s)).ToList();
            // Returns the mapped page of rows, the total hit count reported by the service, and
            // its message.
            return (ans, result.Count, result.Message);
        }

        void IHistoryDataSearchConditionEditor<McIndicatorDataSearchCondition>.SetConditionVisibility()
        {
            // Indicator data needs only the indicator name selector on top of the common controls.
            mcIndicatorNameSelectCtrl.Visible = true;
        }

        void IHistoryDataSearchConditionEditor<McIndicatorDataSearchCondition>.Reset()
        {
            // Only the condition object is cleared. The controls keep their old values until
            // ConfigToCtl runs again.
            McIndicatorData.Config.Clear();
        }

        void IHistoryDataSearchConditionEditor<McIndicatorDataSearchCondition>.Validate()
        {
            McIndicatorData.Config.Validate();
        }

        // Opens a dialog seeded with the current indicator names and the machine ids held in the
        // condition. Those ids are the ones last written by CtlToConfig, so they can differ from
        // what the machine panel currently shows.
        public List<string> McIndicatorNameSelectFunc()
        {
            var form = new McIndicatorStrInputForm(
                McIndicatorData.Config.IndicatorNameList,
                McIndicatorData.Config.SelectedMcIdList);

            // On OK the stored list is replaced. On cancel it is left as it was, and either way
            // the current list is returned to the caller.
            if (form.ShowDialogAndDispose().IsOk())
            {
                McIndicatorData.Config.IndicatorNameList = form.GetItems();
            }
            return McIndicatorData.Config.IndicatorNameList;
        }
        #endregion
        #region 写真History
        IHistoryDataSearchConditionEditor<PhotoSearchCondition> Photo => this;

        // Like the indicator condition, this is set once during construction and edited in place
        // afterwards.
        PhotoSearchCondition IHistoryDataSearchConditionEditor<PhotoSearchCondition>.Config { get; }

        MessageType IHistoryDataSearchConditionEditor<PhotoSearchCondition>.Type => MessageType.Photo;

        void IHistoryDataSearchConditionEditor<PhotoSearchCondition>.ConfigToCtl()
        {
            var cond = Photo.Config;
            dateRangeCtrl.SetValue(cond.FromDate, cond.ToDate);
            // Uses the photo column set, so sort choices differ from the indicator kind.
            SetSortColumn<PhotoColumns>(cond.SortColumn, cond.Acending);

            pnlMcSearch.TitleChecked = cond.McIdFilterEnabled;
            RefreshSelectedMcInfos(cond);

            this.cameraNameSelectCtrl.TitleChecked = cond.CameraNameFilterEnabled;
            this.cameraNameSelectCtrl.SetItems(cond.SelectedCameraNameList?.Select(x => x.ToString()));

            // The timing panel's checkbox enables the timing filter. Each check box below stores
            // one timing flag independently of that switch.
            this.photoTimingSelectCtrl.TitleChecked = cond.TimingFilterEnabled;
            this.chkWhenMacroChangedEnabled.Checked = cond.WhenMacroChangedEnabled;
            this.chkWhenProcessEndEnabled.Checked = cond.WhenProcessEndEnabled;
            this.chkWhenPauseEnabled.Checked = cond.WhenPauseEnabled;
            this.chkWhenAlarmEnabled.Checked = cond.WhenAlarmEnabled;
            this.chkWhenAiAlarmEnabled.Checked = cond.WhenAiAlarmEnabled;
            this.chkWhenDataChangedEnabled.Checked = cond.WhenDataChangedEnabled;

            this.isDriveRecorderSelectCtrl.TitleChecked = cond.IsDriveRecorderFilterEnabled;
            // Only the "true" radio button is written. Setting it to false relies on the paired
            // button taking the other state.
            this.rbIsDriveRecorderTrue.Checked = cond.SelectedIsDriveRecorder;

            this.toolSelectCtrl.TitleChecked = cond.ToolNameFilterEnabled;
            this.toolSelectCtrl.SetItems(cond.SelectedToolNameList?.Select(x => x.ToString()));
            this.toolNoSelectCtrl.TitleChecked = cond.ToolNoFilterEnabled;
            this.toolNoSelectCtrl.SetItems(cond.SelectedToolNoList?.Select(x => x.ToString()));

            this.chkWorkId.Checked = cond.WorkIdFilterEnabled;
            // A null stored list becomes an empty list, so the later ToList call in CtlToConfig
            // always has a list to copy.
            this.SelectedWorkIds = cond.SelectedWorkIdList?.ToList() ?? new List<string>();
            this.workPartsNoSelectCtrl.TitleChecked = cond.WorkPartsNoFilterEnabled;
            // Work parts numbers are already strings, so the list is passed as is, with no
            // conversion.
            this.workPartsNoSelectCtrl.SetItems(cond.SelectedWorkPartsNoList);
            this.chkWorkPartsName.Checked = cond.WorkPartsNameFilterEnabled;
            this.SelectedWorkPartsNames = cond.SelectedWorkPartsNameList?.ToList() ?? new List<string>();

            this.processNameSelectCtrl.TitleChecked = cond.ProcessNameFilterEnabled;
            this.processNameSelectCtrl.SetItems(cond.SelectedProcessNameList);

            this.chkMainProgram.Checked = cond.MainProgramFilterEnabled;
            this.SelectedMainPrograms = cond.SelectedMainProgramList?.ToList() ?? new List<string>();
        }

        void IHistoryDataSearchConditionEditor<PhotoSearchCondition>.CtlToConfig()
        {
            var cond = Photo.Config;
            (cond.FromDate, cond.ToDate) = dateRangeCtrl.GetValue();
            cond.SortColumn = sortColumnCtrl.PropertyName;
            cond.Acending = sortColumnCtrl.Ascending;

            cond.McIdFilterEnabled = pnlMcSearch.TitleChecked;
            cond.SelectedMcIdList = GetSelectedMcIds();

            cond.CameraNameFilterEnabled = cameraNameSelectCtrl.TitleChecked;
            // As with other filters here, an unchecked filter leaves the stored list null.
            cond.SelectedCameraNameList = cond.CameraNameFilterEnabled ? cameraNameSelectCtrl.GetItems() : null;

            cond.TimingFilterEnabled = this.photoTimingSelectCtrl.TitleChecked;
            cond.WhenMacroChangedEnabled = this.chkWhenMacroChangedEnabled.Checked;
            cond.WhenProcessEndEnabled = this.chkWhenProcessEndEnabled.Checked;
            cond.WhenPauseEnabled = this.chkWhenPauseEnabled.Checked;
            cond.WhenAlarmEnabled = this.chkWhenAlarmEnabled.Checked;
            cond.WhenAiAlarmEnabled = this.chkWhenAiAlarmEnabled.Checked;
            cond.WhenDataChangedEnabled = this.chkWhenDataChangedEnabled.Checked;

            cond.IsDriveRecorderFilterEnabled = this.isDriveRecorderSelectCtrl.TitleChecked;
            // Saves the state of the "true" button alone, so false means the other option was
            // chosen.
            cond.SelectedIsDriveRecorder = this.rbIsDriveRecorderTrue.Checked;

            cond.ToolNameFilterEnabled = this.toolSelectCtrl.TitleChecked;
            cond.SelectedToolNameList = cond.ToolNameFilterEnabled ? this.toolSelectCtrl.GetItems() : null;

            cond.ToolNoFilterEnabled = this.toolNoSelectCtrl.TitleChecked;
            // Unlike the other lists, tool numbers are stored whether or not the filter is
            // checked. Each item is converted with ToInt, so "12" becomes 12.
            cond.SelectedToolNoList = this.toolNoSelectCtrl.GetItems().Select(x => x.ToInt()).ToList();

            cond.WorkIdFilterEnabled = this.chkWorkId.Checked;
            // A copy of the working list is stored, so later edits to SelectedWorkIds do not
            // change the condition.
            cond.SelectedWorkIdList = cond.WorkIdFilterEnabled ? SelectedWorkIds.ToList() : null;

            cond.WorkPartsNoFilterEnabled = this.workPartsNoSelectCtrl.TitleChecked;
            cond.SelectedWorkPartsNoList = cond.WorkPartsNoFilterEnabled ? this.workPartsNoSelectCtrl.GetItems() : null;

            cond.WorkPartsNameFilterEnabled = this.chkWorkPartsName.Checked;
            cond.SelectedWorkPartsNameList = cond.WorkPartsNameFilterEnabled ? SelectedWorkPartsNames.ToList() : null;

            cond.ProcessNameFilterEnabled = this.processNameSelectCtrl.TitleChecked;
            cond.SelectedProcessNameList = cond.ProcessNameFilterEnabled ? this.processNameSelectCtrl.GetItems() : null;

            cond.MainProgramFilterEnabled = this.chkMainProgram.Checked;
            cond.SelectedMainProgramList = cond.MainProgramFilterEnabled ? SelectedMainPrograms.ToList() : null;
        }

        (IList, int, string) IHistoryDataSearchConditionEditor<PhotoSearchCondition>.GetData(int offset, int limit, bool forGrid)
        {
            // Same paging order as the indicator search: limit first, then offset.
            var result = Program.Service.SearchDwhPhoto(Photo.Config, limit, offset);
            var ans = result.ResultList.Select(s => CommonColumns.ToColumns(s)).ToList();
            return (ans, result.Count, result.Message);
        }

        // Photo searches use most of the optional filters, and each panel is made visible here.
        void IHistoryDataSearchConditionEditor<PhotoSearchCondition>.SetConditionVisibility()
        {
            cameraNameSelectCtrl.Visible = true;
            photoTimingSelectCtrl.Visible = true;
            isDriveRecorderSelectCtrl.Visible = true;
            toolSelectCtrl.Visible = true;
            toolNoSelectCtrl.Visible = true;
            pnlWorkId.Visible = true;
            workPartsNoSelectCtrl.Visible = true;
            pnlWorkPartsName.Visible = true;
            processNameSelectCtrl.Visible = true;
            pnlMainProgram.Visible = true;
        }

        void IHistoryDataSearchConditionEditor<PhotoSearchCondition>.Reset()
        {
            // Clears the condition only, as with the indicator kind.
            Photo.Config.Clear();
        }

        void IHistoryDataSearchConditionEditor<PhotoSearchCondition>.Validate()
        {
            Photo.Config.Validate();
        }
        #endregion
        #region AI判定History
        IHistoryDataSearchConditionEditor<AiAlarmSearchCondition> AiAlarm => this;

        // Same lifetime as the other condition properties: set during construction and edited in
        // place afterwards.
        AiAlarmSearchCondition IHistoryDataSearchConditionEditor<AiAlarmSearchCondition>.Config { get; }

        MessageType IHistoryDataSearchConditionEditor<AiAlarmSearchCondition>.Type => MessageType.AiAlarm;

        void IHistoryDataSearchConditionEditor<AiAlarmSearchCondition>.ConfigToCtl()
        {
            var cond = AiAlarm.Config;
            dateRangeCtrl.SetValue(cond.FromDate, cond.ToDate);
            SetSortColumn<AiAlarmColumns>(cond.SortColumn, cond.Acending);

            pnlLearningResultNameSelect.TitleChecked = cond.LearningResultNameFilterEnabled;
            // The selected learning result names are shown read-only in a label, one name per
            // line.
            lblLearningResultNameSelect.Text = cond.SelectedLearningResultNameList.JoinStr("\n");

            // Selecting learning results forces the machine filter on and locks the panel. For
            // example, with McIdFilterEnabled false and LearningResultNameFilterEnabled true, the
            // panel shows checked but cannot be changed.
            pnlMcSearch.TitleChecked = cond.McIdFilterEnabled || cond.LearningResultNameFilterEnabled;
            pnlMcSearch.Enabled = !cond.LearningResultNameFilterEnabled;
            RefreshSelectedMcInfos(cond);

            this.chkWorkId.Checked = cond.WorkIdFilterEnabled;
            // Null or empty both become a new empty list. Otherwise a copy is taken, so editing
            // the working list leaves the condition unchanged.
            SelectedWorkIds = cond.SelectedWorkIdList.IsNullOrEmpty() ? new List<string>() : cond.SelectedWorkIdList.ToList();
            this.workPartsNoSelectCtrl.TitleChecked = cond.WorkPartsNoFilterEnabled;
            this.workPartsNoSelectCtrl.SetItems(cond.SelectedWorkPartsNoList);
            this.chkWorkPartsName.Checked = cond.WorkPartsNameFilterEnabled;
            SelectedWorkPartsNames = cond.SelectedWorkPartsNameList.IsNullOrEmpty() ? new List<string>() : cond.SelectedWorkPartsNameList.ToList();

            this.processNameSelectCtrl.TitleChecked = cond.ProcessNameFilterEnabled;
            this.processNameSelectCtrl.SetItems(cond.SelectedProcessNameList);

            this.toolNoSelectCtrl.TitleChecked = cond.ToolNoFilterEnabled;
            // Tool numbers are stored as integers and turned into strings for the selector.
            this.toolNoSelectCtrl.SetItems(cond.SelectedToolNoList?.Select(x => x.ToString()));

            this.chkMainProgram.Checked = cond.MainProgramFilterEnabled;
            SelectedMainPrograms = cond.SelectedMainProgramList.IsNullOrEmpty() ? new List<string>() : cond.SelectedMainProgramList.ToList();

            this.judgePanel.TitleChecked = cond.ResultEnabled;
            // The single boolean control is true exactly when Warning is among the selected result
            // types.
            this.judgeBool.Value = cond.SelectedResultList.Contains(AiAlarmResultType.Warning);
        }
        #endregion
    }
}
