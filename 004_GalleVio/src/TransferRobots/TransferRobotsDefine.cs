/*
 * Describes transfer-robot state for display and persists robot test results and robot schedules
 * through the ConfigBase and IniFlow pattern. Operation types map to numbered resource strings and
 * to background colors. Test results are built through the Completed or Error factories. A
 * schedule set stores its per-machine schedules, keyed by order number, in numbered INI sub-keys
 * and can render them as short log lines.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

using Ralvero.Common;
using Ralvero.Common.Data;
using GalleVio;
using ShareLib;

namespace GalleVio.TransferRobots
{
	public static class TransferRobotOperationTypeMixin
	{
		public static String DisplayStr(this TransferRobotOperationType type)
		{
			// Strings come from resource numbers 1 to 7 under the enum's name; None and any value
			// not listed give "-".
			switch (type)
			{
				case TransferRobotOperationType.Link_DoOperation: return ResStr(1);
				case TransferRobotOperationType.Link_Standby: return ResStr(2);
				case TransferRobotOperationType.Link_Charging: return ResStr(3);
				case TransferRobotOperationType.ErrorStop: return ResStr(4);
				case TransferRobotOperationType.NoLinkage: return ResStr(5);
				case TransferRobotOperationType.MachineryOff: return ResStr(6);
				case TransferRobotOperationType.TabletPowerOff: return ResStr(7);

				default:
				case TransferRobotOperationType.None: return "-";
			}
		}
		public static Color BackColor(this TransferRobotOperationType type)
		{
			// MachineryOff has no case of its own, so it falls to the default with None and gets
			// LightGray, the same as TabletPowerOff.
			switch (type)
			{
				case TransferRobotOperationType.Link_DoOperation: return Color.FromArgb(0, 208, 94);
				case TransferRobotOperationType.Link_Standby: return Color.FromArgb(255, 255, 0);
				case TransferRobotOperationType.Link_Charging: return Color.FromArgb(255, 120, 0);
				case TransferRobotOperationType.ErrorStop: return Color.FromArgb(255, 45, 45);
				case TransferRobotOperationType.NoLinkage: return Color.Gray;
				case TransferRobotOperationType.TabletPowerOff: return Color.LightGray;

				default:
				case TransferRobotOperationType.None: return Color.LightGray;

			}
		}


		static String ResStr(int no) { return PipeApp.ResStr.Get(nameof(TransferRobotOperationType), no); }
	}
	public class TransferRobotMcIoTestResultInfo : ConfigBase
	{
		public String ReadVal { get; set; } = "";
		public String ErrorMsg { get; set; } = "";
		public TransferRobotMcIoTestResultState State { get; set; }

		/// <summary>
		/// The flow is rebuilt on every access and bound to this instance; the listed defaults
		/// apply when a key is missing on read.
		/// </summary>
		IniFlow<TransferRobotMcIoTestResultInfo> Flow { get {
			var flow = new IniFlow<TransferRobotMcIoTestResultInfo>(this);
			flow.Add(x => x.State, TransferRobotMcIoTestResultState.None);
			flow.Add(x => x.ReadVal, "");
			flow.Add(x => x.ErrorMsg, "");
			return flow; } }
		protected override bool ReadInner(IniBase ini) { return Flow.Read(ini); }
		protected override bool WriteInner(IniBase ini, bool all) { return Flow.Write(ini, all); }

		/// <summary>
		/// Completed leaves ErrorMsg empty and Error leaves ReadVal empty, so only the field
		/// matching State carries text.
		/// </summary>
		public static TransferRobotMcIoTestResultInfo Completed(String readVal = "")
		{
			return new TransferRobotMcIoTestResultInfo() { State = TransferRobotMcIoTestResultState.Completed, ReadVal = readVal };
		}
		public static TransferRobotMcIoTestResultInfo Error(String errMsg)
		{
			return new TransferRobotMcIoTestResultInfo() { State = TransferRobotMcIoTestResultState.Error, ErrorMsg = errMsg };
		}
	}
	public static class TransferRobotMcIoTestResultStateMixIn
	{
		public static List<TransferRobotMcIoTestResultState> GetAll() { return Info.GetAll(); }
		static EnumInfo<TransferRobotMcIoTestResultState> Info { get; } = new EnumInfo<TransferRobotMcIoTestResultState>();

	}

	/// <summary>
	/// 搬送ロボット
	/// 機械①→機械②→・・・・と通過するためには
	/// この情報をJSで取ってきて、以下からMCID毎のURLを生成する
	/// 機械①の画面URL
		///xxxx?TargetMcId=機械①&TransferRobotId=搬送ロボット&LinkInfoId=xxx&OrderNo=1
	/// 機械②の画面URL
		///xxxx?TargetMcId=機械②&TransferRobotId=搬送ロボット&LinkInfoId=xxx&OrderNo=2
	/// 機械③の画面URL
		///xxxx?TargetMcId=機械③&TransferRobotId=搬送ロボット&LinkInfoId=xxx&OrderNo=3
	/// </summary>
	public class TransferRobotScheduleInfos : ConfigBase
	{
		public String LinkInfoId { get; set; } = "";
		public String TransferRobotId { get; set; } = "";
		public List<String> TargetMcIds { get; set; } = new();
		/// <summary>
		/// Keyed by order number, so iteration always runs in ascending order whatever the
		/// insertion order.
		/// </summary>
		public SortedList<int, TransferRobotScheduleInfo> Schedules { get; set; } = new();
		public DateTimeOffset CreateDate { get; set; }

		public bool IDIsEmpty => TransferRobotId.IsNullOrEmpty();

		IniFlow<TransferRobotScheduleInfos> Flow
		{
			get
			{
				var flow = new IniFlow<TransferRobotScheduleInfos>(this);
				flow.Add(x => x.LinkInfoId, "");
				flow.Add(x => x.TransferRobotId, "");
				flow.Add(x => x.TargetMcIds, new List<String>());
				// CreateDate falls back to the current time when the key is missing.
				flow.Add(x => x.CreateDate, DateTimeOffset.Now);
				flow.AddRead(() =>
				{
					// Clearing first makes a read replace the schedules instead of merging into
					// them; a repeated OrderNo across sub-keys makes SortedList.Add throw.
					Schedules.Clear();
					var max = flow.Ini.GetValue("SchedulesCount", 0);
					for (var i = 0; i < max; i++)
					{
						flow.Ini.DoActionWithSubKey($"Schedules{i}", () =>
						{
							var orderNo = flow.Ini.GetValue("OrderNo", 0);
							var info = new TransferRobotScheduleInfo();
							info.Read(flow.Ini);
							Schedules.Add(orderNo, info);
						});
					}
				});
				flow.AddWrite(() =>
				{
					// The sub-key index is the position in sorted order, not the order number:
					// order numbers 1 and 3 are written as Schedules0 with OrderNo=1 and
					// Schedules1 with OrderNo=3, and reading restores the same keys.
					flow.Ini.SetValue("SchedulesCount", Schedules.Count);
					for (var i = 0; i < Schedules.Count; i++)
					{
						var scheduleInfo = Schedules.ElementAt(i);
						flow.Ini.DoActionWithSubKey($"Schedules{i}", () =>
						{
							flow.Ini.SetValue("OrderNo", scheduleInfo.Key);
							// OrderNo is written into the same sub-key as the schedule's own
							// fields, which is where the reader looks for it.
							scheduleInfo.Value.Write(flow.Ini, true);
						});
					}
				});
				return flow;
			}
		}

		protected override bool ReadInner(IniBase ini) { return Flow.Read(ini); }
		protected override bool WriteInner(IniBase ini, bool all) { return Flow.Write(ini, all); }

		public string GetStopLog()
		{
			var ret = new List<string>();
			// Only paused or stopped schedules are listed, each as "McId=" with the machine id cut
			// by Left(5) and the schedule's stop log in brackets, all joined by commas.
			foreach (var (k, p) in Schedules)
			{
				if (p.IsPauseOrStop)
					ret.Add($"McId={p.TargetMcId.Left(5)}. Info=[{p.GetStopLog()}]");
			}
			return ret.JoinStr(",");
		}
		public string GetUpdateLog()
		{
			var ret = new List<string>();
			// Lists every schedule in the same format, still using each schedule's GetStopLog
			// text.
			foreach (var (k, p) in Schedules)
			{
				ret.Add($"McId={p.TargetMcId.Left(5)}. Info=[{p.GetStopLog()}]");
			}
			return ret.JoinStr(",");
		}
	}
}
