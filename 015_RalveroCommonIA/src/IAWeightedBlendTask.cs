/*
 * Blends two images as a weighted sum, output = image1·Weight1 + image2·Weight2. The config
 * persists both keys and both weights to INI and reports the producer tasks of both keys as
 * dependencies. The task reads the config, computes the blend with the static Action, and stores
 * it under the empty key.
 */
using System.ComponentModel;
using OpenCvSharp;
using Ralvero.Common.UI;
using Ralvero.Common.Data;
using System.Collections.Generic;

namespace Ralvero.Common.IA
{
    /// <summary>
    /// 重みづけ画像合成タスクの設定
    /// </summary>
    [TypeConverter(typeof(CommentPropertyConverter))]
    public class IAWeightedBlendTaskConfig : IATaskConfigBase
    {
        /// <summary>
        /// 入力画像キー
        /// </summary>
        public string SrcImg1Key { get; set; }

        /// <summary>
        /// 入力画像キー
        /// </summary>
        public string SrcImg2Key { get; set; }

        /// <summary>
        /// 重み
        /// </summary>
        public double Weight1 { get; set; }

        /// <summary>
        /// 重み
        /// </summary>
        public double Weight2 { get; set; }

        protected override bool ReadInner(IniBase ini)
        {
            if (base.ReadInner(ini).Not())
            {
                return false;
            }

            this.SrcImg1Key = ini.GetValue(@"SrcImg1Key", "");
            this.SrcImg2Key = ini.GetValue(@"SrcImg2Key", "");
            // Missing weights default to 0.5 each, an even mix.
            this.Weight1 = ini.GetValue(@"Weight1", 0.5);
            this.Weight2 = ini.GetValue(@"Weight2", 0.5);

            return true;
        }

        protected override bool WriteInner(IniBase ini, bool all)
        {
            if (base.WriteInner(ini, all).Not())
            {
                return false;
            }

            ini.SetValue(@"SrcImg1Key", this.SrcImg1Key);
            ini.SetValue(@"SrcImg2Key", this.SrcImg2Key);
            ini.SetValue(@"Weight1", this.Weight1);
            ini.SetValue(@"Weight2", this.Weight2);

            return true;
        }

        public override void Validate()
        {
        }

        public override IATaskBase CreateTask()
        {
            return new IAWeightedBlendTask();
        }

        public override List<string> UsedTaskKeys { get { var key = base.UsedTaskKeys; key.AddRange(this.UsedImageTaskKeys); return key; } }

        public override List<string> UsedImageTaskKeys { get { var key = base.UsedImageTaskKeys; key.AddRange(IAResult.KeyToTaskKeys(SrcImg1Key)); key.AddRange(IAResult.KeyToTaskKeys(SrcImg2Key)); return key; } }

        [Browsable(false)]
        public override string Name { get { return @"重みづけ画像合成"; } }

        public override IATaskCategory Category { get { return IATaskCategory.ImageCalc; } }

    }

    /// <summary>
    /// 重みづけ画像合成タスク
    /// </summary>
    public class IAWeightedBlendTask : IATaskBase
    {
        protected override void ActionInner(IATaskConfigBase configBase, IATaskResult taskResult)
        {
            // A config of another type falls back to a fresh IAWeightedBlendTaskConfig instead of
            // a null reference. That instance has not gone through ReadInner, so the 0.5 defaults
            // are not applied to it.
            var config = configBase as IAWeightedBlendTaskConfig ?? new IAWeightedBlendTaskConfig();

            var srcImg1 = GetImage(config.SrcImg1Key);
            var srcImg2 = GetImage(config.SrcImg2Key);
            var weight1 = config.Weight1;
            var weight2 = config.Weight2;

            var image = Action(srcImg1, weight1, srcImg2, weight2);

            taskResult.Images.Add("", image);
        }

        /// <summary>
        /// 処理を実行する
        /// </summary>
        /// <param name="srcImg1"></param>
        /// <param name="weight1"></param>
        /// <param name="srcImg2"></param>
        /// <param name="weight2"></param>
        /// <returns></returns>
        public static IplImage Action(IplImage srcImg1, double weight1, IplImage srcImg2, double weight2)
        {
            // The output matches the first image's size, depth and channels, and OpenCV needs the
            // second image to match. No offset is added, and 8-bit results saturate: 100·0.5 +
            // 200·0.5 gives 150, while 200·0.8 + 200·0.8 = 320 gives 255. The weights need not sum
            // to 1.
            var dstImage = Cv.CreateImage(srcImg1.Size, srcImg1.Depth, srcImg1.ElemChannels);
            Cv.AddWeighted(srcImg1, weight1, srcImg2, weight2, 0.0, dstImage);

            return dstImage;
        }
    }
}
