/*
 * Turns a colour image into one channel: luminance, one of the B, G or R planes, or their
 * per-pixel maximum. IAGrayTaskConfig stores the source image key and the GrayType in the ini and
 * adds the source's task to the keys this step waits for. At run time IAGrayTask fetches that
 * image from the sequence result and stores the new image under the empty key of its own result.
 */
using System.Collections.Generic;
using System.ComponentModel;
using OpenCvSharp;
using Ralvero.Common.Data;
using Ralvero.Common.UI;

namespace Ralvero.Common.IA
{
    public enum GrayType
    {
        /// <summary>luminance</summary>
        Gray,
        B,
        G,
        R,
        /// <summary>HSV value: the largest of B, G and R</summary>
        V,
    }

    [TypeConverter(typeof(CommentPropertyConverter))]
    public class IAGrayTaskConfig : IATaskConfigBase
    {
        public string SrcImgKey { get; set; }
        public GrayType Type { get; set; }

        protected override bool ReadInner(IniBase ini)
        {
            // Base settings are read first, and a failed base read stops here. Missing entries
            // fall back to an empty key and Gray.
            if (base.ReadInner(ini).Not()) return false;
            SrcImgKey = ini.GetValue("SrcImgKey", "");
            Type = ini.GetValue("Type", GrayType.Gray);
            return true;
        }

        protected override bool WriteInner(IniBase ini, bool all)
        {
            if (base.WriteInner(ini, all).Not()) return false;
            ini.SetValue("SrcImgKey", SrcImgKey);
            ini.SetValue("Type", Type);
            return true;
        }

        public override IATaskBase CreateTask() => new IAGrayTask();

        public override List<string> UsedTaskKeys { get { var ret = base.UsedTaskKeys; ret.AddRange(UsedImageTaskKeys); return ret; } }

        public override List<string> UsedImageTaskKeys { get { var ret = base.UsedImageTaskKeys; ret.AddRange(IAResult.KeyToTaskKeys(SrcImgKey)); return ret; } }

        [Browsable(false)]
        public override string Name => "Gray";

        public override IATaskCategory Category => IATaskCategory.ImageProcess;
    }

    public class IAGrayTask : IATaskBase
    {
        protected override void ActionInner(IATaskConfigBase configBase, IATaskResult taskResult)
        {
            var config = configBase as IAGrayTaskConfig;
            taskResult.Images.Add("", Action(GetImage(config.SrcImgKey), config.Type));
        }

        /// <summary>
        /// A 1-channel image; a 1-channel source is copied as it is.
        /// </summary>
        public static IplImage Action(IplImage srcImg, GrayType type)
        {
            // A single-channel source needs no conversion, so a copy is returned whatever the
            // type, and the caller can dispose it without touching the source.
            if (srcImg.NChannels == 1)
                return srcImg.Clone();
            var dstImg = Cv.CreateImage(srcImg.Size, srcImg.Depth, 1);
            if (type == GrayType.Gray)
            {
                // Four-channel input uses the BGRA conversion, so alpha does not affect the
                // luminance.
                Cv.CvtColor(srcImg, dstImg, srcImg.NChannels == 4 ? ColorConversion.BgraToGray : ColorConversion.BgrToGray);
                return dstImg;
            }
            // Four slots fit a BGRA source. For a three-channel source the fourth slot stays null,
            // so Split fills only three planes.
            var planes = new IplImage[4];
            for (int i = 0; i < srcImg.NChannels; i++)
                planes[i] = Cv.CreateImage(srcImg.Size, srcImg.Depth, 1);
            Cv.Split(srcImg, planes[0], planes[1], planes[2], planes[3]);
            switch (type)
            {
                case GrayType.B: planes[0].Copy(dstImg); break;
                case GrayType.G: planes[1].Copy(dstImg); break;
                case GrayType.R: planes[2].Copy(dstImg); break;
                default:
                    // V is built in two steps: the max of B and G goes into dstImg, then the max
                    // with R is taken in place. For example, B 10, G 200, R 50 gives 200.
                    planes[0].Max(planes[1], dstImg);
                    dstImg.Max(planes[2], dstImg);
                    break;
            }
            // The ?. skips the unused null slot. dstImg is returned, so it is left for the caller.
            foreach (var plane in planes)
                plane?.Dispose();
            return dstImg;
        }
    }
}
