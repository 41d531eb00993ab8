/*
 * Supplies the lists of search-condition controls, a lookup from message type to its condition
 * config, numeric input bounds and the click handlers that open selection dialogs for this editor.
 * Most button handlers pass a label's text and a ref field to SelectItems. The machine list and
 * the full-access machine IDs are loaded together by RefreshMcs on first use and cached in _AllMcs
 * and _FullAccessMcIds. Mcs then narrows that cache by CurrentMessageType, which the message-type
 * combo box sets before updating control visibility.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Ralvero.Common.Data;
using Ralvero.Common.UI;
using Ralvero.VALVARIO.KMLib;
using Ralvero.VALVARIO.KMLib.Forms;
using Ralvero.VALVARIO.KMLib.WorkMaterials;
using Ralvero.VALVARIO.KMV.Controls;
using Ralvero.VALVARIO.KMV.DataSources;
using GalleVio;
using GalleVio.AzureDb;
using GalleVio.AzureDb.SearchConditions;
using GalleVio.SqlServerModel;

using GalleVio.KaizenApps;

namespace Ralvero.VALVARIO.KMV.Forms {
public partial class HistoryDataSearchConditionEditor : ConfigCtlBase,
	IHistoryDataSearchConditionEditor<ImageJudgeSearchCondition>,
	IHistoryDataSearchConditionEditor<AggregateSearchCondition>,
	IHistoryDataSearchConditionEditor<CraneInspectionSearchCondition>,
	IHistoryDataSearchConditionEditor<HobSearchCondition>,
	IHistoryDataSearchConditionEditor<ConsumableChangeSearchCondition>,
	IHistoryDataSearchConditionEditor<ProcessRecordSearchCondition>,
	IHistoryDataSearchConditionEditor<McIndicatorDataSearchCondition> ,
	IHistoryDataSearchConditionEditor<PhotoSearchCondition>,
	IHistoryDataSearchConditionEditor<AiAlarmSearchCondition>,
	IHistoryDataSearchConditionEditor<AlarmSearchCondition> ,
	IHistoryDataSearchConditionEditor<AnonymousCuttingConditionSearchCondition>,
	IHistoryDataSearchConditionEditor<CuttingChipsChangeSearchCondition>,
	IHistoryDataSearchConditionEditor<CuttingConditionSearchCondition>,
	IHistoryDataSearchConditionEditor<LatestCuttingConditionSearchCondition>,
	IHistoryDataSearchConditionEditor<LatestWeldingConditionSearchCondition>,
	IHistoryDataSearchConditionEditor<McPowerOnOffSearchCondition>,
	IHistoryDataSearchConditionEditor<MeasStartEndSearchCondition> , 
	IHistoryDataSearchConditionEditor<ProcessEndSearchCondition>,
	IHistoryDataSearchConditionEditor<ProcessPauseSearchCondition>,
	IHistoryDataSearchConditionEditor<ProcessStartSearchCondition>,
	IHistoryDataSearchConditionEditor<ProcessStopSearchCondition>,
	IHistoryDataSearchConditionEditor<ProductionVolumeSearchCondition>,
	IHistoryDataSearchConditionEditor<ToolingListSearchCondition>,
	IHistoryDataSearchConditionEditor<WeldingConditionSearchCondition> {

#region ツール条件絞込み
	// Builds a new list on each access holding the five tool-attribute selectors: maker, major
	// type, minor type, material and head type. All five also appear in SearchCtrls.
	List<CheckableItemSelectCtrl> GetToolCondSelectCtrls {
		get {
			return new List<CheckableItemSelectCtrl>() {
				selectToolMakerCtrl,
				selectToolMajorTypeCtrl,
				selectToolMinorTypeCtrl,
				selectToolMaterialCtrl,
				selectHeadTypeCtrl,
			};
		}
	}
#endregion

#region 絞り込み条件
	// Builds a new list of every checkable condition panel on each access. A new condition panel
	// is only reached by code that walks this list if it is added here.
	List<CheckablePanel> SearchCtrls {
		get {
			return new List<CheckablePanel>() {
				dateRangeCtrl,
				sCtrlModalF,
				sCtrlModalS,
				sCtrlSMPerMin,
				sCtrlSRpm,
				sCtrlFMmMin,
				sCtrlFMmRev,
				DiaRangeCtrl,
				wireFeedRateRangeCtrl,
				weldCurrentRangeCtrl,
				toolSelectCtrl,
				pnlMcSearch,
				toolNoSelectCtrl,
				toolTypeSelectCtrl,
				workPartsNoSelectCtrl,
				processNameSelectCtrl,
				productionPlanIdSelectCtrl,
				ctrlG9495,
				ctrlG9697,
				selectToolMakerCtrl,
				selectToolMajorTypeCtrl,
				selectToolMinorTypeCtrl,
				selectToolMaterialCtrl,
				selectHeadTypeCtrl,
				EqTypeCtrl,
				McTypeCtrl,
				usedToolSelectCtrl,
				pnlLearningResultNameSelect,
				aiAlarmResultPanel,
				ctrlToolModelNoSelect,
				ctrlToolHolderNoSelect,
				ctrlToolArborNoSelect,
				robotBaseBRangeCtrl,
				weldingWeightRangeCtrl,
				legLengthRangeCtrl,
				chkModalGCodeSelect,
				chkAlmAbnormality,
				cameraNameSelectCtrl,
				photoTimingSelectCtrl,
				isDriveRecorderSelectCtrl,
				ctrlModule,
				ctrlHobOuterDiameter,
				ctrlHobCutterNum,
				ctrlPressureAngle,
				ctrlHobThreads,
				ctrlLeadAngle,
				ctrlWorkOuterDiameter,
				ctrlWorkTeethNum,
				ctrlToothWidth,
				ctrlSecondToothWidth,
				DataNameSelectCtrl,
				mcIndicatorNameSelectCtrl,
				consumableNameSelectCtrl,
				imageJudgeConfigNameSelectCtrl,
				imageJudgeTypeSelectCtrl,
				chkStopMCodeSelect,
			};
		}
	}
#endregion
#region ConditionsのKey
	// Rebuilt on every get, so each access reads each message class's current Config. It has 24
	// entries, and a repeated key would throw ArgumentException because the collection initializer
	// calls Add.
	public Dictionary<MessageType, ConfigBase> Conditions {
		get {
			return new Dictionary<MessageType, ConfigBase> {
				{ CuttingCondition.Type, CuttingCondition.Config },
				{ Alarm.Type, Alarm.Config },
				{ Aggregate.Type, Aggregate.Config },
				{ ProcessEnd.Type, ProcessEnd.Config },
				{ MeasStartEnd.Type, MeasStartEnd.Config },
				{ ProcessPause.Type, ProcessPause.Config },
				{ McPowerOnOff.Type, McPowerOnOff.Config },
				{ LatestCuttingCondition.Type, LatestCuttingCondition.Config },
				{ Welding.Type, Welding.Config },
				{ LatestWelding.Type, LatestWelding.Config },
				{ CuttingChipsChange.Type, CuttingChipsChange.Config },
				{ ProductionVolume.Type, ProductionVolume.Config },
				{ ProcessStop.Type, ProcessStop.Config },
				{ AiAlarm.Type, AiAlarm.Config },
				{ ProcessStart.Type, ProcessStart.Config },
				{ ToolingList.Type, ToolingList.Config },
				{ AnonymousCuttingCondition.Type, AnonymousCuttingCondition.Config },
				{ Photo.Type, Photo.Config },
				{ Hob.Type, Hob.Config },
				{ ProcessRecord.Type, ProcessRecord.Config },
				{ McIndicatorData.Type, McIndicatorData.Config },
				{ ConsumableChange.Type, ConsumableChange.Config },
				{ CraneInspection.Type, CraneInspection.Config },
				{ ImageJudge.Type, ImageJudge.Config }

			};
		}
	}

	public ConfigBase GetCondition(MessageType type) {
		// The indexer throws KeyNotFoundException for a MessageType that has no entry in
		// Conditions.
		return this.Conditions[type];
	}
	public ConfigBase GetCurrentCondition() {
		// Throws the same way if CurrentMessageType has no entry.
		return GetCondition(CurrentMessageType);
	}
#endregion

#region 入力値変換定数
	Range<double> DoubleRange {
		// Creates a new range from 0 to 999999.9999 on each access; the third argument, 0.0001,
		// equals the last decimal place of the upper bound.
		get { return Range.New<double>(0, 999999.9999, 0.0001); }
	}
	Range<int> IntRange {
		// Integer counterpart with bounds 0 to 999999 and 1 as the third argument.
		get { return Range.New<int>(0, 999999, 1); }
	}
#endregion

	void btnAlarmContent_Click(object sender, EventArgs e) {
		SelectItems(chkAlarmContent.Text, ref SelectedAlarmContents);
	}

	void btnAlarmNo_Click(object sender, EventArgs e) {
		SelectItems(chkAlarmNo.Text, ref SelectedAlarmNos, x => {
			// Returns false, after a message box, if any entry holds a character outside 0-9. For
			// example, "12A" fails and "0123" passes.
			if (x.Any(y => y.IsMatch(@"[^0-9]"))) {
				MsgBox.Show(ResStr("ConditionHasInachiever"));
				return false;
			}
			return true;
		});
	}

	void btnJointLabel_Click(object sender, EventArgs e) {
		SelectItems(chkJointLabel.Text, ref SelectedJointLabels);
	}

	void btnLabel_Click(object sender, EventArgs e) {
		SelectItems(chkLabel.Text, ref SelectedLabels);
	}

	void btnMainProgram_Click(object sender, EventArgs e) {
		SelectItems(chkMainProgram.Text, ref SelectedMainPrograms);
	}

	void btnMcSelect_Click(object sender, EventArgs e) {
		try {
			var majorTypes = CurrentMessageType.MajorTypes();
			// Offers only machines whose major type belongs to the current message type.
			var items = Mcs.Where(x => majorTypes.Contains(x.MajorType)).ToList();
			// Makes every machine selectable only when the message type has exactly one major type
			// and that type is IsNoLogger; otherwise a null filter is passed.
			Func<IMachineInfoLite, bool> filter = majorTypes.Count == 1 && majorTypes.Any(x => x.IsNoLogger())
				? x => true : default(Func<IMachineInfoLite, bool>);
			// Major-type selection is enabled in the dialog only when the message type spans two
			// or more major types.
			var detail = (majorTypes.Count >= 2);
			var itemList = items.SelectItems(this, SelectedMcInfos, false, majorTypeSelectEnable: detail, selectFilter: filter);
			// An empty result keeps the previous selection and skips the change notification.
			if (itemList.Count <= 0) {
				return;
			}
			SelectedMcInfos = itemList;
			OnCtlChange(true);
		} catch(Exception err) {
			// Errors are reported through Program.SetErr instead of escaping the click handler.
			Program.SetErr(err);
		}
	}

	internal List<MachineInfo> Mcs {
		get {
			if (this._AllMcs == null)
				this.RefreshMcs();
			// Copies the cache so the filters below never change _AllMcs.
			List<MachineInfo> result = new List<MachineInfo>(_AllMcs);
			// Message types flagged IsFullAccessMcOnly show only machines whose IDs are in
			// FullAccessMcIds.
			if (this.CurrentMessageType.IsFullAccessMcOnly())
				result = result.Where(mc => this.IsFullAccessMcId(mc.McId)).ToList();
			if (this.CurrentMessageType == MessageType.AiAlarm) {
				// For AiAlarm, keeps only machines found in AiAlarmMcInfosLazy; if its Value is
				// null, the ID list is empty and no machine remains.
				var mcIds = this.AiAlarmMcInfosLazy.Value?.Select(x => x.McId).ToList() ?? new List<string>();
				result = result.Where(mc => mcIds.Contains(mc.McId)).ToList();
			}
			return result;
		}
	}


	public bool IsFullAccessMcId(string mcId) {
		// RefreshMcs stores the IDs uppercased, so uppercasing mcId makes the match
		// case-insensitive; a null mcId throws NullReferenceException.
		return this.FullAccessMcIds.Contains(mcId.ToUpper());
	}

	ReadOnlyCollection<string> FullAccessMcIds {
		get {
			// Triggers the same load as Mcs, which fills both caches at once.
			if (this._FullAccessMcIds == null)
				this.RefreshMcs();
			return this._FullAccessMcIds;
		}
	}

	void RefreshMcs() {
		// One service call, shown with a progress message, supplies both the machine list and the
		// full-access IDs.
		try {
			(var mcs, var fullAccessMcIds) = ResStr("GettingMachineList")
				.Progress(() => Program.Service.GetAllMcInfosAndFullAccessMcIds(true, false));
			this._AllMcs = mcs.ToMachineInfos().ToList();
			this._FullAccessMcIds = fullAccessMcIds.ToList(x => x.ToUpper()).AsReadOnly();
		} catch (Exception err) {
			// On failure both caches become empty but non-null, so later accesses return empty
			// results instead of calling the service again.
			this._AllMcs = new List<MachineInfo>();
			this._FullAccessMcIds = new List<string>().AsReadOnly();
			Program.ShowErrMsgBoxAsync(err);
		}
	}

	void btnPauseFactor_Click(object sender, EventArgs e) {
		var form = new KmListSelectForm<PauseReasons>() {
			MultiSelect = true,
			Values = PauseReasonsMixin.GetAllwithoutNone(),
			ValueNameSelector = item => item.Name(),
		};

		form.SetSelectedValues(this.SelectedPauseFactors);
		form.Size = new Size(500, 600);	//サイズ初期化
		form.SortOrder = SortOrder.Ascending;	//ソート初期化
		form.ShowDialogAndDispose(this);
		// Replaces the selection only when something was chosen, yet OnCtlChange(true) below runs
		// either way.
		if(form.GetSelectedValues().Count > 0) {
			this.SelectedPauseFactors = form.GetSelectedValues();
		}
		OnCtlChange(true);
	}

	void btnPcName_Click(object sender, EventArgs e) {
		SelectItems(chkPcName.Text, ref SelectedPcNames);
	}

	void btnSelectMaterial_Click(object sender, EventArgs e) {
		var args = new WorkMaterialSelectArgs {
			SelectedMaterialList = this.SelectedMaterials,
			SelectItems = Program.DbManager.GetWorkMaterialList(true),
			Categories = Program.DbManager.WorkMaterialCategorys,
		};
		var result = WorkMaterialFunc.SelectWorkMaterials(this, args);
		// As with pause factors, an empty result keeps the old materials, while the change
		// notification still fires.
		if(result.Count > 0) {
			this.SelectedMaterials = result.ToList();
		}
		OnCtlChange(true);
	}

	void btnToolID_Click(object sender, EventArgs e) {
		SelectItems(chkToolId.Text, ref SelectedToolIds);
	}

	void btnTorchName_Click(object sender, EventArgs e) {
		SelectItems(chkTorchName.Text, ref SelectedTorchNames);
	}

	void btnWeldingPowerSupply_Click(object sender, EventArgs e) {
		SelectItems(chkWeldingPowerSupply.Text, ref SelectedWeldingPowerSupplys);
	}

	void btnWireName_Click(object sender, EventArgs e) {
		SelectItems(chkWireName.Text, ref SelectedWireNames);
	}

	void btnWorkID_Click(object sender, EventArgs e) {
		SelectItems(chkWorkId.Text, ref SelectedWorkIds);
	}

	void btnWorkPartsName_Click(object sender, EventArgs e) {
		SelectItems(chkWorkPartsName.Text, ref SelectedWorkPartsNames);
	}

	void cboMessageType_SelectedIndexChanged(object sender, EventArgs e) {
		var type = cboMessageType.SelectedItem<MessageType>();
		// On the first call _initFlag is false, so no change is reported. Later, choosing the same
		// type returns early, and a different type reports a change before switching.
		if (_initFlag) {
			if (CurrentMessageType == type) {
				return;
			}
			OnCtlChange(true);
		}
		_initFlag = true;

		CurrentMessageType = cboMessageType.SelectedItem<MessageType>();
		SetConditionVisibility(CurrentMessageType);
		// Runs after visibility has been set for the new type.
		OnCtlChange(false);
	}

	private void CheckQualityDataEnabled(List<ProcessEndColumns> cols) {
		// Builds one key per row from its machine ID and start date.
		var keys = cols.Select(x => new QualityDataKey(x.McId, x.StartDate))
			.ToList();
		var origins = keys.RemoveOverlap();
			// If keys is empty, IsExistQualityDatas is left as it was.
			if (keys.Any()) {
				this.IsExistQualityDatas = new Dictionary<QualityDataKey, bool>();
				// Prefills every entry in origins with false, so if the service call fails those
				// entries still read as having no quality data.
				this.IsExistQualityDatas.Initialize(origins, _ => false);
				try {
					// On success, the service's result replaces the prefilled dictionary.
					this.IsExistQualityDatas = Program.Service.SearchQualityDataExists(keys);
				} catch(Exception err) {
					Program.SetErr(err);
				}
			}
	}
}
}
