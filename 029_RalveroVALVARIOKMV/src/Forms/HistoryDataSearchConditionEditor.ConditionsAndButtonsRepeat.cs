/*
 * Supplies the machine list for the history-data search editor and keeps each message type's
 * search condition in step with its sub-editor. Machine info and full-access ids are fetched
 * together once, behind a progress dialog, then filtered on each read by the current message type.
 * Conditions maps every message type to its sub-editor's live Config, which the copy, init and
 * lookup methods all go through. Button handlers update the selection fields. The
 * welding-condition interface members mostly forward to LatestWelding, while GetData queries with
 * a copy of Welding's config.
 */
using Ralvero.Common;
using Ralvero.Common.Data;
using Ralvero.Common.UI;
using Ralvero.VALVARIO.KMLib;
using Ralvero.VALVARIO.KMV.Controls;
using Ralvero.VALVARIO.KMV.DataSources;
using GalleVio;
using GalleVio.AzureDb;
using GalleVio.AzureDb.SearchConditions;
using GalleVio.Enums;
using GalleVio.KaizenApps;
using GalleVio.SqlServerModel;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Forms;

namespace Ralvero.VALVARIO.KMV.Forms
{
    public partial class HistoryDataSearchConditionEditor
        : ConfigCtlBase
        , IHistoryDataSearchConditionEditor<ImageJudgeSearchCondition>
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
        // Cache filled only by RefreshMcs; stays null until the first read of Mcs or
        // FullAccessMcIds.
        private List<MachineInfo> _AllMcs {  get; set; }
        internal List<MachineInfo> Mcs
        {
            get
            {
                // RefreshMcs sets this cache either to the fetched list or, on failure, to an
                // empty list, so it is never null afterwards and a failed fetch is not retried on
                // later reads.
                if (_AllMcs == null) RefreshMcs();
                // A new list is built so the filtering below never changes the cached full list.
                var ret = new List<MachineInfo>(_AllMcs);
                if (CurrentMessageType.IsFullAccessMcOnly())
                {
                    // Message types flagged as full-access-only keep just the machines whose id is
                    // in the upper-cased full-access set.
                    ret = ret.Where(x => IsFullAccessMcId(x.McId)).ToList();
                }
                if (CurrentMessageType == MessageType.AiAlarm)
                {
                    // For AiAlarm only machines whose id appears in the lazily loaded list are
                    // kept; a null list becomes an empty one, so no machine is left.
                    var mcIds = AiAlarmMcInfosLazy.Value?.Select(x => x.McId)?.ToList() ?? new List<string>();
                    ret = ret.Where(x => mcIds.Contains(x.McId)).ToList();
                }
                return ret;
            }
        }
        private ReadOnlyCollection<string> _FullAccessMcIds { get; set; }
        // Case-insensitive in effect, because the stored ids are upper-cased in RefreshMcs and the
        // argument is upper-cased here; a null mcId throws before the lookup.
        public bool IsFullAccessMcId(string mcId) => FullAccessMcIds.Contains(mcId.ToUpper());
        private ReadOnlyCollection<string> FullAccessMcIds
        {
            get
            {
                if (_FullAccessMcIds == null) RefreshMcs();
                return _FullAccessMcIds;
            }
        }
        private void RefreshMcs()
        {
            try
            {
                // One service call returns both the machine infos and the full-access ids while a
                // progress dialog shows string resource 208.
                var (mcInfos, fullAccessMcIds) = Skin.Progress(
                    ResStr(208)
                    , () => Program.Service.GetAllMcInfosAndFullAccessMcIds(true, false)
                    );
                _AllMcs = mcInfos.ToMachineInfos();
                // Ids are upper-cased once here so IsFullAccessMcId only needs to upper-case its
                // argument.
                _FullAccessMcIds = fullAccessMcIds.ToList(x => x.ToUpper()).AsReadOnly();
            }
            catch (Exception ex)
            {
                // On any failure both caches become empty rather than null, so both getters return
                // without calling the service again; the error is shown asynchronously.
                _AllMcs = new List<MachineInfo>();
                _FullAccessMcIds = new List<string>().AsReadOnly();
                Program.ShowErrMsgBoxAsync(ex);
            }
        }
        public MessageType CurrentMessageType { get; private set; }
        public List<MachineInfo> SelectedMcInfos { get; private set; }
        public Dictionary<string, bool> ExistMachine3DData { get; }
        public Dictionary<string, bool> ExistParts3DData { get; }

