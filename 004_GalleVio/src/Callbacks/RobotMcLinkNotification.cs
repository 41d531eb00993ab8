/*
 * Carries a notice about coordination between a robot and a machine: the time it was raised, the
 * signal address ID and the read trigger. The constructor fixes the type, and both reading and
 * writing go through the same Flow list.
 */
using System;

using Ralvero.Common.Data;

using GalleVio.SqlServerModel;

namespace GalleVio.Callbacks
{
	/// <summary>
	/// ロボットと工作機械の協調通知
	/// </summary>
	public class RobotMcLinkNotification : CallbackNotifyInfo
	{
		/// <summary>
		/// 通知日時
		/// </summary>
		public DateTimeOffset NotiDate { get; set; }

		/// <summary>
		/// 協調状態アドレスID
		/// </summary>
		public string SigId { get; set; } = "";

		/// <summary>
		/// 読み取り条件
		/// </summary>
		public TransferRobotSigTrigType ReadTrig { get; set; }

		/// <summary>
		/// コンストラクター
		/// </summary>
		public RobotMcLinkNotification()
		{
			Type = CallbackNotifyType.RobotMcLinkNotification;
		}

		/// <summary>
		/// 読込処理
		/// </summary>
		protected override bool ReadInner(IniBase ini)
		{
			return Flow.Read(ini);
		}
		/// <summary>
		/// 書込処理
		/// </summary>
		protected override bool WriteInner(IniBase ini, bool all)
		{
			return Flow.Write(ini, all);
		}
		private IniFlow<RobotMcLinkNotification> Flow
		{
			get
			{
				var flow = new IniFlow<RobotMcLinkNotification>(this);

				// The base fields are registered before NotiDate, SigId and ReadTrig. There is no
				// NearlyEquals override here, so matching is left to the base class.
				flow.AddFlow(base.Flow);
				flow.Add(x => x.NotiDate);
				flow.Add(x => x.SigId);
				flow.Add(x => x.ReadTrig);

				return flow;
			}
		}
	}
}
