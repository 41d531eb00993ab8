/*
 * A Windows Forms settings control, built on ConfigCtlBase, that edits history-data search
 * conditions and implements IHistoryDataSearchConditionEditor once for each of many condition
 * types. Most of its fields are UI controls, usually declared in groups that each belong to one
 * filter, such as a panel, a label, a selection button and an enabling check box. For
 * ImageJudgeSearchCondition, reading Config builds a fresh condition each time and fills only its
 * SortColumn from sortColumnCtrl, while Type always reports MessageType.ImageJudge. The private
 * ImageJudge property exposes the control as that interface so its explicitly implemented members
 * can be reached.
 */
using Ralvero.Common;
using Ralvero.Common.UI;
using Ralvero.VALVARIO.KMLib.Controls;
using Ralvero.VALVARIO.KMV.Controls;
using GalleVio.AzureDb;
using GalleVio.AzureDb.SearchConditions;
using Newtonsoft.Json;
using System;
using System.ComponentModel;
using System.Windows.Forms;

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
        // Starts false by field initializer, which runs before any constructor body.
        private bool _initFlag = false;

        // Container for non-visual components, following the usual Windows Forms designer pattern.
        private IContainer components;
        private ComboBox cboMessageType;
        // Filter groups from here on are declared with their parts together: an outer Panel,
        // sometimes a search or select Panel holding a Label for the current selection and a
        // KmButton to change it, and a padding Panel or PanelEx with the KmCheckBox that goes with
        // that filter.
        private Panel pnlMcSelect;
        private Label labelSelectedMc;
        private KmButton btnMcSelect;
        // This group and the material and heat treatment groups below use "check" and "label"
        // prefixes, while later groups use "chk" and "lbl"; a search for one prefix alone misses
        // some groups.
        private Panel pnlLubrication;
        private Panel pnlLubricationLabel;
        private PanelEx pnlPaddingLubrication2;
        private KmCheckBox checkLubricationSelect;
        private Panel pnlLubricationSelect;
        private Panel pnlMaterial;
        private Panel pnlMaterialLabel;
        private PanelEx pnlMaterialPadding2;
        private KmCheckBox checkMaterialSelect;
        private Panel pnlMaterialSelect;
        private Label labelSelectedMaterial;
        private KmButton btnSelectMaterial;
        private Panel pnlHeatTreatment;
        private Panel pnlHeatTreatmentLabel;
        private PanelEx pnlHeatTreatmentPadding1;
        private KmCheckBox checkHeatTreatmentSelect;
        private Panel pnlHeatTreatmentSelect;
        private Panel pnlAlarmNo;
        private Panel pnlAlarmNoSearch;
        private Label lblSelectedAlarmNo;
        private KmButton btnAlarmNo;
        // Inner panels in several groups have only numbered names, such as panel16 and panelEx6.
        // Which filter each belongs to is shown only by where it is declared, so keep it next to
        // its group when editing.
        private Panel panel16;
        private PanelEx panelEx6;
        private KmCheckBox chkAlarmNo;
        private Panel pnlAlarmContent;
        private Panel pnlAlarmContentSearch;
        private Label lblSelectedAlarmContent;
        private KmButton btnAlarmContent;
        private Panel panel20;
        private PanelEx panelEx9;
        private KmCheckBox chkAlarmContent;
        private Panel pnlPcName;
        private Panel pnlPcNameSearch;
        private Label lblSelectedPcName;
        private KmButton btnPcName;
        private Panel panel24;
        private PanelEx panelEx13;
        private KmCheckBox chkPcName;
        private Panel pnlPauseFactor;
        private Panel panel27;
        private PanelEx panelEx14;
        private KmCheckBox chkPauseFactor;
        // Three period radio buttons declared together; a fourth, rb15Min, is declared much
        // further down, so all four need checking when period choices change.
        private KmRadioButton rbMonthly;
        private KmRadioButton rbWeekly;
        private KmRadioButton rbDaily;
        private Panel pnlWorkId;
        private Panel pnlWorkIdSearch;
        private Label lblSelectedWorkId;
        private KmButton btnWorkId;
        private Panel panel22;
        private PanelEx panelEx11;
        private KmCheckBox chkWorkId;
        private Panel pnlMainProgram;
        private Panel pnlMainProgramSearch;
        private Label lblSelectedMainProgram;
        private KmButton btnMainProgram;
        private Panel panel42;
        private PanelEx panelEx22;
        private KmCheckBox chkMainProgram;
        private Panel pnlWorkPartsName;
        private Panel pnlWorkPartsNameSearch;
        private Label lblSelectedWorkPartsName;
        private KmButton btnWorkPartsName;
        private Panel panel38;
        private PanelEx panelEx18;
        private KmCheckBox chkWorkPartsName;
        private Panel pnlToolId;
        private Panel pnlToolIdSearch;
        private Label lblSelectedToolId;
        private KmButton btnToolId;
        private Panel panel40;
        private PanelEx panelEx24;
        private KmCheckBox chkToolId;
        private Panel pnlCuttingRoughness;
        private Panel pnlCuttingRoughnessSelect;
        private Panel panel45;
        private PanelEx pnlCuttingRoughness2;
        private KmCheckBox chkCuttingRoughness;
        // The pause factor search panel, label and button are declared apart from the
        // pnlPauseFactor group above, so that filter's parts are split across two places.
        private Panel pnlPauseFactorSearch;
        private Label lblSelectedPauseFactor;
        private KmButton btnPauseFactor;
        private Panel pnlWeldingPowerSupply;
        private Panel pnlWeldingPowerSupplySearch;
        private KmButton btnWeldingPowerSupply;
        private Label lblSelectedWeldingPowerSupply;
        private Panel panel5;
        private PanelEx pnlWeldingPowerSupply2;
        private KmCheckBox chkWeldingPowerSupply;
        private Panel pnlWireName;
        private Panel pnlWireNameSearch;
        private KmButton btnWireName;
        private Label lblSelectedWireName;
        private Panel panel6;
        private PanelEx pnlWireName2;
        private KmCheckBox chkWireName;
        private Panel pnlWireDiameter;
        private Panel pnlWireDiameterSearch;
        private Panel panel7;
        private PanelEx pnlWireDiameter2;
        private KmCheckBox chkWireDiameter;
        private Panel pnlGas;
        private Panel pnlGasSearch;
        private Panel panel8;
        private PanelEx pnlGas2;
        private KmCheckBox chkGas;
        private Panel pnlProtrudingLength;
        private Panel pnlProtrudingLengthSearch;
        private Panel panel9;
        private PanelEx pnlProtrudingLength2;
        private KmCheckBox chkProtrudingLength;
        private Panel pnlTorchName;
        private Panel pnlTorchNameSearch;
        private KmButton btnTorchName;
        private Label lblSelectedTorchName;
        private Panel panel10;
        private PanelEx pnlTorchName2;
        private KmCheckBox chkTorchName;
        private Panel pnlLabel;
        private Panel pnlLabelSearch;
        private KmButton btnLabel;
        private Label lblSelectedLabel;
        private Panel panel13;
        private PanelEx pnlLabel2;
        private KmCheckBox chkLabel;
        private Panel pnlJointLabel;
        private Panel pnlJointLabelSearch;
        private KmButton btnJointLabel;
        private Label lblSelectedJointLabel;
        private Panel panel14;
        private PanelEx pnlJointLabel2;
        private KmCheckBox chkJointLabel;
        // Checked list boxes for several filters are declared together here, apart from the panels
        // of their groups; wireTypes is the exception and sits inside the wire type group below.
        private KmCheckedListBox cuttingRoughnessChecks;
        private KmCheckedListBox heatTreatmentChecks;
        private KmCheckedListBox lubricationChecks;
        private KmCheckedListBox wireDiameteres;
        private KmCheckedListBox gases;
        private KmCheckedListBox protrudingLengths;
        private Panel pnlWireType;
        private Panel pnlWireTypeSearch;
        private KmCheckedListBox wireTypes;
        private Panel panel19;
        private PanelEx pnlWireType2;
        private KmCheckBox chkWireType;
        // From here on, fields are mostly composite Checkable controls. Each is one field per
        // filter, with no separate panel, label or check box fields.
        private CheckableRangeCtrl sCtrlModalS;
        private CheckableCheckedListBox ctrlG9495;
        private CheckableCheckedListBox ctrlG9697;
        private CheckableRangeCtrl sCtrlSMPerMin;
        private CheckableRangeCtrl sCtrlSRpm;
        private CheckableRangeCtrl sCtrlFMmRev;
        private CheckableRangeCtrl sCtrlFMmMin;
        private CheckableRangeCtrl sCtrlModalF;
        // The only control this part reads: for the ImageJudge editor it supplies the sort column
        // through GetSortColumn.
        private CheckableSortColumnCtrl sortColumnCtrl;
        private CheckableDateRangeCtrl dateRangeCtrl;
        private CheckablePanel pnlMessageType;
        private CheckablePanel pnlAggregateUnit;
        private CheckableRangeCtrl DiaRangeCtrl;
        private CheckableRangeCtrl wireFeedRateRangeCtrl;
        private CheckableRangeCtrl weldCurrentRangeCtrl;
        private CheckableStringsSelectCtrl toolSelectCtrl;
        private CheckablePanel pnlMcSearch;
        private CheckableStringsSelectCtrl toolNoSelectCtrl;
        private CheckableStringsSelectCtrl toolTypeSelectCtrl;
        private CheckableStringsSelectCtrl workPartsNoSelectCtrl;
        private CheckableStringsSelectCtrl processNameSelectCtrl;
        private CheckableStringsSelectCtrl productionPlanIdSelectCtrl;
        // Three controls of the same ProcessForProcessStopSearchCtrl type, one each for the next,
        // previous and second previous process.
        private ProcessForProcessStopSearchCtrl nextProcessCtrl;
        private ProcessForProcessStopSearchCtrl twoPrevProcessCtrl;
        private ProcessForProcessStopSearchCtrl prevProcessCtrl;
        private CheckableItemSelectCtrl selectToolMakerCtrl;
        private CheckableItemSelectCtrl selectHeadTypeCtrl;
        private CheckableItemSelectCtrl selectToolMaterialCtrl;
        private CheckableItemSelectCtrl selectToolMinorTypeCtrl;
        private CheckableItemSelectCtrl selectToolMajorTypeCtrl;
        private KmRadioButton rb15Min;
        private CheckableCheckedListBox EqTypeCtrl;
        private CheckableCheckedListBox usedToolSelectCtrl;
        private CheckablePanel judgePanel;
        // BoolBox declared after judgePanel, the CheckablePanel before it.
        private BoolBox judgeBool;
        private CheckableStringsSelectCtrl ctrlToolArborNoSelect;
        private CheckableStringsSelectCtrl ctrlToolHolderNoSelect;
        private CheckableStringsSelectCtrl ctrlToolModelNoSelect;
        private CheckableRangeCtrl robotBaseBRangeCtrl;
        private CheckableRangeCtrl weldingWeightRangeCtrl;
        private CheckableRangeCtrl legLengthRangeCtrl;
        private CheckableStringsSelectCtrl chkModalGCodeSelect;
        private CheckablePanel pnlLearningResultNameSelect;
        // Panel holding the button and label for the learning result name, whose CheckablePanel is
        // declared just above.
        private Panel pnl1;
        private KmButton btnLearningResultNameSelect;
        private Label lblLearningResultNameSelect;
        private CheckableCheckedListBox chkAlmAbnormality;
        private CheckableStringsSelectCtrl cameraNameSelectCtrl;
        private CheckablePanel isDriveRecorderSelectCtrl;
        private CheckablePanel photoTimingSelectCtrl;
        // Several KmCheckBox fields declared in a row; a sixth one of the same "chkWhen...Enabled"
        // pattern, chkWhenDataChangedEnabled, is declared further down.
        private KmCheckBox chkWhenMacroChangedEnabled;
        private KmCheckBox chkWhenAiAlarmEnabled;
        private KmCheckBox chkWhenAlarmEnabled;
        private KmCheckBox chkWhenPauseEnabled;
        private KmCheckBox chkWhenProcessEndEnabled;
        // The pair of radio buttons declared right after the drive recorder CheckablePanel;
        // together they give a true or false choice.
        private KmRadioButton rbIsDriveRecorderTrue;
        private KmRadioButton rbIsDriveRecorderFalse;
        private CheckableRangeCtrl ctrlModule;
        private CheckableRangeCtrl ctrlHobOuterDiameter;
        private CheckableRangeCtrl ctrlHobCutterNum;
        private CheckableRangeCtrl ctrlPressureAngle;
        private CheckableRangeCtrl ctrlHobThreads;
        private CheckableRangeCtrl ctrlLeadAngle;
        private CheckableRangeCtrl ctrlWorkOuterDiameter;
        private CheckableRangeCtrl ctrlWorkTeethNum;
        private CheckableRangeCtrl ctrlToothWidth;
        private CheckableRangeCtrl ctrlSecondToothWidth;
        private CheckableStringsSelectCtrl DataNameSelectCtrl;
        private CheckableStringsSelectCtrl mcIndicatorNameSelectCtrl;
        private CheckableItemSelectCtrl McTypeCtrl;
        private CheckableStringsSelectCtrl consumableNameSelectCtrl;
        private KmCheckBox chkWhenDataChangedEnabled;
        private CheckableCheckedListBox imageJudgeTypeSelectCtrl;
        private CheckableStringsSelectCtrl imageJudgeConfigNameSelectCtrl;
        private CheckableStringsSelectCtrl chkStopMCodeSelect;

        // Because the interface members below are implemented explicitly, they cannot be called
        // through the class type; this property returns the same instance typed as the interface
        // so code in the class can reach them. It has no access modifier, so it is private.
        IHistoryDataSearchConditionEditor<ImageJudgeSearchCondition> ImageJudge => this;
        // Get-only here. Each read builds a new condition object, so two reads give separate
        // instances, and changing a returned object has no effect on the control or on later
        // reads.
        ImageJudgeSearchCondition IHistoryDataSearchConditionEditor<ImageJudgeSearchCondition>.Config
        {
            get 
            {
                // Apart from SortColumn, every property keeps whatever value the
                // ImageJudgeSearchCondition constructor gives it; no other control is read for
                // this type.
                ImageJudgeSearchCondition result = new ImageJudgeSearchCondition();
                // The generic argument of GetSortColumn and the type argument of StaticConfig must
                // both be ImageJudgeSearchCondition. If this line is copied for another condition
                // type, change both, or the sort column would be resolved with one type's key
                // function for another type.
                result.SortColumn = sortColumnCtrl.GetSortColumn<ImageJudgeSearchCondition>(StaticConfig<ImageJudgeSearchCondition>.GetKeyFunc2Str());
                return result;
            }
        }
        // A fixed value, not taken from cboMessageType or any other control, so it stays
        // MessageType.ImageJudge whatever the user selects.
        MessageType IHistoryDataSearchConditionEditor<ImageJudgeSearchCondition>.Type => MessageType.ImageJudge;
    }
}