        private Dictionary<QualityDataKey, bool> IsExistQualityDatas { get; set; }

        public List<MessageType> MessageTypes { get; }
        // Read only by Mcs, and only when the current type is AiAlarm.
        private Lazy<List<MachineInfoKey>> AiAlarmMcInfosLazy { get; }

        // Set to true by InitTypeAndCondition.
        private bool DoneInitCondition { get; set; } = false;

        public (DateTime Start, DateTime End) CurrentDateRange => dateRangeCtrl.GetValue();
        public bool McInfoSearchEnabled => pnlMcSearch.TitleChecked;
        public string SelectedMcIdAtProcessEnd
        {
            // Id of the first machine selected in the ProcessEnd condition, or an empty string
            // when none is selected.
            get => ProcessEnd.Config.SelectedMcIdList.FirstOrDefault("");
        }

        public bool IsPlacedOnNonMainForm { get; set; } = false;

        #region Copy from and to searches

        // searches must hold a key for every type in Conditions, or the indexer throws
        // KeyNotFoundException; InitForConfigCopied runs only after all types have copied.
        public void CopyFromSearches(Dictionary<MessageType, ConfigBase> searches)
        {
            foreach (var (type, condition) in Conditions)
            {
                condition.CopyFrom(searches[type]);
            }
            InitForConfigCopied();
        }
        // Writes into the condition objects already held in searches rather than replacing the
        // dictionary entries.
        public void CopyToSearches(Dictionary<MessageType, ConfigBase> searches)
        {
            foreach (var (type, condition) in Conditions)
            {
                searches[type].CopyFrom(condition);
            }
        }

        #endregion Copy from and to searches

        // Appends the type to MessageTypes without checking for duplicates, then copies the
        // condition into the matching sub-editor's live Config.
        public void InitTypeAndCondition(MessageType type, ConfigBase condition)
        {
            MessageTypes.Add(type);
            GetCondition(type).CopyFrom(condition);
            DoneInitCondition = true;
        }

        #region Conditions

        // Built anew on each read, but the values are the sub-editors' own Config objects, so
        // CopyFrom on a value changes the editor's state. The initializer adds with Add, so two
        // sub-editors with the same Type would throw ArgumentException.
        public Dictionary<MessageType, ConfigBase> Conditions
            => new Dictionary<MessageType, ConfigBase>
            {
            { CuttingCondition.Type,CuttingCondition.Config },
            { Alarm.Type,Alarm.Config },
            { Aggregate.Type, Aggregate.Config },
            { ProcessEnd.Type,ProcessEnd.Config },
            { MeasStartEnd.Type, MeasStartEnd.Config },
            { ProcessPause.Type, ProcessPause.Config },
            { McPowerOnOff.Type, McPowerOnOff.Config },
            { LatestCuttingCondition.Type,LatestCuttingCondition.Config },
            { Welding.Type,Welding.Config},
            { LatestWelding.Type,LatestWelding.Config},
            { CuttingChipsChange.Type, CuttingChipsChange.Config },
            { ProductionVolume.Type, ProductionVolume.Config },
            { ProcessStop.Type, ProcessStop.Config },
            { AiAlarm.Type, AiAlarm.Config },
            { ProcessStart.Type, ProcessStart.Config },
            { ToolingList.Type, ToolingList.Config },
            { AnonymousCuttingCondition.Type, AnonymousCuttingCondition.Config },
            { Photo.Type,Photo.Config },
            { Hob.Type,Hob.Config },
            { ProcessRecord.Type,ProcessRecord.Config },
            { McIndicatorData.Type,McIndicatorData.Config },
            { ConsumableChange.Type,ConsumableChange.Config },
            { CraneInspection.Type,CraneInspection.Config },
            { ImageJudge.Type,ImageJudge.Config}
            };

        // Throws KeyNotFoundException for a type that has no entry in Conditions.
        public ConfigBase GetCondition(MessageType type) => Conditions[type];

        public ConfigBase GetCurrentCondition() => GetCondition(CurrentMessageType);

        #endregion Conditions

