/*
 * Carries the result of one camera capture back to a client: whether it succeeded, the macro
 * values for failed judgements, and running OK and NG counts per judgement type. The argument
 * constructor copies these values from the completion arguments. Flow lists them for INI read and
 * write, and NearlyEquals keeps notifications for different cameras apart.
 */
using System.Collections.Generic;
using System.Linq;

using GalleVio.ServiceArgses;

using Ralvero.Common.Data;
using Ralvero.VALVARIO.KMLL.Configs;
using GalleVio.Remotes;

namespace GalleVio.Callbacks
{
	/// <summary>
	/// 4.カメラ画像取得完了通知
	/// KPSからクライアントに送信
	/// </summary>
	public class RemoteCameraCompleteCallbackNotifyInfo : CallbackNotifyInfo
	{
		/// <summary>
		/// カメラインデックス
		/// </summary>
		public int CameraIndex { get; set; }

		/// <summary>
		/// 実行タイミング
		/// </summary>
		public RemoteCameraTiming Timing { get; set; }

		/// <summary>
		/// 個呼び出し成功可否
		/// </summary>
		public bool Success { get; set; }

		/// <summary>
		/// 良否判定機能NG時のマクロ値一覧
		/// </summary>
		public Dictionary<ImageJudgeType, int> JudgeNgMacroValues { get; set; } = new Dictionary<ImageJudgeType, int>();
		/// <summary>
		/// 当該ワークまでにOK判定となったカウント
		/// </summary>
		public Dictionary<ImageJudgeType, int> OkCounts { get; set; } = ImageJudgeTypeMixIn.GetAll().ToDictionary(x => x, _ => 0);
		/// <summary>
		/// 当該ワークまでにNG判定となったカウント
		/// </summary>
		public Dictionary<ImageJudgeType, int> NgCounts { get; set; } = ImageJudgeTypeMixIn.GetAll().ToDictionary(x => x, _ => 0);

		/// <summary>
		/// 空のコンストラクター
		/// </summary>
		public RemoteCameraCompleteCallbackNotifyInfo()
		{
			Type = CallbackNotifyType.RemoteCameraComplete;
			LifeTime = IntMixIn.Minute(2);
		}
		/// <summary>
		/// 引数付きのコンストラクター
		/// </summary>
		public RemoteCameraCompleteCallbackNotifyInfo(NotifyRemoteCameraCompleteArgs args)
			: this()
		{
			// McId is taken from TargetMcId here, while the capture notification takes it from
			// RemoteMcId.
			McId = args.TargetMcId;

			CameraIndex = args.CameraIndex;
			Timing = args.Timing;

			Success = args.Success;
			// A null dictionary in the arguments becomes an empty one, not the zero-filled default
			// from the initializers. For example, a null OkCounts leaves no keys at all, so
			// lookups by judgement type must handle missing entries.
			JudgeNgMacroValues = args.JudgeNgMacroValues?.ToDictionary() ?? new Dictionary<ImageJudgeType, int>();
			OkCounts = args.OkCounts?.ToDictionary() ?? new Dictionary<ImageJudgeType, int>();
			NgCounts = args.NgCounts?.ToDictionary() ?? new Dictionary<ImageJudgeType, int>();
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
		private IniFlow<RemoteCameraCompleteCallbackNotifyInfo> Flow
		{
			get
			{
				var flow = new IniFlow<RemoteCameraCompleteCallbackNotifyInfo>(this);
				flow.AddFlow(base.Flow);

				flow.Add(x => x.CameraIndex);
				flow.Add(x => x.Timing);

				flow.Add(x => x.Success);
				// The dictionaries are registered after Success, in the order macro values, OK
				// counts, then NG counts.
				flow.AddDictionary(JudgeNgMacroValues, nameof(JudgeNgMacroValues));
				flow.AddDictionary(OkCounts, nameof(OkCounts));
				flow.AddDictionary(NgCounts, nameof(NgCounts));
				return flow;
			}
		}

		/// <summary>
		/// おおよそ一致か判定
		/// </summary>
		public override bool NearlyEquals(CallbackNotifyInfo info)
		{
			// A notification of another type casts to null, and then only the base comparison
			// applies. The same type with a different camera index is never nearly equal.
			var x = info as RemoteCameraCompleteCallbackNotifyInfo;
			//カメラインデックスは一致が必要
			if (x is object && CameraIndex != x.CameraIndex) return false;

			return base.NearlyEquals(info);
		}
	}
}
