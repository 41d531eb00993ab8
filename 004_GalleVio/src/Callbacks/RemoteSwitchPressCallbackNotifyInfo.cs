/*
 * Carries a switch press, with the index of the switch, from the server to a client. ReadInner and
 * WriteInner share the Flow list, which holds the base fields first and SwitchIndex after them.
 * NearlyEquals treats presses of different switches as distinct.
 */
using GalleVio.ServiceArgses;

using Ralvero.Common.Data;

namespace GalleVio.Callbacks
{
	/// <summary>
	/// 6-1.作動スイッチ
	/// KPSからクライアントに送信
	/// </summary>
	public class RemoteSwitchPressCallbackNotifyInfo : CallbackNotifyInfo
	{
		/// <summary>
		/// スイッチインデックス
		/// </summary>
		public int SwitchIndex { get; set; }

		/// <summary>
		/// 空のコンストラクター
		/// </summary>
		public RemoteSwitchPressCallbackNotifyInfo()
		{
			Type = CallbackNotifyType.RemoteSwitchPress;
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
		private IniFlow<RemoteSwitchPressCallbackNotifyInfo> Flow
		{
			get
			{
				var flow = new IniFlow<RemoteSwitchPressCallbackNotifyInfo>(this);
				flow.AddFlow(base.Flow);

				flow.Add(x => x.SwitchIndex);

				return flow;
			}
		}

		/// <summary>
		/// おおよそ一致か判定
		/// </summary>
		public override bool NearlyEquals(CallbackNotifyInfo info)
		{
			// When info is another notification type the cast yields null, so the base comparison
			// alone decides. Presses of switch 0 and switch 1 return false at once.
			var x = info as RemoteSwitchPressCallbackNotifyInfo;
			//スイッチインデックスは一致が必要
			if (x is object && SwitchIndex != x.SwitchIndex) return false;

			return base.NearlyEquals(info);
		}
	}
}