        private readonly Lazy<List<string>> _dbToolType;
        private Range<double> DoubleRange => Range.New(0, 999999.9999, 0.0001);
        private Range<int> IntRange => Range.New(0, 999999, 1);

        // Picks one of four unit types. For example, isMill true with an inch account gives
        // MillInch, and isMill false with a non-inch account gives Spm.
        private RangeConfigLengthUnitType GetCurrentRangeLength(bool isMill) => isMill
            ? (Program.Service.AccountLengthUnit.IsInch() ? RangeConfigLengthUnitType.MillInch : RangeConfigLengthUnitType.Mill)
            : (Program.Service.AccountLengthUnit.IsInch() ? RangeConfigLengthUnitType.InchSpm : RangeConfigLengthUnitType.Spm);
        // A new list on every read, holding the five tool-attribute selectors.
        private List<CheckableItemSelectCtrl> GetToolCondSelectCtrls =>
            new List<CheckableItemSelectCtrl> {selectToolMakerCtrl,selectToolMajorTypeCtrl,
                selectToolMinorTypeCtrl,selectToolMaterialCtrl,selectHeadTypeCtrl };
        // A new list on every read, holding the checkable panels of the search form.
        private List<CheckablePanel> SearchCtrls => new List<CheckablePanel>
        {
            dateRangeCtrl
            , sCtrlModalF
            , sCtrlModalS
            , sCtrlSMPerMin
            , sCtrlSRpm
            , sCtrlFMmMin
            , sCtrlFMmRev
            , DiaRangeCtrl
            , wireFeedRateRangeCtrl
            , weldCurrentRangeCtrl
            , toolSelectCtrl
            , pnlMcSearch
            , toolNoSelectCtrl
            , toolTypeSelectCtrl
            , workPartsNoSelectCtrl
            , processNameSelectCtrl
            , productionPlanIdSelectCtrl
            , ctrlG9495
            , ctrlG9697
            , selectToolMakerCtrl
            , selectToolMajorTypeCtrl
            , selectToolMinorTypeCtrl
            , selectToolMaterialCtrl
            , selectHeadTypeCtrl
            , EqTypeCtrl
            , McTypeCtrl
            , usedToolSelectCtrl
            , pnlLearningResultNameSelect
            , judgePanel
            , ctrlToolModelNoSelect
            , ctrlToolHolderNoSelect
            , ctrlToolArborNoSelect
            , robotBaseBRangeCtrl
            , weldingWeightRangeCtrl
            , legLengthRangeCtrl
            , chkModalGCodeSelect
            , chkAlmAbnormality
            , cameraNameSelectCtrl
            , photoTimingSelectCtrl
            , isDriveRecorderSelectCtrl
            , ctrlModule
            , ctrlHobOuterDiameter
            , ctrlHobCutterNum
            , ctrlPressureAngle
            , ctrlHobThreads
            , ctrlLeadAngle
            , ctrlWorkOuterDiameter
            , ctrlWorkTeethNum
            , ctrlToothWidth
            , ctrlSecondToothWidth
            , DataNameSelectCtrl
            , mcIndicatorNameSelectCtrl
            , consumableNameSelectCtrl
            , imageJudgeConfigNameSelectCtrl
            , imageJudgeTypeSelectCtrl
            , chkStopMCodeSelect
        };
        private void btnAlarmContent_Click(object sender, EventArgs e)
        {
            // The field is passed by ref so SelectItems can replace the stored selection.
            SelectItems(chkAlarmContent.Text, ref SelectedAlarmContents);
        }

        private void btnAlarmNo_Click(object sender, EventArgs e)
        {
            // The validator rejects the whole entry when any item has a non-digit character. For
            // example, "12A" fails, shows string resource 207 and returns false, while an empty
            // string has no such character and passes.
            SelectItems(chkAlarmNo.Text, ref SelectedAlarmNos, x =>
            {
                if (x.Any(y => y.IsMatch("[^0-9]")))
                {
                    MsgBox.Show(ResStr(207));
                    return false;
                }
                return true;
            });
        }

        private void btnJointLabel_Click(object sender, EventArgs e)
        {
            SelectItems(chkJointLabel.Text, ref SelectedJointLabels);
        }

        private void btnLabel_Click(object sender, EventArgs e)
        {
            SelectItems(chkLabel.Text, ref SelectedLabels);
        }

