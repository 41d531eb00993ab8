/*
 * Decodes barcodes from an image with the ZXing reader and publishes their texts, corner points
 * and angles as task results. When adaptive binarization is enabled, the image is binarized once
 * per window size in parallel, each version is decoded, and results are merged by text.
 * BarcodeResult turns the reader's result points into a four-point outline and an angle.
 */
using System;
using System.Collections.Generic;
using ZXing;
using System.Drawing;
using System.Linq;
using OpenCvSharp;
using Ralvero.Common.Data;
using ZXing.OneD;

namespace Ralvero.Common.IA
{
    public class IABarcodeReadTask : IATaskBase
    {
        protected override void ActionInner(IATaskConfigBase configBase, IATaskResult taskResult)
        {
            var config = (configBase as IABarcodeReadTaskConfig)!;
            var results = Action(GetImage(config.SrcImgKey), config.Format, config.AdaptiveBinary);
            // The full list goes under Result, and per-code values use the index i, so two codes
            // with four points each yield Code0.X0 through Code1.Y3.
            taskResult.Objects.Add("Count", results.Count);
            taskResult.Objects.Add("Result", results);
            foreach (var (result, i) in results.AndIndex())
            {
                taskResult.Objects.Add($"Code{i}.Text", result.Text);
                foreach (var (pt, j) in result.Points.AndIndex())
                {
                    taskResult.Objects.Add($"Code{i}.X{j}", pt.X);
                    taskResult.Objects.Add($"Code{i}.Y{j}", pt.Y);
                }
                taskResult.Objects.Add($"Code{i}.Angle", result.Angle);
            }
            // SizeString records the window sizes tried, joined with commas, only when adaptive
            // binarization ran.
            if (config.AdaptiveBinary.Use)
                taskResult.Objects.Add("SizeString", config.AdaptiveBinary.GetSizes().JoinStr(","));
        }

        /// <summary>
        /// バーコード読み込み
        /// </summary>
        /// <param name="img">画像</param>
        /// <param name="format">バーコードの種類</param>
        /// <returns>バーコードの結果</returns>
        public static List<BarcodeResult> Action(IplImage img, BarcodeFormat format)
        {
            // The reader is limited to the requested format, and TryHarder spends more time
            // looking for codes.
            var reader = new BarcodeReader
            {
                Options = new()
                {
                    TryHarder = true,
                    PossibleFormats = List.New(format)
                }
            };
            // The temporary bitmap is disposed as soon as decoding returns.
            using var src = img.ToBitmap();
            var results = reader.DecodeMultiple(src);
            // A null from DecodeMultiple is treated as no codes found, so the method returns an
            // empty list instead of null.
            if (results == null)
                results = new Result[0];
            // Decoded results are filtered again against the requested format flags with AllBitOn
            // before being converted.
            return results
                .Where(x => format.AllBitOn(x.BarcodeFormat)).ToList(x => new BarcodeResult(x));
        }

        /// <summary>
        /// バーコード読み込み
        /// </summary>
        /// <param name="img">画像</param>
        /// <param name="format">バーコードの種類</param>
        /// <param name="adaptiveBinary">適応的二値化設定</param>
        /// <returns>バーコードの結果</returns>
        public static List<BarcodeResult> Action(IplImage img, BarcodeFormat format, IABarcodeReadAdaptiveBinaryConfig adaptiveBinary)
        {
            // With Use off, the single plain decode of the original image is used.
            if (adaptiveBinary.Use.Not())
                return Action(img, format);
            // Each window size gives its own binarized image, disposed after decoding. At most
            // ParallelCount sizes run at once, and without AsOrdered the result lists do not
            // follow the order of the sizes.
            var results = adaptiveBinary.GetSizes().AsParallel()
                .WithDegreeOfParallelism(adaptiveBinary.ParallelCount)
                .Select(size =>
                {
                    using var binIplImage = IAAdaptiveBinaryTask.Action(img, AdaptiveThresholdType.MeanC,
                        ThresholdType.Binary, size, 0);
                    return Action(binIplImage, format);
                }).ToList();
            var list = new List<BarcodeResult>();
            // Duplicates are found by Text alone. The first occurrence in the merged lists is
            // kept, so which size's points survive can vary between runs, and two separate codes
            // with the same text become one entry.
            foreach (var result in results.Flat())
            {
                if (list.Any(x => x.Text == result.Text).Not())
                    list.Add(result);
            }
            return list;
        }
    }

    /// <summary>
    /// バーコードの結果
    /// </summary>
    public class BarcodeResult
    {
        /// <summary>
        /// Textフィールド
        /// </summary>
        public string Text { get; protected set; }
        
        /// <summary>
        /// コードを囲む矩形の四点
        /// </summary>
        public List<Point> Points { get; }
        
        /// <summary>
        /// 角度
        /// </summary>
        public double Angle { get; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BarcodeResult()
        {
            // An empty result has no points and an Angle of 0.
            Text = "";
            Points = new();
        }
        
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="text">文字列</param>
        /// <param name="rect">矩形</param>
        internal BarcodeResult(string text, Rectangle rect)
        {
            Text = text;
            // The corners run top-left, top-right, bottom-right, bottom-left.
            Points = List.New(
                new Point(rect.Left, rect.Top),
                new Point(rect.Right, rect.Top),
                new Point(rect.Right, rect.Bottom),
                new Point(rect.Left, rect.Bottom)
            );
        }
        
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="result">変換元となる読み込み結果</param>
        internal BarcodeResult(Result result)
        {
            Text = result.Text;
            Points = result.ResultPoints.ToList(x => new Point(x.X.ToInt(), x.Y.ToInt()));
            // With fewer than three points, the list is kept as the reader gave it and Angle stays
            // 0.
            if (Points.Count >= 3)
            {
                // Only the first three points are kept. The fourth is then built from Points[1]
                // and twice its difference to mid, the midpoint of Points[0] and Points[2].
                Points.Resize(3);
                var mid = Points[0].GetOffset(Points[2]).Divide(2);
                var pt = Points[1].GetOffset(mid.GetDif(Points[1]).Multiply(2));
                Points.Add(pt);
                var mid2 = Points[2].GetOffset(Points[3]).Divide(2);
                // The angle is measured from mid to the midpoint of Points[2] and the new
                // Points[3].
                Angle = mid.GetAngle(mid2);
            }
        }
    }
}
