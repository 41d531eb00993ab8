/*
 * Finds the center of a round blob near configured base coordinates. For each key of the base X
 * coordinates, ActionInner makes up to RetryCount + 1 attempts, and each retry widens the
 * dilation. The middle DetectCenter runs the innermost one once per configured binary threshold
 * and averages the centers it finds. The innermost DetectCenter builds an IASeq pipeline: it crops
 * a square around the point, binarizes, opens, dilates and finds contours, then takes the first
 * contour's gravity point. The results go into taskResult as CenterX, CenterY and Detected, with
 * the key appended when either base coordinate is multi-key; when nothing is found, the base
 * coordinates are written instead.
 */
using Ralvero.Common.Data;
using Ralvero.Common.UI;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Net.Sockets;
using System.Windows.Forms;
using OpenCvSharp;

namespace Ralvero.Common.IA
{
    public class IACenterDetectTask : IATaskBase
    {
        protected override void ActionInner(IATaskConfigBase configBase, IATaskResult taskResult)
        {
            var config = configBase as IACenterDetectTaskConfig;
            // When either base coordinate is multi-key, each key is appended to the result names,
            // giving CenterX1, CenterX2 and so on. Otherwise the suffix is empty and a single
            // result lands on plain CenterX.
            var canMultiKey =
                config.BaseCenterX.IsMultiKey ||
                config.BaseCenterY.IsMultiKey;
            var canDetect = GetObject<bool>(config.CanDetect);
            var baseCenterXs = GetObjects<int>(config.BaseCenterX);
            var baseCenterYs = GetObjects<int>(config.BaseCenterY);
            var sizes = GetObjects<int>(config.Size);

            // The loop is driven by the keys of the X coordinates, so each of those keys must also
            // be present in baseCenterYs for the indexer below.
            foreach (var key in baseCenterXs.Keys) {
                var suffix = canMultiKey ? key.ToString() : "";

                var baseCenterX = baseCenterXs[key];
                var baseCenterY = baseCenterYs[key];
                var detected = false;

                if (canDetect) {
                    // The loop runs i = 0..RetryCount, so a RetryCount of 2 gives three attempts;
                    // i is passed down as the retry index that enlarges the dilate element.
                    for (int i = 0; i <= config.RetryCount; i++) {
                        // Each attempt starts again from the base coordinates rather than from
                        // anything a previous attempt left behind.
                        baseCenterX = baseCenterXs[key];
                        baseCenterY = baseCenterYs[key];
                        // Uses the size for this key, or the value of the first size entry when
                        // the key has none.
                        var size = sizes.ValueOrDefault(key, sizes.FirstOrDefault().Value);
                        DetectCenter(
                            taskResult, suffix, out detected,
                            ref baseCenterX, ref baseCenterY,
                            size, config,
                            i);
                        if (detected) {
                            break;
                        }
                    }
                }

                // The base point is written back, so an undetected key still reports its
                // configured coordinates with Detected false.
                if (!detected) {
                    baseCenterX = baseCenterXs[key];
                    baseCenterY = baseCenterYs[key];
                }

                taskResult.Objects["CenterX" + suffix] = baseCenterX;
                taskResult.Objects["CenterY" + suffix] = baseCenterY;
                taskResult.Objects["Detected" + suffix] = detected;
            }
        }

        /// <summary>
        /// Runs detection once per binary threshold. Each run starts from the same original point,
        /// and the X and Y of every successful run are averaged into the result; for example, hits
        /// at X 100 and 104 give 102.
        /// </summary>
        void DetectCenter(
            IATaskResult taskResult, string suffix, out bool detected,
            ref int centerX, ref int centerY,
            int size, IACenterDetectTaskConfig config,
            int retryCount)
        {
            var binaryThresholds = GetObjects<int>(config.BinaryThreshold);

            // With no thresholds configured, nothing is attempted and the center is left as passed
            // in.
            if (binaryThresholds.IsNullOrEmpty()) {
                detected = false;
                return;
            }

            int orgX = centerX;
            int orgY = centerY;

            List<int> centerXs = new List<int>();
            List<int> centerYs = new List<int>();
            detected = false;

            foreach (int key in binaryThresholds.Keys) {
                // Every threshold starts from the original point, so one threshold's result never
                // shifts the crop used by the next.
                var refCenterX = orgX;
                var refCenterY = orgY;
                var result = default(IAResult);
                var detectedInner = default(bool);
                DetectCenter(
                    out result, out detectedInner,
                    ref refCenterX, ref refCenterY,
                    size, config, retryCount, binaryThresholds[key]);
                if (detectedInner) {
                    detected = true;
                    centerXs.Add(refCenterX);
                    centerYs.Add(refCenterY);
                }

                if (config.CanCreateImg) {
                    // Debug images are named image, suffix, retry and threshold key; suffix "1",
                    // retry 0 and key 2 give "Resize1.0.2". They are cloned because the sequence
                    // result is disposed just below.
                    taskResult.Images[string.Format("Resize{0}.{1}.{2}", suffix, retryCount, key)] =
                        result.GetImage("Resize").Clone();
                    taskResult.Images[string.Format("Dilate{0}.{1}.{2}", suffix, retryCount, key)] =
                        result.GetImage("Dilate").Clone();
                    taskResult.Images[string.Format("Contour{0}.{1}.{2}", suffix, retryCount, key)] =
                        result.GetImage("Contour").Clone();
                }
                result.Dispose();
            }

            // The ref coordinates are only overwritten when at least one threshold succeeded.
            if (detected) {
                centerX = centerXs.Average().Round(0).ToInt();
                centerY = centerYs.Average().Round(0).ToInt();
            }
        }

