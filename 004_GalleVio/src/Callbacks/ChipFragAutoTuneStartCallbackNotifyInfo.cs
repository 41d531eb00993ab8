/*
 * Describes the chip auto-tune start notification, which adds only a progress ID to the common
 * callback fields. The constructor fixes the notification type, and ReadInner and WriteInner both
 * go through the Flow field list, so a field added there is both read and written.
 */
using Ralvero.Common.Data;

using GalleVio.SqlServerModel;

namespace GalleVio.Callbacks
{
	/// <summary>
	/// チップ自動チューニング
	/// 開始
	/// </summary>
	public class ChipFragAutoTuneStartCallbackNotifyInfo : CallbackNotifyInfo
	{
		/// <summary>
		/// 進行状態ID
		/// </summary>
		public string AutoTuneProgressId { get; set; } = "";

		/// <summary>
		/// 空のコンストラクター
		/// </summary>
		public ChipFragAutoTuneStartCallbackNotifyInfo()
		{
			Type = CallbackNotifyType.ChipFragAutoTuneStart;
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
		private IniFlow<ChipFragAutoTuneStartCallbackNotifyInfo> Flow
		{
			get
			{
				// A new flow is built on every access, and it lists the base fields first and
				// AutoTuneProgressId after them.
				var flow = new IniFlow<ChipFragAutoTuneStartCallbackNotifyInfo>(this);

				flow.AddFlow(base.Flow);

				flow.Add(x => x.AutoTuneProgressId);

				return flow;
			}
		}
	}
}
