/*
 * Draws decoded barcode results onto an image: each result's text label near its corners, and an
 * outline around those corners. Results and X/Y offsets are dictionaries keyed by index, and an
 * index missing from one dictionary is filled from that dictionary's first entry. Labels are then
 * drawn through System.Drawing on a Bitmap, and outlines through OpenCV on the image converted
 * back from it, so outlines lie over labels. Both passes first push each polygon outward with
 * InflatePoints by config.Inflate pixels.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Drawing = System.Drawing;
using OpenCvSharp;
using Ralvero.Common.Data;
using Ralvero.Common.UI;


namespace Ralvero.Common.IA
{
    public class IABarcodeResultDrawTask : IATaskBase
    {
        protected override void ActionInner(IATaskConfigBase configBase, IATaskResult taskResult)
        {
            var config = configBase as IABarcodeResultDrawTaskConfig;

            var img = GetImage(config.SrcImgKey);
            var results = GetObjects<IEnumerable<BarcodeResult>>(config.ResultKey);
            var color = GetObject(config.Color);
            var textSize = GetObject(config.TextSize);
            var offsetX = GetObjects(config.OffsetX);
            var offsetY = GetObjects(config.OffsetY);

            // Indices from all three dictionaries are drawn, so results {0,1} and offsetX {0,2}
            // give indices 0, 1 and 2.
            var checkIndexs = results.Keys.ToList();
            checkIndexs.AddRange(offsetX.Keys);
            checkIndexs.AddRange(offsetY.Keys);
            checkIndexs = checkIndexs.Distinct().ToList();
            foreach (var i in checkIndexs)
            {
                // A missing index copies the dictionary's first value, so offsetX {0:5} gives
                // index 1 an X offset of 5. On an empty dictionary FirstOrDefault yields a default
                // pair, so results get null there.
                if (results.ContainsKey(i).Not())
                {
                    results.Add(i, results.FirstOrDefault().Value);
                }
                if (offsetX.ContainsKey(i).Not())
                {
                    offsetX.Add(i, offsetX.FirstOrDefault().Value);
                }
                if (offsetY.ContainsKey(i).Not())
                {
                    offsetY.Add(i, offsetY.FirstOrDefault().Value);
                }
            }
            // With fill on, the configured color is the label background and BackToFore of it is
            // the text color. With fill off, text uses the configured color on Color.Empty.
            // DrawText takes the fore color before the back color, so backColor here is the text
            // color.
            var transColor = config.TextBackgroundFill ? color : Drawing.Color.Empty;
            var backColor = config.TextBackgroundFill ? transColor.BackToFore() : color;

            using (var bmp = img.ToBitmap())
            {
                foreach (var i in checkIndexs)
                {
                    // Skips indices with no results, such as those that came only from the offset
                    // dictionaries.
                    if (results[i].IsNullOrEmpty().Not())
                    {
                        DrawText(bmp, results[i].ToList(), backColor, transColor, textSize, offsetX[i], offsetY[i], config.Inflate);
                    }
                }

                // newImg is converted only after every label is drawn; it then receives the
                // outlines and is stored as the output under the empty key.
                var newImg = bmp.ToIplImage();

                foreach (var i in checkIndexs)
                {
                    if (results[i].IsNullOrEmpty().Not())
                    {
                        DrawFrame(newImg, results[i].ToList(), color, config.LineWidth, offsetX[i], offsetY[i], config.Inflate);
                    }
                }

                taskResult.Images.Add("", newImg);
            }
        }

        private static void DrawFrame(IplImage img, List<BarcodeResult> results, Color color, int lineWidth, int offsetX, int offsetY, int inflate)
        {
            foreach (var result in results)
            {
                var pt = InflatePoints(result.Points, inflate).ToArray(x => x.GetOffset(offsetX, offsetY).ToCvPoint());
                img.DrawOrFillPolyLine(new CvPoint[][] { pt }, true, color.ToCvColor(), lineWidth);
            }
        }

        private static void DrawText(Bitmap bmp, List<BarcodeResult> results, Color foreColor, Color backColor, double textSize, int offsetX, int offsetY, int inflate)
        {
            // Labels anchor at the minimum X and the minimum Y of the inflated corners, taken
            // separately, so corners (10,20), (40,15) and (45,50) anchor at (10,15). The offsets
            // are passed on as one Point and are not added here.
            var texts = results.ToList(x => x.Text);
            var points = results.ToList(x =>
            {
                var inflated = InflatePoints(x.Points, inflate);
                return new Drawing.Point(inflated.Min(pt => pt.X), inflated.Min(pt => pt.Y));
            });

            IATextDrawTask.ActionForDotNetRendering(bmp, texts, points, foreColor, textSize, true, new Drawing.Point(offsetX, offsetY), backColor);
        }

        /// <summary>
        /// Returns the input list unchanged when inflate is zero or less, or when there are fewer
        /// than three points. Otherwise vertex i moves by (n1+n2)/(1+n1·n2)*inflate, where n1 and
        /// n2 are the outward unit normals of its two edges; this shifts both edges out by exactly
        /// inflate. Example: for the square (0,0),(10,0),(10,10),(0,10) with inflate 2, vertex
        /// (0,0) has n1=(-1,0) and n2=(0,-1), dot 0, so it becomes (-2,-2).
        /// </summary>
        private static List<Drawing.Point> InflatePoints(List<Drawing.Point> points, int inflate)
        {
            if (inflate <= 0 || points.Count < 3)
            {
                return points;
            }

            // 重心計算(簡易的にポイント中心を使用)
            var centerX = points.Average(pt => pt.X);
            var centerY = points.Average(pt => pt.Y);

            // 各ポイントにおける外側の垂直ベクトル（各辺に対する垂線）を求める
            var normals = points.Indexes().ToList(i =>
            {
                var pt1 = points[i];
                var pt2 = points[(i + 1) % points.Count];
                var dx = pt2.X - pt1.X;
                var dy = pt2.Y - pt1.Y;
                var length = Math.Sqrt(dx * dx + dy * dy);
                if (length == 0)
                {
                    return new Drawing.PointF(0, 0);
                }
                // 単位垂直ベクトル
                var nx = dy / length;
                var ny = -dx / length;
                // 中心とこの辺の中央点とのベクトルを計算
                var mx = (pt1.X + pt2.X) / 2.0 - centerX;
                var my = (pt1.Y + pt2.Y) / 2.0 - centerY;
                // 内積が負なら反転し、(nx, ny) が中心から外側を向くようにする
                if (nx * mx + ny * my < 0)
                {
                    nx = -nx;
                    ny = -ny;
                }
                return new Drawing.PointF((float)nx, (float)ny);
            });

            //  inflated(i) = P(i) + (e1 + e2)/(1 + e1·e2) * inflate

            return points.Indexes().ToList(i =>
            {
                // normals[i] belongs to the edge leaving vertex i, and the wrapped index i-1 is
                // the edge arriving at it, so vertex 0 pairs with the last edge.
                var n1 = normals[(i - 1 + points.Count) % points.Count];
                var n2 = normals[i];

                // 内積計算
                var dot = n1.X * n2.X + n1.Y * n2.Y;
                // 内積が-1に近いと分母が0に近くなるため、1 + dot が小さければそのままの位置とする
                if (1 + dot < 0.1)
                {
                    return points[i];
                }

                var ox = (n1.X + n2.X) / (1 + dot) * inflate;
                var oy = (n1.Y + n2.Y) / (1 + dot) * inflate;
                return new Drawing.Point((points[i].X + ox).ToInt(), (points[i].Y + oy).ToInt());
            });
        }
    }
}
