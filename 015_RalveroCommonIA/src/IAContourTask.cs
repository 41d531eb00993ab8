/*
 * Contour step of the image-analysis sequence. The config sets the retrieval and chain modes, size
 * and roundness limits, which extras to compute and whether to draw, and keeps all of it through
 * an IniFlow; it depends only on its source image. The task finds contours in the source, drops
 * those outside the limits, and publishes each kept one under a running index. IAContourDrawTask
 * is a separate static helper that draws a given contour onto a copy of an image.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using OpenCvSharp;
using Ralvero.Common.Data;
using Ralvero.Common.UI;

namespace Ralvero.Common.IA
{
    /// <summary>
    /// Finds the outer contours of the nonzero pixels and keeps those whose bounding box and
    /// roundness are within the limits.
    /// </summary>
    [TypeConverter(typeof(CommentPropertyConverter))]
    public class IAContourTaskConfig : IATaskConfigBase
    {
        public string SrcImgKey { get; set; }
        public ContourRetrieval Retrieval { get; set; }
        public ContourChain Chain { get; set; }
        public bool CanCreateImg { get; set; }
        public int LineWidth { get; set; }
        /// <summary>levels of inner contours drawn into the image</summary>
        public int DrawLevel { get; set; }
        public int WidthThresholdMin { get; set; }
        public int WidthThresholdMax { get; set; }
        public int HeightThresholdMin { get; set; }
        public int HeightThresholdMax { get; set; }
        public bool RoundnessCalc { get; set; }
        /// <summary>4π·area/perimeter², 1 for a circle</summary>
        public double RoundnessThresholdMin { get; set; }
        public bool GravityCalc { get; set; }

        private IniFlow<IAContourTaskConfig> CreateFlow()
        {
            var flow = new IniFlow<IAContourTaskConfig>(this);
            flow.Add(x => x.SrcImgKey, "");
            flow.Add(x => x.Retrieval, ContourRetrieval.External);
            flow.Add(x => x.Chain, ContourChain.ApproxSimple);
            flow.Add(x => x.CanCreateImg, false);
            flow.Add(x => x.LineWidth, 1);
            flow.Add(x => x.DrawLevel, 0);
            flow.Add(x => x.WidthThresholdMin, 0);
            // int.MaxValue acts as "no upper bound", so with the defaults every contour passes the
            // size filter.
            flow.Add(x => x.WidthThresholdMax, int.MaxValue);
            flow.Add(x => x.HeightThresholdMin, 0);
            flow.Add(x => x.HeightThresholdMax, int.MaxValue);
            flow.Add(x => x.RoundnessCalc, false);
            // With a minimum of 0, every contour passes even when RoundnessCalc is on.
            flow.Add(x => x.RoundnessThresholdMin, 0.0);
            flow.Add(x => x.GravityCalc, false);
            return flow;
        }

        protected override bool ReadInner(IniBase ini) => base.ReadInner(ini) && CreateFlow().Read(ini);

        protected override bool WriteInner(IniBase ini, bool all) => base.WriteInner(ini, all) && CreateFlow().Write(ini, all);

        public override IATaskBase CreateTask() => new IAContourTask();

        public override List<string> UsedTaskKeys { get { var ret = base.UsedTaskKeys; ret.AddRange(UsedImageTaskKeys); return ret; } }

        public override List<string> UsedImageTaskKeys { get { var ret = base.UsedImageTaskKeys; ret.AddRange(IAResult.KeyToTaskKeys(SrcImgKey)); return ret; } }

        [Browsable(false)]
        public override string Name => "Contour";

        public override IATaskCategory Category => IATaskCategory.ImageCalc;
    }

    /// <summary>
    /// Objects: Count, and for each kept contour i: i.Contour, i.X, i.Y, i.Width, i.Height, i.Area,
    /// i.Roundness and i.Gravity.X/Y when asked for. The image (CanCreateImg) shows the kept
    /// contours in white on black.
    /// </summary>
    public class IAContourTask : IATaskBase
    {
        protected override void ActionInner(IATaskConfigBase configBase, IATaskResult taskResult)
        {
            var config = configBase as IAContourTaskConfig;
            var srcImg = GetImage(config.SrcImgKey);
            IplImage dstImg = null;
            if (config.CanCreateImg)
            {
                // Single-channel 8-bit and zeroed, so only the contours drawn later appear white.
                dstImg = Cv.CreateImage(srcImg.Size, BitDepth.U8, 1);
                dstImg.Zero();
            }

            int count = 0;
            using (var storage = new CvMemStorage())
            {
                Cv.FindContours(srcImg, storage, out CvSeq<CvPoint> first, config.Retrieval, config.Chain);
                // HNext moves to the next contour on the same level. With hierarchical retrieval
                // modes only the top level is filtered and published; inner levels show up only
                // through drawing.
                for (var contour = first; contour != null; contour = contour.HNext)
                {
                    var rect = contour.BoundingRect();
                    // Both bounds are inclusive. With Min 10 and Max 50, widths 10 and 50 pass,
                    // while 9 and 51 are skipped.
                    if (rect.Width < config.WidthThresholdMin || rect.Width > config.WidthThresholdMax) continue;
                    if (rect.Height < config.HeightThresholdMin || rect.Height > config.HeightThresholdMax) continue;
                    // Area is computed for every contour that passes the size filter, whether or
                    // not roundness is asked for.
                    double area = Cv.ContourArea(contour);
                    double roundness = 0;
                    if (config.RoundnessCalc)
                    {
                        double perimeter = Cv.ArcLength(contour, true);
                        // A circle of radius 10 has area about 314.2 and perimeter about 62.8,
                        // which gives 1. A 10×10 square gives 4π·100/1600 ≈ 0.785. A zero
                        // perimeter gives 0, so such contours fail any positive minimum.
                        roundness = perimeter > 0 ? 4 * System.Math.PI * area / (perimeter * perimeter) : 0;
                        if (roundness < config.RoundnessThresholdMin) continue;
                    }

                    // count grows only for kept contours, so the indices run from 0 to Count-1
                    // with no gaps even when contours are skipped.
                    string key = count.ToString();
                    taskResult.Objects.Add(key + ".Contour", contour);
                    taskResult.Objects.Add(key + ".X", rect.X);
                    taskResult.Objects.Add(key + ".Y", rect.Y);
                    taskResult.Objects.Add(key + ".Width", rect.Width);
                    taskResult.Objects.Add(key + ".Height", rect.Height);
                    taskResult.Objects.Add(key + ".Area", area);
                    if (config.RoundnessCalc)
                        taskResult.Objects.Add(key + ".Roundness", roundness);
                    if (config.GravityCalc)
                    {
                        Cv.Moments(contour, out CvMoments moments);
                        // The bounding-box centre is the fallback when M00 is near zero, as for a
                        // contour with no enclosed area. This avoids dividing by zero.
                        float gx = rect.Center().X, gy = rect.Center().Y;
                        if (moments.M00.Nearly0().Not())
                        {
                            // The centroid is the first moments divided by the zeroth: M10/M00 and
                            // M01/M00.
                            gx = (float)(moments.M10 / moments.M00);
                            gy = (float)(moments.M01 / moments.M00);
                        }
                        taskResult.Objects.Add(key + ".Gravity.X", gx);
                        taskResult.Objects.Add(key + ".Gravity.Y", gy);
                    }
                    if (dstImg != null)
                        Cv.DrawContours(dstImg, contour, CvColor.White, CvColor.White, -(config.DrawLevel + 1), config.LineWidth);
                    count++;
                }
            }
            // Count is published even when it is 0, so later tasks can always read it.
            taskResult.Objects.Add("Count", count);
            if (dstImg != null)
                taskResult.Images.Add("", dstImg);
        }
    }

    /// <summary>
    /// Draws a contour onto a copy of an image.
    /// </summary>
    public class IAContourDrawTask
    {
        /// <summary>
        /// The contour is moved by offset; maxLevel inner levels are drawn too, and a negative
        /// lineWidth fills.
        /// </summary>
        public static IplImage Action(IplImage srcImg, CvSeq<CvPoint> contour, Point offset, Color color, int maxLevel, int lineWidth, LineType lineType)
        {
            // Drawing happens on a clone, so srcImg is left untouched and the caller owns the
            // returned image.
            var dstImg = srcImg.Clone();
            // The same colour is used for outer contours and holes, and offset shifts every point
            // before drawing.
            Cv.DrawContours(dstImg, contour, color.ToCvColor(), color.ToCvColor(), maxLevel, lineWidth, lineType, offset.ToCvPoint());
            return dstImg;
        }
    }
}
