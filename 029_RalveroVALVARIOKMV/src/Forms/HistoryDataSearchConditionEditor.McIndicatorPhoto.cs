/*
 * Implements the search-condition editor contract for three message kinds: machine indicator data,
 * photos and AI alarms. Each kind keeps one condition object for the editor's lifetime.
 * ConfigToCtl pushes that condition into the form controls, CtlToConfig reads the controls back
 * into it, and GetData sends it to the service for one page of rows. Controls such as
 * dateRangeCtrl, sortColumnCtrl and pnlMcSearch serve every kind, so they show whatever the most
 * recent ConfigToCtl wrote. GetData reads only the stored condition, so CtlToConfig has to run
 * first for the user's edits to reach the query.
 */
namespace Ralvero.VALVARIO.KMV.Forms {
    using Ralvero.Common;
    using Ralvero.Common.Data;
    using Ralvero.Common.UI;
    using Ralvero.VALVARIO.KMV.Controls;
    using Ralvero.VALVARIO.KMV.DataSources;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;

    /// <summary>
    /// 過去データの検索条件指定用画面
    /// </summary>
    public partial class HistoryDataSearchConditionEditor
        : ConfigCtlBase
        , IHistoryDataSearchConditionEditor<GalleVio.AzureDb.SearchConditions.ImageJudgeSearchCondition>
        , IHistoryDataSearchConditionEditor<GalleVio.AzureDb.SearchConditions.AggregateSearchCondition>
        , IHistoryDataSearchConditionEditor<GalleVio.AzureDb.SearchConditions.CraneInspectionSearchCondition>
        , IHistoryDataSearchConditionEditor<GalleVio.AzureDb.SearchConditions.HobSearchCondition>
        , IHistoryDataSearchConditionEditor<GalleVio.AzureDb.SearchConditions.ConsumableChangeSearchCondition>
        , IHistoryDataSearchConditionEditor<GalleVio.AzureDb.SearchConditions.ProcessRecordSearchCondition>        
        , IHistoryDataSearchConditionEditor<GalleVio.AzureDb.SearchConditions.McIndicatorDataSearchCondition>
        , IHistoryDataSearchConditionEditor<GalleVio.AzureDb.SearchConditions.PhotoSearchCondition>
        , IHistoryDataSearchConditionEditor<GalleVio.AzureDb.SearchConditions.AiAlarmSearchCondition>        
        , IHistoryDataSearchConditionEditor<GalleVio.AzureDb.SearchConditions.AlarmSearchCondition>
        , IHistoryDataSearchConditionEditor<GalleVio.AzureDb.SearchConditions.AnonymousCuttingConditionSearchCondition>
        , IHistoryDataSearchConditionEditor<GalleVio.AzureDb.SearchConditions.CuttingChipsChangeSearchCondition>
        , IHistoryDataSearchConditionEditor<GalleVio.AzureDb.SearchConditions.CuttingConditionSearchCondition>
        , IHistoryDataSearchConditionEditor<GalleVio.AzureDb.SearchConditions.LatestCuttingConditionSearchCondition>
        , IHistoryDataSearchConditionEditor<GalleVio.AzureDb.SearchConditions.LatestWeldingConditionSearchCondition>
        , IHistoryDataSearchConditionEditor<GalleVio.AzureDb.SearchConditions.McPowerOnOffSearchCondition>
        , IHistoryDataSearchConditionEditor<GalleVio.AzureDb.SearchConditions.MeasStartEndSearchCondition>        
        , IHistoryDataSearchConditionEditor<GalleVio.AzureDb.SearchConditions.ProcessEndSearchCondition>
        , IHistoryDataSearchConditionEditor<GalleVio.AzureDb.SearchConditions.ProcessPauseSearchCondition>
        , IHistoryDataSearchConditionEditor<GalleVio.AzureDb.SearchConditions.ProcessStartSearchCondition>
        , IHistoryDataSearchConditionEditor<GalleVio.AzureDb.SearchConditions.ProcessStopSearchCondition>
        , IHistoryDataSearchConditionEditor<GalleVio.AzureDb.SearchConditions.ProductionVolumeSearchCondition>
        , IHistoryDataSearchConditionEditor<GalleVio.AzureDb.SearchConditions.ToolingListSearchCondition>
        , IHistoryDataSearchConditionEditor<GalleVio.AzureDb.SearchConditions.WeldingConditionSearchCondition>
    {
        // The interface members below are explicit implementations and can only be reached through
        // an interface-typed reference, so this property returns this instance viewed as the
        // indicator-data editor.
        private IHistoryDataSearchConditionEditor<GalleVio.AzureDb.SearchConditions.McIndicatorDataSearchCondition> McIndicatorData => this;
        // Created once with the instance and never replaced, so CtlToConfig, Reset, Validate and
        // GetData all act on the same object, separate from the Photo and AiAlarm conditions.
        GalleVio.AzureDb.SearchConditions.McIndicatorDataSearchCondition IHistoryDataSearchConditionEditor<GalleVio.AzureDb.SearchConditions.McIndicatorDataSearchCondition>.Config { get; } = new GalleVio.AzureDb.SearchConditions.McIndicatorDataSearchCondition();
        GalleVio.AzureDb.MessageType IHistoryDataSearchConditionEditor<GalleVio.AzureDb.SearchConditions.McIndicatorDataSearchCondition>.Type => GalleVio.AzureDb.MessageType.McIndicatorData;

        // Copies the stored condition into the controls in groups: date range, sort, machine
        // filter, then indicator-name filter.
        void IHistoryDataSearchConditionEditor<GalleVio.AzureDb.SearchConditions.McIndicatorDataSearchCondition>.ConfigToCtl() {
            var config = McIndicatorData.Config;

            this.dateRangeCtrl.SetValue(config.FromDate, config.ToDate);
            // The column type argument is paired with the stored sort property name and direction.
            this.SetSortColumn<McIndicatorDataColumns>(config.SortColumn, config.Acending);

            this.pnlMcSearch.TitleChecked = config.McIdFilterEnabled;
            this.RefreshSelectedMcInfos(config);

            this.mcIndicatorNameSelectCtrl.TitleChecked = config.IndicatorNameFilterEnabled;
            // A null IndicatorNameList reaches SetItems as null through the null-conditional
            // operator; otherwise each entry is turned into display text with ToString.
            this.mcIndicatorNameSelectCtrl.SetItems(config.IndicatorNameList?.Select(x => x.ToString()));
        }
        void IHistoryDataSearchConditionEditor<GalleVio.AzureDb.SearchConditions.McIndicatorDataSearchCondition>.CtlToConfig() {
            var config = McIndicatorData.Config;

            (config.FromDate, config.ToDate) = this.dateRangeCtrl.GetValue();
            config.SortColumn = this.sortColumnCtrl.PropertyName;
            config.Acending = this.sortColumnCtrl.Ascending;

            config.McIdFilterEnabled = this.pnlMcSearch.TitleChecked;
            // The machine id list is read even when the machine filter is off, unlike the
            // indicator names below.
            config.SelectedMcIdList = this.GetSelectedMcIds();

            config.IndicatorNameFilterEnabled = this.mcIndicatorNameSelectCtrl.TitleChecked;
            // With the filter unchecked the list is stored as null, so a disabled filter carries
            // no names from an earlier search into the condition.
            config.IndicatorNameList = config.IndicatorNameFilterEnabled ? this.mcIndicatorNameSelectCtrl.GetItems() : null;
        }

        (IList, int, string) IHistoryDataSearchConditionEditor<GalleVio.AzureDb.SearchConditions.McIndicatorDataSearchCondition>.GetData(int offset, int limit, bool forGrid)
        {
            // The service call takes limit before offset, the reverse of this method's parameters.
            // Each result is converted with ToColumns, and the rows are returned together with the
            // service's Count and Message.
            var ret = Program.Service.SearchDwhMcIndicatorData(McIndicatorData.Config, limit, offset);
            return (ret.ResultList.Select(s => s.ToColumns()).ToList(), ret.Count, ret.Message);
        }
        // Only turns controls on; this method never hides anything.
        void IHistoryDataSearchConditionEditor<GalleVio.AzureDb.SearchConditions.McIndicatorDataSearchCondition>.SetConditionVisibility() {
            this.mcIndicatorNameSelectCtrl.Visible = true;
        }
        void IHistoryDataSearchConditionEditor<GalleVio.AzureDb.SearchConditions.McIndicatorDataSearchCondition>.Reset() {
            // Clears the stored condition only; the controls keep showing the old values until
            // ConfigToCtl runs again.
            McIndicatorData.Config.Clear();
        }
        void IHistoryDataSearchConditionEditor<GalleVio.AzureDb.SearchConditions.McIndicatorDataSearchCondition>.Validate() {
            McIndicatorData.Config.Validate();
        }

        private IHistoryDataSearchConditionEditor<GalleVio.AzureDb.SearchConditions.PhotoSearchCondition> Photo => this;
        GalleVio.AzureDb.SearchConditions.PhotoSearchCondition IHistoryDataSearchConditionEditor<GalleVio.AzureDb.SearchConditions.PhotoSearchCondition>.Config { get; } = new GalleVio.AzureDb.SearchConditions.PhotoSearchCondition();
        GalleVio.AzureDb.MessageType IHistoryDataSearchConditionEditor<GalleVio.AzureDb.SearchConditions.PhotoSearchCondition>.Type => GalleVio.AzureDb.MessageType.Photo;

        // Same pattern as the indicator editor, with many more filter groups, each written as an
        // enable flag followed by its selected values.
        void IHistoryDataSearchConditionEditor<GalleVio.AzureDb.SearchConditions.PhotoSearchCondition>.ConfigToCtl() {
            var config = Photo.Config;

            this.dateRangeCtrl.SetValue(config.FromDate, config.ToDate);
            this.SetSortColumn<PhotoColumns>(config.SortColumn, config.Acending);

            this.pnlMcSearch.TitleChecked = config.McIdFilterEnabled;
            this.RefreshSelectedMcInfos(config);

            this.cameraNameSelectCtrl.TitleChecked = config.CameraNameFilterEnabled;
            this.cameraNameSelectCtrl.SetItems(config.SelectedCameraNameList?.Select(x => x.ToString()));

            // Each of the six timing checkboxes mirrors one When flag. The flags are copied
            // whether or not the timing filter is enabled.
            this.photoTimingSelectCtrl.TitleChecked = config.TimingFilterEnabled;
            this.chkWhenMacroChangedEnabled.Checked = config.WhenMacroChangedEnabled;
            this.chkWhenProcessEndEnabled.Checked = config.WhenProcessEndEnabled;
            this.chkWhenPauseEnabled.Checked = config.WhenPauseEnabled;
            this.chkWhenAlarmEnabled.Checked = config.WhenAlarmEnabled;
            this.chkWhenAiAlarmEnabled.Checked = config.WhenAiAlarmEnabled;
            this.chkWhenDataChangedEnabled.Checked = config.WhenDataChangedEnabled;

            this.isDriveRecorderSelectCtrl.TitleChecked = config.IsDriveRecorderFilterEnabled;
            // Only the "true" radio button is written from SelectedIsDriveRecorder, and
            // CtlToConfig reads back that same button.
            this.rbIsDriveRecorderTrue.Checked = config.SelectedIsDriveRecorder;

            this.toolSelectCtrl.TitleChecked = config.ToolNameFilterEnabled;
            this.toolSelectCtrl.SetItems(config.SelectedToolNameList?.Select(x => x.ToString()));

            this.toolNoSelectCtrl.TitleChecked = config.ToolNoFilterEnabled;
            this.toolNoSelectCtrl.SetItems(config.SelectedToolNoList?.Select(x => x.ToString()));

            this.chkWorkId.Checked = config.WorkIdFilterEnabled;
            // ToList copies the stored ids, and null becomes an empty list, so SelectedWorkIds is
            // never null afterwards and edits to it leave the condition untouched.
            this.SelectedWorkIds = config.SelectedWorkIdList?.ToList() ?? new List<string>();

            this.workPartsNoSelectCtrl.TitleChecked = config.WorkPartsNoFilterEnabled;
            // Work part numbers and process names go to SetItems as stored, without the ToString
            // conversion used for the other lists.
            this.workPartsNoSelectCtrl.SetItems(config.SelectedWorkPartsNoList);

            this.chkWorkPartsName.Checked = config.WorkPartsNameFilterEnabled;
            this.SelectedWorkPartsNames = config.SelectedWorkPartsNameList?.ToList() ?? new List<string>();

            this.processNameSelectCtrl.TitleChecked = config.ProcessNameFilterEnabled;
            this.processNameSelectCtrl.SetItems(config.SelectedProcessNameList);

            this.chkMainProgram.Checked = config.MainProgramFilterEnabled;
            this.SelectedMainPrograms = config.SelectedMainProgramList?.ToList() ?? new List<string>();
        }
        // Reads every group back, storing null for the selected values of each disabled filter
        // except tool numbers.
        void IHistoryDataSearchConditionEditor<GalleVio.AzureDb.SearchConditions.PhotoSearchCondition>.CtlToConfig() {
            var config = Photo.Config;

            (config.FromDate, config.ToDate) = this.dateRangeCtrl.GetValue();
            config.SortColumn = this.sortColumnCtrl.PropertyName;
            config.Acending = this.sortColumnCtrl.Ascending;

            config.McIdFilterEnabled = this.pnlMcSearch.TitleChecked;
            config.SelectedMcIdList = this.GetSelectedMcIds();

            config.CameraNameFilterEnabled = this.cameraNameSelectCtrl.TitleChecked;
            config.SelectedCameraNameList = config.CameraNameFilterEnabled ? this.cameraNameSelectCtrl.GetItems() : null;

            config.TimingFilterEnabled = this.photoTimingSelectCtrl.TitleChecked;
            config.WhenMacroChangedEnabled = this.chkWhenMacroChangedEnabled.Checked;
            config.WhenProcessEndEnabled = this.chkWhenProcessEndEnabled.Checked;
            config.WhenPauseEnabled = this.chkWhenPauseEnabled.Checked;
            config.WhenAlarmEnabled = this.chkWhenAlarmEnabled.Checked;
            config.WhenAiAlarmEnabled = this.chkWhenAiAlarmEnabled.Checked;
            config.WhenDataChangedEnabled = this.chkWhenDataChangedEnabled.Checked;

            config.IsDriveRecorderFilterEnabled = isDriveRecorderSelectCtrl.TitleChecked;
            // The drive-recorder value comes from the "true" button alone.
            config.SelectedIsDriveRecorder = this.rbIsDriveRecorderTrue.Checked;

            config.ToolNameFilterEnabled = this.toolSelectCtrl.TitleChecked;
            config.SelectedToolNameList = config.ToolNameFilterEnabled ? this.toolSelectCtrl.GetItems() : null;

            config.ToolNoFilterEnabled = this.toolNoSelectCtrl.TitleChecked;
            // Tool numbers are always stored, whether or not the filter is checked. Each item is
            // converted with ToInt, so this list is never null after this step.
            config.SelectedToolNoList = this.toolNoSelectCtrl.GetItems().Select(x => x.ToInt()).ToList();

            config.WorkIdFilterEnabled = this.chkWorkId.Checked;
            // ToList stores a copy, so later edits to SelectedWorkIds do not change the condition
            // until the next CtlToConfig.
            config.SelectedWorkIdList = config.WorkIdFilterEnabled ? this.SelectedWorkIds.ToList() : null;

            config.WorkPartsNoFilterEnabled = this.workPartsNoSelectCtrl.TitleChecked;
            config.SelectedWorkPartsNoList = config.WorkPartsNoFilterEnabled ? this.workPartsNoSelectCtrl.GetItems() : null;

            config.WorkPartsNameFilterEnabled = this.chkWorkPartsName.Checked;
            config.SelectedWorkPartsNameList = config.WorkPartsNameFilterEnabled ? this.SelectedWorkPartsNames.ToList() : null;

            config.ProcessNameFilterEnabled = this.processNameSelectCtrl.TitleChecked;
            config.SelectedProcessNameList = config.ProcessNameFilterEnabled ? this.processNameSelectCtrl.GetItems() : null;

            config.MainProgramFilterEnabled = this.chkMainProgram.Checked;
            config.SelectedMainProgramList = config.MainProgramFilterEnabled ? this.SelectedMainPrograms.ToList() : null;
        }

        (IList, int, string) IHistoryDataSearchConditionEditor<GalleVio.AzureDb.SearchConditions.PhotoSearchCondition>.GetData(int offset, int limit, bool forGrid)
        {
            // As with indicator data, limit is passed before offset.
            var ret = Program.Service.SearchDwhPhoto(Photo.Config, limit, offset);
            return (ret.ResultList.Select(s => s.ToColumns()).ToList(), ret.Count, ret.Message);
        }
        // Turns on the ten filter controls photo searches use; controls for other kinds are left
        // as they are.
        void IHistoryDataSearchConditionEditor<GalleVio.AzureDb.SearchConditions.PhotoSearchCondition>.SetConditionVisibility() {
            this.cameraNameSelectCtrl.Visible = true;
            this.photoTimingSelectCtrl.Visible = true;
            this.isDriveRecorderSelectCtrl.Visible = true;
            this.toolSelectCtrl.Visible = true;
            this.toolNoSelectCtrl.Visible = true;
            this.pnlWorkId.Visible = true;
            this.workPartsNoSelectCtrl.Visible = true;
            this.pnlWorkPartsName.Visible = true;
            this.processNameSelectCtrl.Visible = true;
            this.pnlMainProgram.Visible = true;
        }
        void IHistoryDataSearchConditionEditor<GalleVio.AzureDb.SearchConditions.PhotoSearchCondition>.Reset() {
            // Resets only the photo condition; the other kinds' conditions are unaffected.
            Photo.Config.Clear();
        }
        void IHistoryDataSearchConditionEditor<GalleVio.AzureDb.SearchConditions.PhotoSearchCondition>.Validate() {
            // Delegates validation of the photo condition to the condition object.
            Photo.Config.Validate();
        }

        private IHistoryDataSearchConditionEditor<GalleVio.AzureDb.SearchConditions.AiAlarmSearchCondition> AiAlarm => this;
        GalleVio.AzureDb.SearchConditions.AiAlarmSearchCondition IHistoryDataSearchConditionEditor<GalleVio.AzureDb.SearchConditions.AiAlarmSearchCondition>.Config { get; } = new GalleVio.AzureDb.SearchConditions.AiAlarmSearchCondition();
        GalleVio.AzureDb.MessageType IHistoryDataSearchConditionEditor<GalleVio.AzureDb.SearchConditions.AiAlarmSearchCondition>.Type => GalleVio.AzureDb.MessageType.AiAlarm;

        // Besides the common groups, the learning-result filter takes control of the machine
        // filter while it is active.
        void IHistoryDataSearchConditionEditor<GalleVio.AzureDb.SearchConditions.AiAlarmSearchCondition>.ConfigToCtl() {
            var config = AiAlarm.Config;

            this.dateRangeCtrl.SetValue(config.FromDate, config.ToDate);
            this.SetSortColumn<AiAlarmColumns>(config.SortColumn, config.Acending);

            this.pnlLearningResultNameSelect.TitleChecked = config.LearningResultNameFilterEnabled;
            // The learning-result names are shown only as label text joined by line breaks. No
            // control edits them, so CtlToConfig either keeps the stored list or clears it. The
            // null-forgiving operator only suppresses the nullable warning.
            this.lblLearningResultNameSelect.Text = config.SelectedLearningResultNameList!.JoinStr("\n");

            // While the learning-result filter is on, the machine panel is forced checked and
            // disabled. Example: McIdFilterEnabled false and LearningResultNameFilterEnabled true
            // give TitleChecked true and Enabled false.
            this.pnlMcSearch.TitleChecked = config.McIdFilterEnabled || config.LearningResultNameFilterEnabled;
            this.pnlMcSearch.Enabled = !config.LearningResultNameFilterEnabled;
            this.RefreshSelectedMcInfos(config);

            this.chkWorkId.Checked = config.WorkIdFilterEnabled;
            // A null or empty stored list both become a fresh empty list; otherwise a copy is
            // taken.
            this.SelectedWorkIds = config.SelectedWorkIdList.IsNullOrEmpty() ? new List<string>() : config.SelectedWorkIdList.ToList();

            this.workPartsNoSelectCtrl.TitleChecked = config.WorkPartsNoFilterEnabled;
            this.workPartsNoSelectCtrl.SetItems(config.SelectedWorkPartsNoList);

            this.chkWorkPartsName.Checked = config.WorkPartsNameFilterEnabled;
            this.SelectedWorkPartsNames = config.SelectedWorkPartsNameList.IsNullOrEmpty() ? new List<string>() : config.SelectedWorkPartsNameList.ToList();

            this.processNameSelectCtrl.TitleChecked = config.ProcessNameFilterEnabled;
            this.processNameSelectCtrl.SetItems(config.SelectedProcessNameList);

            this.toolNoSelectCtrl.TitleChecked = config.ToolNoFilterEnabled;
            this.toolNoSelectCtrl.SetItems(config.SelectedToolNoList?.Select(x => x.ToString()));

            this.chkMainProgram.Checked = config.MainProgramFilterEnabled;
            this.SelectedMainPrograms = config.SelectedMainProgramList.IsNullOrEmpty() ? new List<string>() : config.SelectedMainProgramList.ToList();

            this.aiAlarmResultPanel.TitleChecked = config.ResultEnabled;
            // The switch is on only when the stored results contain 異常. Contains is called
            // directly, so SelectedResultList must be non-null here.
            this.aiAlarmResultBool.Value = config.SelectedResultList.Contains(GalleVio.Ai.AiAlarmResultType.異常);
        }
        // Reads the controls back; the order of the learning-result and machine steps matters.
        void IHistoryDataSearchConditionEditor<GalleVio.AzureDb.SearchConditions.AiAlarmSearchCondition>.CtlToConfig() {
            var config = AiAlarm.Config;
            (config.FromDate, config.ToDate) = this.dateRangeCtrl.GetValue();
            config.SortColumn = this.sortColumnCtrl.PropertyName;
            config.Acending = this.sortColumnCtrl.Ascending;

            // This compares the previous flag with the panel before the flag is overwritten below.
            // If the learning-result filter was on and the user has unchecked it, the machine
            // panel's forced check is undone, and McIdFilterEnabled then reads false. Example:
            // stored flag true, panel now false, so pnlMcSearch is unchecked. Once the next line
            // runs, the flag equals the panel, so this test could never pass after it.
            if (config.LearningResultNameFilterEnabled && this.pnlLearningResultNameSelect.TitleChecked.Not())
                this.pnlMcSearch.TitleChecked = false;

            config.LearningResultNameFilterEnabled = this.pnlLearningResultNameSelect.TitleChecked;
            // Names are dropped only when the filter is off. When it stays on, the existing list
            // is kept as it is.
            if (config.LearningResultNameFilterEnabled.Not())
                config.SelectedLearningResultNameList = null;

            config.McIdFilterEnabled = this.pnlMcSearch.TitleChecked;
            config.SelectedMcIdList = this.GetSelectedMcIds();

            config.WorkIdFilterEnabled = this.chkWorkId.Checked;
            config.SelectedWorkIdList = config.WorkIdFilterEnabled ? this.SelectedWorkIds.ToList() : null;

            config.WorkPartsNoFilterEnabled = this.workPartsNoSelectCtrl.TitleChecked;
            config.SelectedWorkPartsNoList = config.WorkPartsNoFilterEnabled ? this.workPartsNoSelectCtrl.GetItems() : null;

            config.WorkPartsNameFilterEnabled = this.chkWorkPartsName.Checked;
            config.SelectedWorkPartsNameList = config.WorkPartsNameFilterEnabled ? this.SelectedWorkPartsNames.ToList() : null;

            config.ProcessNameFilterEnabled = this.processNameSelectCtrl.TitleChecked;
            config.SelectedProcessNameList = config.ProcessNameFilterEnabled ? this.processNameSelectCtrl.GetItems() : null;

            config.ToolNoFilterEnabled = this.toolNoSelectCtrl.TitleChecked;
            // As in the photo editor, tool numbers are stored even with the filter off, converted
            // with ToInt.
            config.SelectedToolNoList = this.toolNoSelectCtrl.GetItems().Select(x => x.ToInt()).ToList();

            config.MainProgramFilterEnabled = this.chkMainProgram.Checked;
            config.SelectedMainProgramList = config.MainProgramFilterEnabled ? this.SelectedMainPrograms.ToList() : null;

            config.ResultEnabled = this.aiAlarmResultPanel.TitleChecked;
            // The switch picks the result list: on gives every type from GetAll, off gives a
            // one-item list holding only 正常. The list is written whether or not ResultEnabled is
            // set, and ConfigToCtl reads it back as whether 異常 is present.
            config.SelectedResultList = this.aiAlarmResultBool.Value ? GalleVio.Ai.AiAlarmResultTypeMixIn.GetAll() : List.New<GalleVio.Ai.AiAlarmResultType>(GalleVio.Ai.AiAlarmResultType.正常);
        }
    }
}
