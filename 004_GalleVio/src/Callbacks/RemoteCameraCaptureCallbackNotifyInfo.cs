/*
 * Carries one captured camera image from the server to a client, together with the tool-wear,
 * chip-detection and AI-alarm settings that apply to it. The argument constructor copies the
 * machine, camera, timing and photo from the capture arguments. The SetConfig overloads then
 * choose matching settings from full lists, keep the matches in the list properties and put the
 * first match in the single-config properties. Flow lists every field for INI read and write, and
 * NearlyEquals never treats captures from different cameras as a match.
 */
using System.Collections.Generic;
using System.Linq;

using GalleVio.ServiceArgses;

using Ralvero.Common.Data;
using GalleVio.AzureDb;
using GalleVio.SqlServerModel;
using GalleVio.Remotes;

namespace GalleVio.Callbacks
{
	/// <summary>
	/// 3.カメラ画像取得通知
	/// KPSからクライアントに送信
	/// </summary>
	public class RemoteCameraCaptureCallbackNotifyInfo : CallbackNotifyInfo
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
		/// 画像データ
		/// </summary>
		public Photo Photo { get; set; } = new Photo();

		/// <summary>
		/// 工具摩耗設定
		/// 1.KPS側で含む
		/// 2.クライアント側から受け取り
		/// </summary>
		public ToolWearConfig ToolWearConfig { get; set; } = new ToolWearConfig();
		/// <summary>
		/// チップ検知設定
		/// 1.KPS側で含む
		/// 2.クライアント側から受け取り
		/// </summary>
		public ChipDetectionConfig ChipDetectionConfig { get; set; } = new ChipDetectionConfig();
		/// <summary>
		/// AIチップ検知設定
		/// 1.KPS側で含む
		/// 2.クライアント側から受け取り
		/// </summary>
		public ImageAiAlarmConfig ImageAiAlarmConfig { get; set; } = new ImageAiAlarmConfig();

		/// <summary>
		/// ローカルの画像判別設定を使用する
		/// </summary>
		public bool UseLocalImageJudgmentConfig { get; set; }

		#region KPS内部動作用バッファ

		/// <summary>
		/// 工具摩耗設定一覧
		/// KPS内部動作用
		/// </summary>
		public List<ToolWearConfig> ToolWearConfigs { get; set; } = new List<ToolWearConfig>();
		/// <summary>
		/// チップ検知設定一覧
		/// KPS内部動作用
		/// </summary>
		public List<ChipDetectionConfig> ChipDetectionConfigs { get; set; } = new List<ChipDetectionConfig>();
		/// <summary>
		/// AIチップ検知設定一覧
		/// KPS内部動作用
		/// </summary>
		public List<ImageAiAlarmConfig> ImageAiAlarmConfigs { get; set; } = new List<ImageAiAlarmConfig>();

		#endregion