        private void btnMainProgram_Click(object sender, EventArgs e)
        {
            SelectItems(chkMainProgram.Text, ref SelectedMainPrograms);
        }

        // These selection lists stay null until first assigned and are handed to SelectItems by
        // ref.
        private List<string> SelectedAlarmContents;

        private List<string> SelectedAlarmNos;

        private List<string> SelectedJointLabels;

        private List<string> SelectedLabels;

        private List<string> SelectedMainPrograms;

        private List<WorkMaterial> SelectedMaterials;

        private List<PauseReasons> SelectedPauseFactors;

        private List<string> SelectedPcNames;

        private List<string> SelectedToolIds;

        private List<string> SelectedTorchNames;

        private List<string> SelectedWeldingPowerSupplys;

        private List<string> SelectedWireNames;

        private List<string> SelectedWorkIds;

        private List<string> SelectedWorkPartsNames;

        private void btnMcSelect_Click(object sender, EventArgs e)
        {
            try
            {
                // Only machines whose major type belongs to the current message type are offered.
                var majorTypes = CurrentMessageType.MajorTypes();
                var currentMcs = Mcs.Where(x => majorTypes.Contains(x.MajorType)).ToList();
                // When exactly one major type applies and it is a no-logger type, a predicate that
                // accepts every machine is passed as forcePosCtrl; otherwise null is passed.
                var forcePosCtrl = majorTypes.Count == 1 && majorTypes.Any(x => x.IsNoLogger())
                    ? (y => true)
                    : (System.Func<IMachineInfoLite, bool>)null;
                // Multi-select is allowed only when the message type covers two or more major
                // types.
                var newSelectedMcInfos = currentMcs.SelectItems(this, SelectedMcInfos, isMultiSelect: majorTypes.Count >= 2, forcePosCtrl: forcePosCtrl);
                // An empty result keeps the previous selection and raises no change notification.
                if (newSelectedMcInfos.Count <= 0) return;
                SelectedMcInfos = newSelectedMcInfos;
                OnCtlChange(true);
            }
            catch (Exception ex)
            {
                // Errors are handed to Program.SetErr instead of being thrown out of the click
                // handler.
                Program.SetErr(ex);
            }
        }

        // The interface Config is LatestWelding's, even though Type reports MessageType.Welding.
        WeldingConditionSearchCondition IHistoryDataSearchConditionEditor<WeldingConditionSearchCondition>.Config => LatestWelding.Config;

        MessageType IHistoryDataSearchConditionEditor<WeldingConditionSearchCondition>.Type => MessageType.Welding;

        void IHistoryDataSearchConditionEditor<WeldingConditionSearchCondition>.ConfigToCtl()
        {
            LatestWelding.ConfigToCtl();
        }

        void IHistoryDataSearchConditionEditor<WeldingConditionSearchCondition>.CtlToConfig()
        {
            LatestWelding.CtlToConfig();
        }

        (IList, int, string) IHistoryDataSearchConditionEditor<WeldingConditionSearchCondition>.GetData(int offset, int limit, bool forGrid)
        {
            // GetData searches with a fresh copy of Welding.Config, so the search call cannot
            // change the editor's stored condition.
            var dwhSc = new WeldingConditionSearchCondition();
            dwhSc.CopyFrom(Welding.Config);
            var response = Program.Service.SearchDwhWeldingCondition(dwhSc, limit, offset);
            // Runs after the search returns and before the result rows are converted.
            RefreshWeldingCoefficient();

            // Returns the page of rows, each converted by ToColumns, with the total count and the
            // service message.
            return (
                response.ResultList.Select(s => s.ToColumns()).ToList()
                , response.Count
                , response.Message
                );
        }

        void IHistoryDataSearchConditionEditor<WeldingConditionSearchCondition>.SetConditionVisibility()
        {
            LatestWelding.SetConditionVisibility();
        }

        void IHistoryDataSearchConditionEditor<WeldingConditionSearchCondition>.Reset()
        {
            // Reset clears only LatestWelding's condition; Welding.Config, which GetData reads, is
            // left as it is.
            LatestWelding.Config.Clear();
        }

        // No checks are made for this type, so any condition passes.
        void IHistoryDataSearchConditionEditor<WeldingConditionSearchCondition>.Validate()
        {
        }
    }
}
