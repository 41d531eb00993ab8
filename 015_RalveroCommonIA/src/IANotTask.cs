/*
 * Inverts an image bit by bit as a sequence step. IANotTaskConfig stores only the source image
 * key. IANotTask looks that image up in the sequence result, writes its inverse into a new image
 * with the same size, depth and channel count, and adds it under the empty key of its result.
 */
using System.Collections.Generic;
using System.ComponentModel;
using OpenCvSharp;
using Ralvero.Common.Data;
using Ralvero.Common.UI;

namespace Ralvero.Common.IA
{
    [TypeConverter(typeof(CommentPropertyConverter))]
    public class IANotTaskConfig : IATaskConfigBase
    {
        public string SrcImgKey { get; set; }

        protected override bool ReadInner(IniBase ini)
        {
            // Base settings come first, and a failed base read stops here. A missing key reads as
            // empty.
            if (base.ReadInner(ini).Not()) return false;
            SrcImgKey = ini.GetValue("SrcImgKey", "");
            return true;
        }

        protected override bool WriteInner(IniBase ini, bool all)
        {
            if (base.WriteInner(ini, all).Not()) return false;
            ini.SetValue("SrcImgKey", SrcImgKey);
            return true;
        }

        public override IATaskBase CreateTask() => new IANotTask();

        /// <summary>
        /// The source image's task is counted among the task keys, so this step waits until that
        /// image exists.
        /// </summary>
        public override List<string> UsedTaskKeys { get { var ret = base.UsedTaskKeys; ret.AddRange(UsedImageTaskKeys); return ret; } }

        public override List<string> UsedImageTaskKeys { get { var ret = base.UsedImageTaskKeys; ret.AddRange(IAResult.KeyToTaskKeys(SrcImgKey)); return ret; } }

        [Browsable(false)]
        public override string Name => "Not";

        public override IATaskCategory Category => IATaskCategory.ImageProcess;
    }

    /// <summary>
    /// Inverts every bit (255 - v for 8-bit images).
    /// </summary>
    public class IANotTask : IATaskBase
    {
        protected override void ActionInner(IATaskConfigBase configBase, IATaskResult taskResult)
        {
            var srcImg = GetImage((configBase as IANotTaskConfig).SrcImgKey);
            var dstImg = Cv.CreateImage(srcImg.Size, srcImg.Depth, srcImg.ElemChannels);
            srcImg.Not(dstImg);
            taskResult.Images.Add("", dstImg);
        }
    }
}