		/// <summary>
		/// 空のコンストラクター
		/// </summary>
		public RemoteCameraCaptureCallbackNotifyInfo()
		{
			Type = CallbackNotifyType.RemoteCameraCapture;
			// The lifetime comes from IntMixIn.Minute(2), the same value the completion
			// notification sets.
			LifeTime = IntMixIn.Minute(2);
		}
		/// <summary>
		/// 引数付きのコンストラクター
		/// </summary>
		public RemoteCameraCaptureCallbackNotifyInfo(NotifyRemoteCameraCaptureArgs args)
			: this()
		{
			// Chaining to this() sets Type and LifeTime first, and the assignments below then
			// replace the defaults. The SetConfig filters later read this machine, camera, timing
			// and photo.
			McId = args.RemoteMcId;

			CameraIndex = args.CameraIndex;
			Timing = args.Timing;

			// The configs are not taken from the arguments; they keep their defaults until
			// SetConfig or a read fills them.
			Photo = args.Photo;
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
		private IniFlow<RemoteCameraCaptureCallbackNotifyInfo> Flow
		{
			get
			{
				var flow = new IniFlow<RemoteCameraCaptureCallbackNotifyInfo>(this);
				flow.AddFlow(base.Flow);

				flow.Add(x => x.CameraIndex);
				flow.Add(x => x.Timing);

				// The photo is stored through a DataContractSerializer under its property name,
				// with a fresh Photo passed in as the fallback value.
				flow.AddByDataContractSerializer(x => x.Photo, nameof(Photo), new Photo());

				// Each config object is passed as it stands when Flow is evaluated. Because
				// ReadInner and WriteInner evaluate Flow on every call, the objects that SetConfig
				// assigned before that call are the ones used.
				flow.AddChildConfig(ToolWearConfig, nameof(ToolWearConfig));
				flow.AddChildConfig(ChipDetectionConfig, nameof(ChipDetectionConfig));
				flow.AddChildConfig(ImageAiAlarmConfig, nameof(ImageAiAlarmConfig));

				flow.Add(x => x.UseLocalImageJudgmentConfig);

				flow.AddChildConfigList(ToolWearConfigs, nameof(ToolWearConfigs));
				flow.AddChildConfigList(ChipDetectionConfigs, nameof(ChipDetectionConfigs));
				flow.AddChildConfigList(ImageAiAlarmConfigs, nameof(ImageAiAlarmConfigs));

				return flow;
			}
		}

		/// <summary>
		/// おおよそ一致か判定
		/// </summary>
		public override bool NearlyEquals(CallbackNotifyInfo info)
		{
			// For a notification of another type the cast gives null, so the camera check is
			// skipped and the base comparison decides. For two captures from cameras 1 and 2 the
			// result is false, and the base is never consulted.
			var x = info as RemoteCameraCaptureCallbackNotifyInfo;
			//カメラインデックスは一致が必要
			if (x is object && CameraIndex != x.CameraIndex) return false;

			return base.NearlyEquals(info);
		}

		#region KPS内部動作時に利用

		/// <summary>
		/// チップ検知設定をチェック、割り当て
		/// </summary>
		public void SetConfig(List<ChipDetectionConfig> configs)
		{
			// Each Where reassigns the local parameter to a new list, so the caller's list is left
			// unchanged. This step keeps only configs for this camera index and timing.
			configs = configs.Where(x => x.CameraIndex == CameraIndex && x.Timing == Timing).ToList();
			// Drops configs whose Filter does not match the current photo, so Photo must be set
			// before this is called.
			configs = configs.Where(x => x.Filter.IsMatch(Photo)).ToList();
			// An empty RemoteMcId marks a config as valid for any machine; otherwise it must equal
			// this notification's McId.
			configs = configs.Where(x => x.RemoteMcId.IsNullOrEmpty() || x.RemoteMcId == McId).ToList();

			// The matches are ordered by UpdateDate through OrderBy with the true flag, and the
			// first entry in that order becomes the active config.
			ChipDetectionConfigs = configs.OrderBy(true, t => t.UpdateDate).ToList();
			// When no config matches, a new default config is assigned instead of null.
			ChipDetectionConfig = ChipDetectionConfigs.FirstOrDefault() ?? new ChipDetectionConfig();
		}
		/// <summary>
		/// AIチップ検知設定をチェック、割り当て
		/// </summary>
		public void SetConfig(List<ImageAiAlarmConfig> configs)
		{
			// Uses the same filtering, ordering and empty-case default as the chip-detection
			// overload, applied to AI alarm configs.
			configs = configs.Where(x => x.CameraIndex == CameraIndex && x.Timing == Timing).ToList();
			configs = configs.Where(x => x.Filter.IsMatch(Photo)).ToList();
			configs = configs.Where(x => x.RemoteMcId.IsNullOrEmpty() || x.RemoteMcId == McId).ToList();

			ImageAiAlarmConfigs = configs.OrderBy(true, t => t.UpdateDate).ToList();
			ImageAiAlarmConfig = ImageAiAlarmConfigs.FirstOrDefault() ?? new ImageAiAlarmConfig();
		}
		/// <summary>
		/// 工具摩耗設定をチェック、割り当て
		/// </summary>
		public void SetConfig(List<ToolWearConfig> configs)
		{
			// Tool-wear configs match on the photo's ToolNo instead of its Filter. For example, a
			// photo with ToolNo 5 keeps only the configs for tool 5 on this camera and timing.
			configs = configs.Where(x => x.ToolNo == Photo.ToolNo && x.CameraIndex == CameraIndex && x.Timing == Timing).ToList();
			configs = configs.Where(x => x.RemoteMcId.IsNullOrEmpty() || x.RemoteMcId == McId).ToList();

			ToolWearConfigs = configs.OrderBy(true, t => t.UpdateDate).ToList();
			ToolWearConfig = ToolWearConfigs.FirstOrDefault() ?? new ToolWearConfig();
		}

		#endregion
	}
}