        /// <summary>
        /// Builds and runs the chain soft → Resize → Binary → Open → Dilate → Contour for one
        /// threshold. The sequence result is handed out through result, and the caller reads debug
        /// images from it and disposes it.
        /// </summary>
        void DetectCenter(
            out IAResult result, out bool detected,
            ref int centerX, ref int centerY, int size,
            IACenterDetectTaskConfig config, int retryCount,
            int binaryThreshold)
        {
            var seq = new IASeq();
            result = seq.Result;
            detected = false;

            var binaryThreshold2 = GetObject<int>(config.BinaryThreshold2);
            var minRadius = GetObject<int>(config.MinRadius);
            var maxRadius = GetObject<int>(config.MaxRadius);
            // 元画像
            var srcImg = GetImage(config.SrcImgKey);
            var tempResult = new IATaskResult();
            // The source is cloned into the "soft" entry, so the pipeline works on its own copy
            // and the crop task reads from that key.
            tempResult.Images.Add("", srcImg.Clone());
            seq.Result.Add("soft", tempResult);

            // 中心を中心として、指定サイズまで切り出し
            var resize = new IAResizeTaskConfig();
            resize.Key = "Resize";
            resize.SrcImgKey = "soft";
            // The crop square is centered on the current point. A center of (200,150) with size
            // 100 gives origin (150,100) and a 100×100 region; an odd size loses its half pixel
            // through integer division.
            resize.OrgX = centerX - size / 2;
            resize.OrgY = centerY - size / 2;
            resize.Width = size;
            resize.Height = size;
            seq.Config.Tasks.Add(resize);

            // 2値化
            var binary = new IABinaryTaskConfig();
            binary.Key = "Binary";
            binary.SrcImgKey = "Resize";
            binary.Threshold = binaryThreshold;
            binary.Threshold2 = binaryThreshold2;
            binary.ThresholdType = config.BinaryThresholdType;
            seq.Config.Tasks.Add(binary);

            // オープン
            var open = new IAMorphologyTaskConfig();
            open.Key = "Open";
            open.SrcImgKey = "Binary";
            open.Iteration = 1;
            open.ElementShape = ElementShape.Ellipse;
            open.Operation = MorphologyOperation.Open;
            open.ElementCols = config.OpenSize;
            open.ElementRows = config.OpenSize;
            seq.Config.Tasks.Add(open);

            // 膨張
            var dilate = new IADilateTaskConfig();
            dilate.Key = "Dilate";
            dilate.SrcImgKey = "Open";
            dilate.Iteration = 1;
            dilate.ElementShape = ElementShape.Ellipse;
            // The dilate element grows by RetryIncrementDilateSize per retry: DilateSize 5 with
            // increment 2 gives 5, 7 and 9 for retries 0, 1 and 2.
            dilate.ElementCols = config.DilateSize + (config.RetryIncrementDilateSize * retryCount);
            dilate.ElementRows = dilate.ElementCols;
            seq.Config.Tasks.Add(dilate);

            // 輪郭
            var contour = new IAContourTaskConfig();
            contour.Key = "Contour";
            contour.SrcImgKey = "Dilate";
            contour.CanCreateImg = config.CanCreateImg;
            contour.LineWidth = 1;
            contour.Retrieval = ContourRetrieval.CComp;
            contour.RoundnessCalc = true;
            contour.RoundnessThresholdMin = config.RoundnessThresholdMin;
            contour.GravityCalc = true;
            // The contour width and height limits are diameters, so MinRadius 10 and MaxRadius 30
            // accept boxes from 20 to 60.
            contour.WidthThresholdMin = minRadius * 2;
            contour.WidthThresholdMax = maxRadius * 2;
            contour.HeightThresholdMin = minRadius * 2;
            contour.HeightThresholdMax = maxRadius * 2;
            seq.Config.Tasks.Add(contour);

            // チェック＋演算実施
            var message = default(string);
            // The configuration is checked against the seeded results before running, and a failed
            // check throws with its message instead of running a partial chain.
            if (!seq.Config.Check(out message, seq.Result)) {
                throw new Exception(message);
            }
            seq.Action();

            // Only contour 0 is used. Its gravity point is relative to the crop, so the crop
            // origin is added back: an origin X of 150 plus a gravity X of 48.4 gives about 198.
            if (seq.Result.GetObject<int>("Contour.Count") >= 1) {
                detected = true;
                centerX = resize.OrgX.Value + seq.Result.GetObject<float>("Contour.0.Gravity.X").Round(0).ToInt();
                centerY = resize.OrgY.Value + seq.Result.GetObject<float>("Contour.0.Gravity.Y").Round(0).ToInt();
            }
            // Keys that failed inside this sub-sequence are appended to IAResult.FailedKeys so
            // that they are not lost when the sequence result is discarded.
            IAResult.FailedKeys.AddRange(seq.Result.FailedKeys);
        }
    }
}
