/*
 * Binarisation step of the image-analysis sequence. The config names the source image, two
 * threshold tags and a mode, and keeps them in the ini. Because the tags may refer to values from
 * other tasks, their task keys are reported as dependencies along with the source image's.
 * ActionInner resolves the image and tags, then calls the static Action, which can also be used
 * directly. The result is stored as an image under the empty key plus a "Threshold" object holding
 * the threshold actually used.
 */
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using OpenCvSharp;
using Ralvero.Common.Data;
using Ralvero.Common.UI;

namespace Ralvero.Common.IA
{
    public enum IAThresholdType
    {
        /// <summary>above Threshold: 255</summary>
        Binary,
        /// <summary>above Threshold: 0</summary>
        BinaryInv,
        /// <summary>Threshold chosen by Otsu's method, above it: 255</summary>
        Otsu,
        /// <summary>Threshold chosen by Otsu's method, above it: 0</summary>
        OtsuInv,
        /// <summary>from Threshold to Threshold2: 255</summary>
        Range,
        /// <summary>from Threshold to Threshold2: 0</summary>
        RangeInv,
    }

    [TypeConverter(typeof(CommentPropertyConverter))]
    public class IABinaryTaskConfig : IATaskConfigBase
    {
        public string SrcImgKey { get; set; }
        public IAIntTag Threshold { get; set; }
        public IAIntTag Threshold2 { get; set; }
        public IAThresholdType ThresholdType { get; set; }

        protected override bool ReadInner(IniBase ini)
        {
            if (base.ReadInner(ini).Not()) return false;
            SrcImgKey = ini.GetValue("SrcImgKey", "");
            // The defaults used when a key is missing are 128 and 255, so a fresh Range config
            // covers 128..255.
            Threshold = ini.GetValue("Threshold", new IAIntTag(128));
            Threshold2 = ini.GetValue("Threshold2", new IAIntTag(255));
            ThresholdType = ini.GetValue("ThresholdType", IAThresholdType.Binary);
            return true;
        }

        protected override bool WriteInner(IniBase ini, bool all)
        {
            if (base.WriteInner(ini, all).Not()) return false;
            ini.SetValue("SrcImgKey", SrcImgKey);
            ini.SetValue("Threshold", Threshold);
            ini.SetValue("Threshold2", Threshold2);
            ini.SetValue("ThresholdType", ThresholdType);
            return true;
        }

        public override IATaskBase CreateTask() => new IABinaryTask();

        public override List<string> UsedTaskKeys
        {
            get
            {
                var ret = base.UsedTaskKeys;
                // Image dependencies are added to the general list too, because IAConfig.Check
                // only walks UsedTaskKeys.
                ret.AddRange(UsedImageTaskKeys);
                // Each threshold tag adds its task keys only when its Key is non-empty.
                if (Threshold.Key.Any()) ret.AddRange(Threshold.TaskKeys);
                if (Threshold2.Key.Any()) ret.AddRange(Threshold2.TaskKeys);
                return ret;
            }
        }

        public override List<string> UsedImageTaskKeys { get { var ret = base.UsedImageTaskKeys; ret.AddRange(IAResult.KeyToTaskKeys(SrcImgKey)); return ret; } }

        [Browsable(false)]
        public override string Name => "Binary";

        public override IATaskCategory Category => IATaskCategory.ImageProcess;
    }

    /// <summary>
    /// Binarizes to 0/255. Otsu types publish the threshold they chose as "Threshold".
    /// </summary>
    public class IABinaryTask : IATaskBase
    {
        protected override void ActionInner(IATaskConfigBase configBase, IATaskResult taskResult)
        {
            var config = configBase as IABinaryTaskConfig;
            // Tags are resolved to ints first. For Binary, BinaryInv, Range and RangeInv the
            // published Threshold is the resolved Threshold; for the Otsu types it is the level
            // Otsu picked.
            var dstImg = Action(GetImage(config.SrcImgKey), GetObject(config.Threshold), GetObject(config.Threshold2), config.ThresholdType, out double threshold);
            taskResult.Images.Add("", dstImg);
            taskResult.Objects.Add("Threshold", threshold);
        }

        public static IplImage Action(IplImage srcImg, int threshold, int threshold2, IAThresholdType type, out double usedThreshold)
        {
            // The output copies the source's size, depth and channel count. OpenCV's Otsu mode
            // expects a single-channel 8-bit source.
            var dstImg = Cv.CreateImage(srcImg.Size, srcImg.Depth, srcImg.ElemChannels);
            // Preset to the input threshold; only the two Otsu branches overwrite it.
            usedThreshold = threshold;
            switch (type)
            {
                case IAThresholdType.Binary:
                    Cv.Threshold(srcImg, dstImg, threshold, 255, ThresholdType.Binary);
                    break;
                case IAThresholdType.BinaryInv:
                    Cv.Threshold(srcImg, dstImg, threshold, 255, ThresholdType.BinaryInv);
                    break;
                case IAThresholdType.Otsu:
                    // With the Otsu flag set, the 0 passed in is ignored and Cv.Threshold returns
                    // the level it computed.
                    usedThreshold = Cv.Threshold(srcImg, dstImg, 0, 255, ThresholdType.Binary | ThresholdType.Otsu);
                    break;
                case IAThresholdType.OtsuInv:
                    usedThreshold = Cv.Threshold(srcImg, dstImg, 0, 255, ThresholdType.BinaryInv | ThresholdType.Otsu);
                    break;
                // Reached by Range, RangeInv and any value outside the enum.
                default:
                    // (v >= threshold) and (v <= threshold2)
                    using (var upper = Cv.CreateImage(srcImg.Size, srcImg.Depth, srcImg.ElemChannels))
                    {
                        // Binary keeps v > t, so passing threshold - 1 makes the test v >=
                        // threshold for integer pixels. For example, with threshold 100 a pixel of
                        // 100 exceeds 99 and becomes 255.
                        Cv.Threshold(srcImg, dstImg, threshold - 1, 255, ThresholdType.Binary);
                        // BinaryInv sets pixels with v <= threshold2 to 255. With threshold2 200,
                        // a pixel of 200 becomes 255 and 201 becomes 0.
                        Cv.Threshold(srcImg, upper, threshold2, 255, ThresholdType.BinaryInv);
                        // ANDing the two masks leaves 255 only inside [threshold, threshold2], for
                        // example 100..200. If threshold is greater than threshold2 the range is
                        // empty and the image is all 0.
                        dstImg.And(upper, dstImg);
                    }
                    // RangeInv inverts the Range mask, so only pixels outside the range end up
                    // 255.
                    if (type == IAThresholdType.RangeInv)
                        dstImg.Not(dstImg);
                    break;
            }
            return dstImg;
        }
    }
}
