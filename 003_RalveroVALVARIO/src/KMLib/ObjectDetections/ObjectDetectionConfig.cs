/*
 * Holds the object-detection settings: a map from area number to area name plus a nested
 * DetectionConfig. Both are read from and written to an ini through an IniFlow that is built fresh
 * on every access. The constructor calls Clear, and Validate checks only the nested detection
 * settings. GetAreaNames gives callers the area names, with or without the brightness entry in
 * area 0.
 */
using Ralvero.Common.Data;
using Ralvero.VALVARIO.ObjectDetectionLib.Configs;
using System.Collections.Generic;
using System.Linq;

namespace Ralvero.VALVARIO.KMLib.ObjectDetections
{
    /// <summary>
    /// 物体検出の設定
    /// </summary>
    public class ObjectDetectionConfig : ConfigBase
    {
        /// <summary>
        /// エリア番号、エリア名
        /// </summary>
        public Dictionary<int, string> AreaNames { get; set; } = new Dictionary<int, string>();

        /// <summary>
        /// 検出の設定
        /// </summary>
        public DetectionConfig Detection { get; set; } = new DetectionConfig();

        /// <summary>
        /// 物体検出の設定
        /// </summary>
        public ObjectDetectionConfig() => Clear();

        /// <summary>
        /// The flow is rebuilt on each access, so it always binds whatever object Detection
        /// currently refers to, even after it has been replaced.
        /// </summary>
        private IniFlow<ObjectDetectionConfig> Flow
        {
            get
            {
                var flow = new IniFlow<ObjectDetectionConfig>(this);
                // AreaNames falls back to an empty dictionary when the ini has no value for it.
                flow.Add(x => x.AreaNames, new Dictionary<int, string>());
                flow.AddConfig(Detection, nameof(Detection));
                return flow;
            }
        }

        /// <summary>
        /// 物体検出の情報を読み込み(ファイル)
        /// </summary>
        /// <param name="ini">Dll.OEE.SDGのファイル</param>
        protected override bool ReadInner(IniBase ini) => Flow.Read(ini);

        /// <summary>
        /// 物体検出の情報を保存(ファイル)
        /// </summary>
        /// <param name="ini">Dll.OEE.SDGのファイル</param>
        /// <param name="all">すべてを・・</param>
        protected override bool WriteInner(IniBase ini, bool all) => Flow.Write(ini, all);

        /// <summary>
        /// 正しいかチェックして、不正値は自動修正、または例外を飛ばす。
        /// </summary>
        public override void Validate()
        {
            Detection.Validate();
        }

        /// <summary>
        /// エリア名を取得する。明度を含むかどうか
        /// </summary>
        /// <param name="withBrightness">明度を含むか</param>
        /// <returns>エリア名</returns>
        public Dictionary<int, string> GetAreaNames(bool withBrightness)
        {
            // Area number 0 is the brightness entry (IsBrightnessError in ObjectDetectionStatus
            // reads area 0). It is removed from the dictionary returned by ToDictionary, not from
            // AreaNames, and a missing key 0 is no error.
            var dic = AreaNames.ToDictionary();
            if (withBrightness.Not()) { dic.Remove(0); }
            return dic;
        }
    }
}
