/*
 * Carries an I/O test request from the robot side. It holds a send time, request and signal
 * address IDs, the I/O kind, and the link configuration to test. The constructor fixes the type.
 * ReadInner and WriteInner both rebuild Flow, which lists the base fields, then these values, then
 * the config's own fields.
 */
using System;
using System.Linq.Expressions;

using Ralvero.Common.Data;

using GalleVio.SqlServerModel;

namespace GalleVio.Callbacks
{
	/// <summary>
	/// Robot側から協調ファイルを伝達
	/// </summary>
	public class TransferRobotRunMcIoTestNotifyInfo : CallbackNotifyInfo
	{
		/// <summary>
		/// テスト送信
		/// </summary>
		public DateTimeOffset SendTestDate { get; set; }

		/// <summary>
		/// リクエストアドレスID
		/// </summary>
		public string ReqId { get; set; } = "";

		/// <summary>
		/// 協調状態アドレスID
		/// </summary>
		public string SigId { get; set; } = "";

		/// <summary>
		/// 送信区別
		/// </summary>
		public TransferRobotMcIoType McIoType { get; set; }

		/// <summary>
		/// 通信確認設定
		/// </summary>
		public InterMcLinkConfig Config { get; set; } = new InterMcLinkConfig();

		/// <summary>
		/// コンストラクター
		/// </summary>
		public TransferRobotRunMcIoTestNotifyInfo()
		{
			Type = CallbackNotifyType.TransferRobotRunMcIoTest;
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
		private IniFlow<TransferRobotRunMcIoTestNotifyInfo> Flow
		{
			get
			{
				var flow = new IniFlow<TransferRobotRunMcIoTestNotifyInfo>(this);

				flow.AddFlow(base.Flow);

				flow.Add(x => x.SendTestDate);

				flow.Add(x => x.ReqId);
				flow.Add(x => x.SigId);
				flow.Add(x => x.McIoType);

				// The config is added with an empty name, unlike the named child configs in the
				// capture notification. It is the instance held when Flow is evaluated, and it
				// starts as a new InterMcLinkConfig.
				flow.AddChildConfig(Config, "");

				return flow;
			}
		}
	}
}
