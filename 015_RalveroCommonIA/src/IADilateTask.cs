/*
 * Dilation and general morphology steps that reuse the erosion config. IADilateTaskConfig changes
 * only the task it creates and its name. IAMorphologyTaskConfig adds an Operation, read and
 * written after the base keys. Both tasks resolve the element-size tags, build a structuring
 * element anchored at its centre, and store an image with the source's size, depth and channels
 * under the empty key.
 */
using System.Collections.Generic;
using System.ComponentModel;
using OpenCvSharp;
using Ralvero.Common.Data;
using Ralvero.Common.UI;

namespace Ralvero.Common.IA
{
    /// <summary>
    /// Same settings as erosion (IAErodeTaskConfig); the task dilates.
    /// </summary>
    [TypeConverter(typeof(CommentPropertyConverter))]
    public class IADilateTaskConfig : IAErodeTaskConfig
    {
        public override IATaskBase CreateTask() => new IADilateTask();

        [Browsable(false)]
        public override string Name => "Dilate";
    }

    public class IADilateTask : IATaskBase
    {
        protected override void ActionInner(IATaskConfigBase configBase, IATaskResult taskResult)
        {
            var config = configBase as IADilateTaskConfig;
            int cols = GetObject(config.ElementCols);
            int rows = GetObject(config.ElementRows);
            // The anchor is (size - 1) / 2: a size of 5 gives 2, the exact centre, while an even 4
            // gives 1, just before the centre. The element is disposed when the method ends.
            using var element = Cv.CreateStructuringElementEx(cols, rows, (cols - 1) / 2, (rows - 1) / 2, config.ElementShape);
            var srcImg = GetImage(config.SrcImgKey);
            var dstImg = Cv.CreateImage(srcImg.Size, srcImg.Depth, srcImg.ElemChannels);
            // Iteration repeats the dilation that many times with the same element.
            Cv.Dilate(srcImg, dstImg, element, config.Iteration);
            taskResult.Images.Add("", dstImg);
        }
    }

    /// <summary>
    /// Erosion settings plus the Operation (open, close, ...).
    /// </summary>
    [TypeConverter(typeof(CommentPropertyConverter))]
    public class IAMorphologyTaskConfig : IAErodeTaskConfig
    {
        public MorphologyOperation Operation { get; set; }

        protected override bool ReadInner(IniBase ini)
        {
            if (base.ReadInner(ini).Not()) return false;
            // A missing key falls back to Open.
            Operation = ini.GetValue("Operation", MorphologyOperation.Open);
            return true;
        }

        protected override bool WriteInner(IniBase ini, bool all)
        {
            if (base.WriteInner(ini, all).Not()) return false;
            ini.SetValue("Operation", Operation);
            return true;
        }

        public override IATaskBase CreateTask() => new IAMorphologyTask();

        [Browsable(false)]
        public override string Name => "Morphology";
    }

    public class IAMorphologyTask : IATaskBase
    {
        protected override void ActionInner(IATaskConfigBase configBase, IATaskResult taskResult)
        {
            var config = configBase as IAMorphologyTaskConfig;
            int cols = GetObject(config.ElementCols);
            int rows = GetObject(config.ElementRows);
            // The element is built the same way as for dilation, so even sizes are anchored just
            // before the centre here too.
            using var element = Cv.CreateStructuringElementEx(cols, rows, (cols - 1) / 2, (rows - 1) / 2, config.ElementShape);
            var srcImg = GetImage(config.SrcImgKey);
            var dstImg = Cv.CreateImage(srcImg.Size, srcImg.Depth, srcImg.ElemChannels);
            // Operation picks the morphology kind, and Iteration is passed on as the repeat count.
            Cv.MorphologyEx(srcImg, dstImg, null, element, config.Operation, config.Iteration);
            taskResult.Images.Add("", dstImg);
        }
    }
}
