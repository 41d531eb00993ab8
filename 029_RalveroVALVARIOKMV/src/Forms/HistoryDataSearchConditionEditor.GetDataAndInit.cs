/*
 * Moves search-filter settings between the editor's current condition object and its controls,
 * fills the selection lists, and routes paged data reads by message type. The ConfigToCtl methods
 * push a stored condition into the controls, and the CtlToConfig methods read the controls back
 * into it. Each of these first pattern-matches GetCurrentCondition() against one condition
 * interface and does nothing when it doesn't match. The Load handler hands the shared tool data
 * from Program.DbManager to the column helpers and runs InitForConfigCopied once when
 * DoneInitCondition is set. Init sets the captions and then fills the checklists, taking a shorter
 * path for the latest-cutting-condition view.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Ralvero.Common;
using Ralvero.Common.Data;
using Ralvero.Common.UI;
using Ralvero.VALVARIO.KMLib;
using Ralvero.VALVARIO.KMLib.ToolRelated;
using Ralvero.VALVARIO.KMV.Controls;
using Ralvero.VALVARIO.KMV.DataSources;
using GalleVio;
using GalleVio.AzureDb;
using GalleVio.AzureDb.SearchConditions;
using GalleVio.SqlServerModel;

using Range = Ralvero.Common.Data.Range<double>;

namespace Ralvero.VALVARIO.KMV.Forms
{
	/// <summary>
	/// 履歴データ検索条件エディタ
	/// </summary>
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
		// Copies every cutting-condition filter into its control. Each block sets the title
		// checkbox from Enabled and then loads the stored values, so a disabled filter still shows
		// its last values when it is ticked again.
		private void ConfigToCtlForICuttingConditionSearchCondition()
        {
			// A null condition or one of another type fails the pattern match, so every control
			// keeps whatever it showed before.
			if (!(GetCurrentCondition() is ICuttingConditionSearchCondition cond))
            {
				return;
            }

			SetSearchConditionCtrl(cond.SelectedMajorCategoryList, selectToolMajorTypeCtrl);
			SetSearchConditionCtrl(cond.SelectedMinorCategoryList, selectToolMinorTypeCtrl);
			SetSearchConditionCtrl(cond.ToolManufactures, selectToolMakerCtrl);
			SetSearchConditionCtrl(cond.SelectedToolMaterialList, selectToolMaterialCtrl);
			SetSearchConditionCtrl(cond.ToolHeadType, selectHeadTypeCtrl);

			// G9697(m/min)
			ctrlG9697.TitleChecked = cond.G9697.Enabled;
			ctrlG9697.SelectItems(cond.G9697.Info);

			// モーダルS(m/min)
			sCtrlModalS.TitleChecked = cond.ModalS.Enabled;
			// Every numeric range control below gets the same SpeedRange bounds. So a stored Min
			// or Max is shown against limits of 0 to 999999.999 whatever unit the row uses.
			sCtrlModalS.SetValue(cond.ModalS.Info.Min, cond.ModalS.Info.Max, SpeedRange);

			// S回転数(rpm)
			sCtrlSRpm.TitleChecked = cond.SRpm.Enabled;
			sCtrlSRpm.SetValue( cond.SRpm.Info.Min, cond.SRpm.Info.Max, SpeedRange );

            // S周速(m/min)
            sCtrlSMPerMin.TitleChecked = cond.SMPerMin.Enabled;
			sCtrlSMPerMin.SetValue(cond.SMPerMin.Info.Min, cond.SMPerMin.Info.Max, SpeedRange);

			// G9495(mm/min)
            ctrlG9495.TitleChecked = cond.G9495.Enabled;
			ctrlG9495.SelectItems(cond.G9495.Info);

			// モーダルF
			sCtrlModalF.TitleChecked = cond.ModalF.Enabled;
			sCtrlModalF.SetValue( cond.ModalF.Info.Min, cond.ModalF.Info.Max, SpeedRange );

			//送り速度(mm/min)
			sCtrlFMmMin.TitleChecked = cond.FMmMin.Enabled;
			sCtrlFMmMin.SetValue( cond.FMmMin.Info.Min, cond.FMmMin.Info.Max, SpeedRange );

			// 送り速度(mm/rev)
			sCtrlFMmRev.TitleChecked = cond.FMmRev.Enabled;
			sCtrlFMmRev.SetValue( cond.FMmRev.Info.Min, cond.FMmRev.Info.Max, SpeedRange );

            // 機械種類
            EqTypeCtrl.TitleChecked = cond.MtType.Enabled;
			EqTypeCtrl.SelectItems(cond.MtType.Info);

            // The machine-type row goes through the shared helper, as the tool rows above do,
            // rather than the inline TitleChecked/SelectItems pair used for the equipment type.
            SetSearchConditionCtrl(cond.McType, McTypeCtrl);

            // モーダルGコード
            chkModalGCodeSelect.TitleChecked = cond.ModalG.Enabled;
			chkModalGCodeSelect.SetItems(cond.ModalG.Info);
		}

		// Reads the work-parts-number filter back into the condition. It is the reverse of
		// ConfigToCtlForIWorkPartsNoCondition.
		private void CtlToConfigForIWorkPartsNoCondition()
        {
			if (!(GetCurrentCondition() is IWorkPartsNoCondition cond))
			{
				return;
			}

			// This must be assigned before the next statement, because that statement reads the
			// flag from cond and not from the control.
			cond.WorkPartsNoFilterEnabled = workPartsNoSelectCtrl.TitleChecked;

			// When the filter is unchecked, the list is stored as null rather than as the
			// control's items. So a later ConfigToCtl call passes null to SetItems instead of the
			// old selection.
			cond.SelectedWorkPartsNoList = 
				cond.WorkPartsNoFilterEnabled ? workPartsNoSelectCtrl.GetItems() : null;
        }

		// Shows the stored work-parts-number filter. The list can be null here when the filter was
		// saved unchecked by CtlToConfigForIWorkPartsNoCondition.
		private void ConfigToCtlForIWorkPartsNoCondition()
        {

			if (!(GetCurrentCondition() is IWorkPartsNoCondition cond))
			{
				return;
			}

			workPartsNoSelectCtrl.TitleChecked = cond.WorkPartsNoFilterEnabled;

			workPartsNoSelectCtrl.SetItems(cond.SelectedWorkPartsNoList);
		}

		// Reads the process-name filter back into the condition, following the same
		// enable-then-list order as the work-parts-number version.
		private void CtlToConfigForIProcessNameCondition()
        {
			if (!(GetCurrentCondition() is IProcessNameCondition cond))
			{
				return;
			}

			cond.ProcessNameFilterEnabled = processNameSelectCtrl.TitleChecked;

			// An unchecked filter saves null, not the items still shown in the control.
			cond.SelectedProcessNameList =
				cond.ProcessNameFilterEnabled ? processNameSelectCtrl.GetItems() : null;
		}

		// Shows the stored process-name filter. SelectedProcessNameList may be null when it was
		// saved with the filter off.
		private void ConfigToCtlForIProcessNameCondition()
        {

			if (!(GetCurrentCondition() is IProcessNameCondition cond))
			{
				return;
			}

            processNameSelectCtrl.TitleChecked = cond.ProcessNameFilterEnabled;

			processNameSelectCtrl.SetItems(cond.SelectedProcessNameList);
		}

		// Bounds shared by all the numeric range controls. A new Range object is built on every
		// read, so no two controls share one instance.
		private Range SpeedRange => new Range(0, 999999.999, 0.001);

        /// <summary>
        /// メッセージタイプに応じたデータのリストを取得します。
        /// </summary>
        /// <param name="msgType">メッセージタイプ</param>
        /// <param name="offset">取得先の先頭インデックス（１オリジン）</param>
        /// <param name="limit">取得するデータの最大数</param>
        /// <returns>(IList, int, string): Item1 = 取得したデータのリスト, Item2 = 取得したレコード全数, Item3 = エラー内容</returns>
        public (IList, int, string) GetData(MessageType msgType, int offset, int limit, bool forGrid)
        {
            // Every message type needs its own Case here; one that is not listed falls through to
            // Exception().
            return msgType.Switch()
                .Case(MessageType.CuttingCondition, () => CuttingCondition.GetData(offset, limit, forGrid))
                .Case(MessageType.Alarm, () => Alarm.GetData(offset, limit, forGrid))
                .Case(MessageType.Aggregate, () => Aggregate.GetData(offset, limit, forGrid))
                .Case(MessageType.ProcessEnd, () => ProcessEnd.GetData(offset, limit, forGrid))
                .Case(MessageType.MeasStartEnd, () => MeasStartEnd.GetData(offset, limit, forGrid))
                .Case(MessageType.ProcessPause, () => ProcessPause.GetData(offset, limit, forGrid))
                .Case(MessageType.ProcessStop, () => ProcessStop.GetData(offset, limit, forGrid))
                .Case(MessageType.McPowerOnOff, () => McPowerOnOff.GetData(offset, limit, forGrid))
                .Case(MessageType.LatestCuttingCondition, () => LatestCuttingCondition.GetData(offset, limit, forGrid))
                .Case(MessageType.WeldingCondition, () => Welding.GetData(offset, limit, forGrid))
                .Case(MessageType.LatestWeldingCondition, () => LatestWelding.GetData(offset, limit, forGrid))
                .Case(MessageType.CuttingChipsChange, () => CuttingChipsChange.GetData(offset, limit, forGrid))
                .Case(MessageType.ProductionVolume, () => ProductionVolume.GetData(offset, limit, forGrid))
                .Case(MessageType.AiAlarm, () => AiAlarm.GetData(offset, limit, forGrid))
                .Case(MessageType.ProcessStart, () => ProcessStart.GetData(offset, limit, forGrid))
                .Case(MessageType.ToolingList, () => ToolingList.GetData(offset, limit, forGrid))
                .Case(MessageType.AnonymousCuttingCondition, () => AnonymousCuttingCondition.GetData(offset, limit, forGrid))
                .Case(MessageType.Photo, () => Photo.GetData(offset, limit, forGrid))
                .Case(MessageType.Hob, () => Hob.GetData(offset, limit, forGrid))
                .Case(MessageType.ProcessRecord, () => ProcessRecord.GetData(offset, limit, forGrid))
                .Case(MessageType.McIndicatorData, () => McIndicatorData.GetData(offset, limit, forGrid))
				.Case(MessageType.ConsumableChange, () => ConsumableChange.GetData(offset, limit, forGrid))
				.Case(MessageType.CraneInspection, () => CraneInspection.GetData(offset, limit, forGrid))
				.Case(MessageType.ImageJudge, () => ImageJudge.GetData(offset, limit, forGrid))
                .Exception();
        }

        // Builds the machine-ID filter. It returns an empty list rather than null when the machine
        // panel is unchecked. Otherwise it returns the McId of each entry in SelectedMcInfos, in
        // order and with duplicates kept.
        private List<string> GetSelectedMcIds()
		{
			if (!pnlMcSearch.TitleChecked)
			{
				return new List<string>();
			}

			return SelectedMcInfos.Select(mcInfo => mcInfo.McId).ToList();
		}

        // Runs when the control is loaded. The design-mode guard keeps the designer from touching
        // Program.DbManager.
        private void HistoryDataSearchConditionEditor_Load(object sender, EventArgs e)
        {
            if (Program.IsDesignMode)
            {
	            return;
            }

			// The column helpers all receive the same ToolInfos object from DbManager, so they
			// resolve tool IDs against one set of reference data.
			CuttingCondition2Columns.ToolInfos = Program.DbManager.ToolInfos;
			CuttingCondition2Columns.WorkMaterials = Program.DbManager.GetWorkMaterialList(false);
			CuttingChipsChangeColumns.ToolInfos = Program.DbManager.ToolInfos;
			ToolingColumns.ToolInfos = Program.DbManager.ToolInfos;
		    PhotoColumns.ToolInfos = Program.DbManager.ToolInfos;
		    ImageJudgeColumns.ToolInfos = Program.DbManager.ToolInfos;

			// The three process controls take the editor's IsPlacedOnNonMainForm value, so all of
			// them behave the same way as the editor that holds them.
			nextProcessCtrl.IsPlacedOnNonMainForm = IsPlacedOnNonMainForm;
		    prevProcessCtrl.IsPlacedOnNonMainForm = IsPlacedOnNonMainForm;
			twoPrevProcessCtrl.IsPlacedOnNonMainForm = IsPlacedOnNonMainForm;

			// DoneInitCondition works as a one-shot flag. Clearing it after InitForConfigCopied
			// keeps a later Load from running the copy setup a second time.
			if (DoneInitCondition)
			{
                InitForConfigCopied();
                DoneInitCondition = false;
			}
        }

        // Sets the localized captions and fills the option lists. The captions are set before the
        // latest-cutting-condition branch, so both paths get them.
        public override void Init()
        {
	        if (Program.IsDesignMode) { return; }

	        // Only the presence of LatestCuttingCondition in MessageTypes counts here; other
	        // message types selected with it still take the short path.
	        var isSelectedLatestCuttingCondition = MessageTypes.Contains(MessageType.LatestCuttingCondition);

            // 検索対象メッセージ（チェックリスト）
            pnlMessageType.Text = ResStr("MsgTypeSelect");

            // メンテナンスマシン（モジュール選択）
            pnlMcSearch.Text = ResStr("McSearch");
            // The several filter buttons all reuse the FrmSearch resource string.
            btnMcSelect.Text = ResStr("FrmSearch");        // 機械絞り込み

            // 工具
            toolNoSelectCtrl.Text = ResStr("ToolNo");      // 工具No
            toolTypeSelectCtrl.Text = ResStr("ToolType");  // 工具種類
            checkLubricationSelect.Text = ResStr("Lubrication");           // 供給油剤
            checkMaterialSelect.Text = ResStr("Material");                 // 工作物材質
            btnSelectMaterial.Text = ResStr("SelectMaterial");             // 材質選択
            checkHeatTreatmentSelect.Text = ResStr("HtGroup");             // 工作物熱処理

            // エンドミル系加工での工具径
            DiaRangeCtrl.Text = ResStr("ToolDiameter");                    // 工具径

            // アラーム
            chkAlarmNo.Text = ResStr("AlarmNo");                           // アラームNo
            btnAlarmNo.Text = ResStr("FrmSearch");                         // 絞り込み
            chkAlarmContent.Text = ResStr("AlarmContent");                 // アラーム内容
            btnAlarmContent.Text = ResStr("FrmSearch");                    // 絞り込み

            // 外部ファイル
            chkWorkId.Text = ResStr("WorkId");             // 外部ファイル名
            btnWorkId.Text = ResStr("FrmSearch");          // 絞り込み

            // PC名
            chkPcName.Text = ResStr("PcName");             // PC名
            btnPcName.Text = ResStr("FrmSearch");          // 絞り込み

            // 中断原因
            chkPauseFactor.Text = ResStr("PauseFactor");   // 中断原因

            // 集計単位
            pnlAggregateUnit.Text = ResStr("AggregateUnit");   // 集計単位
            rbDaily.Text = ResStr("Daily");                    // 日
            rbWeekly.Text = ResStr("Weekly");             // 週
            rbMonthly.Text = ResStr("Monthly");           // 月

            // For the latest-cutting-condition view, InitForLatestCuttingCondition takes over and
            // the early return skips everything below, including the roughness, wire, gas and
            // protruding-length lists.
            if (isSelectedLatestCuttingCondition)
            {
	            this.InitForLatestCuttingCondition();
                return;
            }
            else
            {
	            // Each lubrication entry becomes a Nameable built from the entry's Value and then
	            // its Key, the same argument order used for the heat-treatment and roughness
	            // lists.
	            lubricationChecks.SetItems(Lubrication.Infos.Select(x => new Nameable<object>(x.Value, x.Key)).ToList());

				// Every HeatTreatmentType value is keyed by its Symbol(), with its label made of
				// the symbol, a space and the name. Two values with the same symbol would make
				// ToDictionary throw.
				var heatTreatments = ((HeatTreatmentType[])Enum.GetValues(typeof(HeatTreatmentType)))
					.ToDictionary(x => x.Symbol(),
						          x => x.Symbol() + " " + x.Name());
                heatTreatmentChecks.SetItems(heatTreatments.Select(x => new Nameable<object>(x.Value, x.Key)).ToList());
            }

            // Only reached on the full path. The latest-cutting-condition branch returned before
            // this point.
            SetCuttingRoughnessCheckItem();


            // 線径
            wireDiameteres.SetItems(MachineInfoKey.AllWireDiameters);

            // ワイヤーの種類
            wireTypes.SetItems(WireTypeMixIn.GetNames());

            // シールドガス
            gases.SetItems(GasMixIn.GetNames());

            // 突出し長
            protrudingLengths.SetItems(MachineInfoKey.AllProtrudingLengths);
        }

        // Fills the five tool selection controls. Makers are keyed by Id, and categories,
        // subcategories and substrates by No, each labelled with GetName(). Head types are keyed
        // by ToInt() and labelled with Name().
        private void SetSelectToolInfoCtrlItems()
        {
	        // 工具モデル
	        var toolInfos = Program.DbManager.ToolInfos;

	        // 工具メーカー
	        var makers = KeyValueList.New(toolInfos.ToolManufacture.Select(x => new KeyValuePair<int, string>(x.Id, x.GetName())));
			selectToolMakerCtrl.SetItems(makers);

	        var majors = KeyValueList.New(toolInfos.ToolCategories.Select(x => new KeyValuePair<int, string>(x.No, x.GetName())));
			selectToolMajorTypeCtrl.SetItems(majors);

	        var minor = KeyValueList.New(toolInfos.ToolSubcategories.Select(x => new KeyValuePair<int, string>(x.No, x.GetName())));
			selectToolMinorTypeCtrl.SetItems(minor);

	        var mate = KeyValueList.New(toolInfos.ToolSubstrates.Select(x => new KeyValuePair<int, string>(x.No, x.GetName())));
			selectToolMaterialCtrl.SetItems(mate);

	        // GetAll(true) supplies the head types. Each type's integer form is the stored key,
	        // which SetSearchConditionCtrl later matches against cond.ToolHeadType.
	        var head = KeyValueList.New(ToolHeadTypeMixin.GetAll(true)
				.Select(x => new KeyValuePair<int, string>(x.ToInt(), x.Name())));
			selectHeadTypeCtrl.SetItems(head);
        }

        // Builds the roughness checklist from every ProcessType returned by GetAll(true), keyed by
        // its int value. A value returned twice would make ToDictionary throw.
        private void SetCuttingRoughnessCheckItem()
        {
            var all = ProcessTypeMixin.GetAll(true).ToDictionary(x => (int)x, x => x.Name());
            cuttingRoughnessChecks.SetItems(all.Select(x => new Nameable<object>(x.Value, x.Key)).ToList());
        }
    }
}
