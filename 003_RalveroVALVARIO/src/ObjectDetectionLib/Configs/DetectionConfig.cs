/*
 * Holds the object detection settings: model file, inference image size, brightness detection, the
 * named object types and which are obstructions, the score threshold and the area judge location.
 * ReadInner and WriteInner pass every property through one IniFlow. Validate brings values into
 * their allowed sets and keeps the per-object lists at ObjectTypeCount entries. The remaining
 * methods map between object numbers and names: number 0 is the brightness object, present only
 * when BrightnessDetection is on, and numbers 1 and up are ObjectNames entries at list index
 * number minus 1.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using Ralvero.Common;
using Ralvero.Common.Data;
using Ralvero.Common.UI;
using static Ralvero.VALVARIO.KMLib.App;

namespace Ralvero.VALVARIO.ObjectDetectionLib.Configs
{
    /// <summary>
    /// 自動測定に関するｺﾝﾌｨｸﾞ値
    /// </summary>
    public class DetectionConfig : ConfigBase
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DetectionConfig()
        {
            // Clear runs in the constructor so a new instance starts from its reset state before
            // any ini is read.
            Clear();
        }

        private IniFlow<DetectionConfig> Flow
        {
            get
            {
                // A new IniFlow is built on every access, and each Add ties a property to its ini
                // entry and default. ReadInner and WriteInner share this list, so a property added
                // here is both read and written.
                var flow = new IniFlow<DetectionConfig>(this);
                flow.Add(x => x.BrightnessDetection, false);
                flow.Add(x => x.ModelFile, null);
                // These defaults fall inside what Validate enforces: the first image size is
                // 640x640, one object type, and a threshold of 0.3 within 0.1 to 0.9.
                flow.Add(x => x.InferenceImageSize, ImageSizes.First());
                flow.Add(x => x.ObjectTypeCount, 1);
                flow.Add(x => x.BrightnessObjectName, "");
                flow.Add(x => x.ObjectNames, new List<string>());
                flow.Add(x => x.IsObstructions, new List<bool>());
                flow.Add(x => x.ScoreThreshold, 0.3);
                flow.Add(x => x.AreaJudgeLocation, AreaJudgeLocationMixIn.GetAll().First());
                return flow;
            }
        }

        /// <summary>
        /// モデルのファイルパスを取得する
        /// </summary>
        public FileInfo ModelFile { get; set; }

        /// <summary>
        /// 画像の明度検知をするかどうか
        /// </summary>
        public bool BrightnessDetection { get; set; }

        /// <summary>
        /// モデルへ変換する画像サイズ
        /// </summary>
        public Size InferenceImageSize { get; set; }

        /// <summary>
        /// 任意物体検知の数
        /// </summary>
        public int ObjectTypeCount { get; set; }

        /// <summary>
        /// 明度検知物体名
        /// </summary>
        public string BrightnessObjectName { get; set; } = "";

        /// <summary>
        /// 各任意物体予測の物体名
        /// </summary>
        public List<string> ObjectNames { get; set; } = new List<string>();

        /// <summary>
        /// 各任意物体が障害物となるか
        /// </summary>
        public List<bool> IsObstructions { get; set; } = new List<bool>();

        /// <summary>
        /// 結果の確信度がこれを超えなければ検知しない
        /// </summary>
        public double ScoreThreshold { get; set; }

        /// <summary>
        /// 工具が面積外か判定に使用する箇所
        /// </summary>
        public AreaJudgeLocation AreaJudgeLocation { get; set; }

        protected override bool ReadInner(IniBase ini)
        {
            return Flow.Read(ini);
        }

        protected override bool WriteInner(IniBase ini, bool all)
        {
            return Flow.Write(ini, all);
        }

        public override void Validate()
        {
            // Image size is checked against ImageSizes and the object count against 1 to 20.
            InferenceImageSize = ImageSizes.ValidateValue(InferenceImageSize);
            ObjectTypeCount = ObjectTypeCountRange.ValidateValue(ObjectTypeCount);
            // An empty or whitespace brightness name is replaced with resource text 3, so there is
            // always a name to show.
            if (BrightnessObjectName.IsNullOrWhiteSpace()) BrightnessObjectName = ResStr(3);

            // Both lists are sized to ObjectTypeCount with "" and false as fill values, so
            // ObjectNames[i] and IsObstructions[i] describe the same object number i+1.
            ObjectNames.Resize(ObjectTypeCount, ""); //ゼロ追加もありえる
            IsObstructions.Resize(ObjectTypeCount, false); //ゼロ追加もありえる

            ScoreThreshold = ScoreThresholdRange.ValidateValue(ScoreThreshold);
            // The location is checked against the list from AreaJudgeLocationMixIn.GetAll, the
            // same list that supplies its default.
            AreaJudgeLocation = AreaJudgeLocationMixIn.GetAll().ValidateValue(AreaJudgeLocation);
        }

        /// <summary>
        /// 任意物体検知の有効数
        /// </summary>
        public Range<int> ObjectTypeCountRange => new Range<int>(1, 20);

        /// <summary>
        /// モデルへ変換する選択可能な画像サイズ一覧
        /// </summary>
        public List<Size> ImageSizes => new[]
        {
            new Size(640, 640),
            new Size(416, 416),
        }.ToList();

        /// <summary>
        /// 結果の確信度が超えなければ検知しない、幅
        /// </summary>
        public Range<double> ScoreThresholdRange => new Range<double>(0.1, 0.9);

        /// <summary>
        /// モデルへ変換する現在の画像サイズ文字列
        /// </summary>
        public string InferenceImageSizeName => GetSizeName(this.InferenceImageSize);

        /// <summary>
        /// モデルへ変換する画像サイズ文字列
        /// </summary>
        public string GetSizeName(Size size)
            => $"{size.Width}x{size.Height}";

        /// <summary>
        /// 物体棒表示時指定チャート物体色
        /// </summary>
        public static Color GetObjectColor(int index)
        {
            // The colour comes from the standard bar colours by index and does not depend on any
            // instance setting.
            return TChartMixIn.GetStandardBarColor(index);
        }

        /// <summary>
        /// モデルファイル選択ﾀﾞｲｱﾛｸﾞを表示し、キャンセルすると例外
        /// </summary>
        public void SelectModelFile(IWin32Window owner)
        {
            // If the dialog is cancelled, IfNullThenCancel throws before the assignment, so
            // ModelFile keeps its previous value.
            this.ModelFile = this.ModelFile.SelectReadFile(owner, "onnx", true).IfNullThenCancel();
        }

        /// <summary>
        /// 物体棒表示時指定物体名
        /// </summary>
        public Dictionary<int, string> GetAllObjectTexts()
        {
            return GetAllObjectNames()
                .ToDictionary(x => x.Key, x =>
                {
                    // The flag is read at key minus 1, so object number n uses
                    // IsObstructions[n-1]. For example, names A and B with flags false and true
                    // give 1 → A, and 2 → B followed by resource text 4.
                    var obs = IsObstructions.ValueOrDefault(x.Key - 1) ? ResStr(4) : "";
                    return x.Value + obs;
                });
        }

        /// <summary>
        /// 明度検知と任意物体で検知された場合の物体名。
        /// 明度検知しない場合は含めない。
        /// </summary>
        public Dictionary<int, string> GetAllObjectNames()
        {
            var all = new Dictionary<int, string>();
            // Key 0 is added only when brightness detection is on. For example, with two names
            // this gives keys 0, 1 and 2 when on, and 1 and 2 when off.
            if (BrightnessDetection) all[0] = BrightnessObjectName;
            all.AddRange(ObjectNames.Indexes().ToDictionary(i => i + 1, i => ObjectNames[i]));
            return all;
        }

        /// <summary>
        /// 物体名の上書き
        /// </summary>
        public void SetAllObjectNames(Dictionary<int, string> names)
        {
            // Key 0 always sets BrightnessObjectName, even when brightness detection is off. Other
            // keys set ObjectNames at key minus 1 through TrySet rather than direct indexing.
            foreach (var (objectNo, objectName) in names)
            {
                if (objectNo == 0)
                    BrightnessObjectName = objectName;
                else
                    ObjectNames.TrySet(objectNo - 1, objectName);
            }
        }

        /// <summary>
        /// 対象に応じた物体名を返す
        /// </summary>
        public Dictionary<int, string> GetObjectNames(bool withBrightness, bool withObstruction)
        {
            var names = GetAllObjectNames();

            // Removing key 0 does nothing when brightness detection is off, since it was never
            // added.
            if (withBrightness.Not()) names.Remove(0);

            if (!withObstruction)
            {
                // The obstruction flag at index i belongs to object number i+1, which is the key
                // removed.
                foreach (var (isObs, i) in IsObstructions.AndIndex())
                {
                    if (isObs) names.Remove(i + 1);
                }
            }
            return names;
        }

        /// <summary>
        /// 明度検知を含めた引数なし全物体種類を返す
        /// </summary>
        public List<int> GetAllObjectNos()
        {
            // Uses the same numbering as GetAllObjectNames, so 0 is included only when brightness
            // detection is on.
            return GetAllObjectNames().Keys.ToList();
        }

        /// <summary>
        /// 明度検知を含む検知する物体数
        /// </summary>
        public int AllObjectTypeCount => this.ObjectTypeCount + (this.BrightnessDetection ? 1 : 0);

        /// <summary>
        /// 明度検知を含む、障害物になる物体番号
        /// </summary>
        public List<int> ObstructionObjectNos => GetAllObjectNos()
            .Where(no => IsObstructions.ValueOrDefault(no - 1)).ToList();

        /// <summary>
        /// 明度検知を含めていない障害物の物体no見たインデックス番号のみ
        /// </summary>
        public List<int> ObstructionObjectIndexes => ObstructionObjectNos.ToList(ObjectNoToIndex);

        /// <summary>
        /// 物体番号指定で、物体キーに対応する物体種類インデックスを返す
        /// </summary>
        public int ObjectNoToIndex(int objectNo) => objectNo - (this.BrightnessDetection ? 0 : 1);

        private static string ResStr(int no)
        {
            // Resource texts for this class come from the DetectionConfig section.
            return KMLib.App.ResStr.Get("DetectionConfig", no);
        }
    }
}
