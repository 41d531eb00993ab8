/*
 * Reads a line of characters from an image. GetCharImages runs a pipeline on the source: an
 * optional inversion, a V-channel gray conversion, Otsu binarization, an open and a close, and a
 * contour search limited by size. It sorts the contours left to right, records each bounding box,
 * and renders every contour filled into its own single-channel image. MatchChars then loads the
 * valid templates, pads each character image onto a canvas twice its size, and asks MatchChar for
 * the best template. MatchChar lowers the match threshold step by step until some template reaches
 * a rate of 1.0. The recognized characters are joined into "Text", and characters with no match
 * are left out.
 */
using Ralvero.Common.Data;
using Ralvero.Common.UI;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Linq;
using System.Net.Sockets;
using System.Windows.Forms;
using OpenCvSharp;

namespace Ralvero.Common.IA
{
    /// <summary>
    /// 画像から文字を一文字ずつ読み取るタスクです。
    /// </summary>
    public class IACharMatchTask : IATaskBase
    {
        /// <summary>
        /// GetCharImages must run first: it fills the Char.i entries and returns the images that
        /// MatchChars compares against the templates.
        /// </summary>
        protected override void ActionInner(IATaskConfigBase configBase, IATaskResult taskResult)
        {
            var config = configBase as IACharMatchTaskConfig;
            var charImgs = GetCharImages(config, taskResult);
            MatchChars(config, taskResult, charImgs);
        }

        private List<IplImage> GetCharImages(IACharMatchTaskConfig config, IATaskResult taskResult)
        {
            var seq = new IASeq();
            // Holds the intermediate canvases. It and the sequence result are both disposed in the
            // finally block, so only explicit clones outlive this method.
            var disposeManager = new DisposableManager();
            try {
                // 元画像
                var srcImg = GetImage(config.SrcImgKey);
                // オープンサイズ
                var openSize = GetObject<int>(config.OpenSize);
                // クローズサイズ
                var closeSize = GetObject<int>(config.CloseSize);
                // 最小横幅
                var minWidth = GetObject<int>(config.MinWidth);
                // 最大横幅
                var maxWidth = GetObject<int>(config.MaxWidth);
                // 最小高さ
                var minHeight = GetObject<int>(config.MinHeight);
                // 最大高さ
                var maxHeight = GetObject<int>(config.MaxHeight);
                // 文字の明暗
                var charIsWhite = GetObject<bool>(config.CharacterIsWhite);

                // 基本結果情報
                var inputResult = new IATaskResult();
                seq.Result.Add("Input", inputResult);
                inputResult.Images.Add("", srcImg.Clone());

                // Takes the key of the last result entry, which is the input just added. Each step
                // reads from oldTaskKey and then advances it, so the chain stays linked whether or
                // not the inversion is inserted.
                var oldTaskKey = seq.Result.Last().Key;

                // 明暗が白渦出なかったら、反転する
                if (!charIsWhite) {
                    var notConfig = new IANotTaskConfig();
                    notConfig.Key = "Not";
                    notConfig.SrcImgKey = oldTaskKey;
                    seq.Config.Tasks.Add(notConfig);
                    oldTaskKey = notConfig.Key;
                }
                // グレー化
                var grayConfig = new IAGrayTaskConfig();
                grayConfig.Key = "Gray";
                grayConfig.SrcImgKey = oldTaskKey;
                grayConfig.Type = GrayType.V;
                seq.Config.Tasks.Add(grayConfig);
                oldTaskKey = grayConfig.Key;

                // 二値化
                var binaryConfig = new IABinaryTaskConfig();
                binaryConfig.Key = "Bin";
                binaryConfig.SrcImgKey = oldTaskKey;
                // Otsu chooses the threshold from the histogram, which is why no Threshold value
                // is set.
                binaryConfig.ThresholdType = IAThresholdType.Otsu;
                seq.Config.Tasks.Add(binaryConfig);
                oldTaskKey = binaryConfig.Key;

                // オープン
                var openConfig = new IAMorphologyTaskConfig();
                openConfig.Key = "Open";
                openConfig.SrcImgKey = oldTaskKey;
                openConfig.Iteration = 1;
                openConfig.ElementShape = ElementShape.Rect;
                openConfig.Operation = MorphologyOperation.Open;
                openConfig.ElementCols = openSize;
                openConfig.ElementRows = openSize;
                seq.Config.Tasks.Add(openConfig);
                oldTaskKey = openConfig.Key;

                // クローズ
                var closeConfig = new IAMorphologyTaskConfig();
                closeConfig.Key = "Close";
                closeConfig.SrcImgKey = oldTaskKey;
                closeConfig.Iteration = 1;
                closeConfig.ElementShape = ElementShape.Rect;
                closeConfig.Operation = MorphologyOperation.Close;
                closeConfig.ElementCols = closeSize;
                closeConfig.ElementRows = closeSize;
                seq.Config.Tasks.Add(closeConfig);
                oldTaskKey = closeConfig.Key;

                // 輪郭
                var contourConfig = new IAContourTaskConfig();
                contourConfig.Key = "Contour";
                contourConfig.SrcImgKey = oldTaskKey;
                contourConfig.CanCreateImg = config.CanCreateDebugImg;
                contourConfig.DrawLevel = 1;
                contourConfig.Retrieval = ContourRetrieval.Tree;
                contourConfig.Chain = ContourChain.ApproxSimple;
                contourConfig.WidthThresholdMin = minWidth;
                contourConfig.WidthThresholdMax = maxWidth;
                contourConfig.HeightThresholdMin = minHeight;
                contourConfig.HeightThresholdMax = maxHeight;
                seq.Config.Tasks.Add(contourConfig);

                // チェック＋演算実施
                var message = default(string);
                if (!seq.Config.Check(out message, seq.Result)) {
                    throw new Exception(message);
                }
                seq.Action();

                //輪郭の左から順に並び替える
                var contours = new List<CvSeq<CvPoint>>();
                // Contours are first collected in pipeline order and only then reordered.
                for (var i = 0; i < seq.Result.GetObject<int>("Contour.Count"); i++) {
                    var contour = seq.Result.GetObject<CvSeq<CvPoint>>("Contour.{0}.Contour".FormatStr(i));
                    contours.Add(contour);
                }
                // The sort is by bounding-box X, ascending, so index i runs from left to right and
                // the Char.i keys and the Text follow reading order.
                contours.Sort((x, y) =>
                    {
                        var xRect = x.BoundingRect();
                        return xRect.X.CompareTo(y.BoundingRect().X);
                    });

                for (var i = 0; i < contours.Count; i++) {
                    var rect = contours[i].BoundingRect();
                    taskResult.Objects.Add("Char.{0}.X".FormatStr(i), rect.X);
                    taskResult.Objects.Add("Char.{0}.Y".FormatStr(i), rect.Y);
                    taskResult.Objects.Add("Char.{0}.Width".FormatStr(i), rect.Width);
                    taskResult.Objects.Add("Char.{0}.Height".FormatStr(i), rect.Height);
                }
                // Failures from the sub-sequence are copied out before it is disposed in finally.
                IAResult.FailedKeys.AddRange(seq.Result.FailedKeys);

                // デバッグ情報
                if (config.CanCreateDebugImg) {
                    taskResult.Images.Add("Bin", seq.Result.GetImage("Bin").Clone());
                    taskResult.Images.Add("Open", seq.Result.GetImage("Open").Clone());
                    taskResult.Images.Add("Close", seq.Result.GetImage("Close").Clone());
                    taskResult.Images.Add("Contour", seq.Result.GetImage("Contour").Clone());
                }

                // 文字の切り出し
                var charImgs = new List<IplImage>();
                for (var i = 0; i < contours.Count; i++) {
                    // 切り出し
                    var contour = contours[i];
                    var rect = contour.BoundingRect();
                    // Creates a black canvas of exactly the bounding-box size with one channel and
                    // the source depth.
                    var image = disposeManager.Add(IACreateTask.Action(new Size(rect.Width, rect.Height), srcImg.Depth, 1, Color.Black));
                    var point = new Point(-rect.X, -rect.Y);
                    // Draws the contour filled (thickness -1) in white, shifted by minus the box
                    // origin; a box at (40,12) is drawn with offset (-40,-12) so that it lands at
                    // (0,0). The result is the shape's mask, not the original pixels.
                    image = disposeManager.Add(IAContourDrawTask.Action(image, contour, point, Color.White, 1, -1, LineType.Link4));

                    // The clone escapes disposeManager. It is owned by taskResult.Images and also
                    // returned for matching.
                    var charImg = image.Clone();
                    taskResult.Images.Add("Char.{0}".FormatStr(i), charImg);
                    charImgs.Add(charImg);
                }
                return charImgs;
            }
            finally {
                seq.Result.Dispose();
                disposeManager.Dispose();
            }
        }

        private void MatchChars(IACharMatchTaskConfig config, IATaskResult taskResult, IEnumerable<IplImage> charImgs)
        {
            var disposeManager = new DisposableManager();
            try {
                var temps = new List<ImgAndChar>();
                foreach (var temp in config.Templates) {
                    // Only templates marked Valid take part, so the indexes in temps need not
                    // match Template0..39.
                    if (temp.Valid) {
                        var charImg = GetImage(temp.ImgKey);
                        // Multi-channel templates are reduced to the V channel to match the
                        // single-channel character images; the converted copy is disposed with
                        // disposeManager.
                        if (charImg.NChannels != 1) {
                            charImg = disposeManager.Add(IAGrayTask.Action(charImg, GrayType.V));
                        }
                        temps.Add(new ImgAndChar(charImg, temp.Character));
                    }
                }
                // キャラがテンプレートによりすぎるので、キャラの周りをマージンの空けた画像を作成する。
                var charImgs2 = new List<IplImage>();
                foreach (var charImg in charImgs) {
                    // The canvas is twice the character's size, and the character is pasted at
                    // half its size so that it sits centered; a 30×50 character goes onto a 60×100
                    // canvas at (15,25).
                    var canvas = disposeManager.Add(IACreateTask.Action(charImg.Size.Multiply(2), charImg.Depth, 1, Color.Black));
                    canvas = disposeManager.Add(IAPasteTask.Action(canvas, charImg, charImg.Size.Divide(2).ToCvPoint()));
                    charImgs2.Add(canvas);
                }
                var text = "";
                for (var i = 0; i < charImgs2.Count; i++) {
                    var c = MatchChar(taskResult, i, charImgs2[i], temps);
                    // A space is the "no match" result and is skipped, so Text has no
                    // placeholders. A template whose Character is a space is dropped in the same
                    // way.
                    if (c != ' ') {
                        text += c.ToString();
                    }
                }
                taskResult.Objects.Add("Text", text);
            }
            finally {
                disposeManager.Dispose();
            }
        }

        /// <summary>
        /// Returns the best template's character, or a space when there are no templates or no pass
        /// succeeds; the result is also recorded under Char.index.
        /// </summary>
        private char MatchChar(IATaskResult taskResult, int index, IplImage charImg, List<ImgAndChar> temps)
        {
            if (temps.IsNullOrEmpty()) {
                return ' ';
            }

            var matchChar = ' ';
            var matchRate = 0.0;
            // Tries thresholds 90, 80, 70, 60, 50 and 40 in turn. It stops at the first pass in
            // which the best rate is at least 1.0 and takes the template at that maximum; when no
            // pass qualifies, the character stays a space with rate 0.
            for (var threshold = 90; threshold >= 40; threshold -= 10) {
                var rates = MatchTemplates(charImg, temps, threshold);
                if (rates.Max() >= 1.0) {
                    var maxIndex = rates.GetMaxIndex();
                    matchChar = temps[maxIndex].Character;
                    matchRate = rates[maxIndex];
                    break;
                }
            }
            // Recorded even on failure, so every character index gets both a MatchChar and a
            // MatchRate entry.
            taskResult.Objects.Add("Char.{0}.MatchChar".FormatStr(index), matchChar);
            taskResult.Objects.Add("Char.{0}.MatchRate".FormatStr(index), matchRate);
            return matchChar;
        }

        /// <summary>
        /// The rates come back in the same order as temps, so an index from GetMaxIndex maps
        /// straight back to its template.
        /// </summary>
        private List<double> MatchTemplates(IplImage srcImg, IEnumerable<ImgAndChar> temps, int threshold)
        {
            var rates = new List<double>();
            foreach (var temp in temps) {
                rates.Add(MatchTemplate(srcImg, temp.Img, threshold));
            }
            return rates;
        }

        /// <summary>
        /// Runs a one-step template-match sequence and returns the first match's rate, or 0 when
        /// there is no match.
        /// </summary>
        private double MatchTemplate(IplImage srcImg, IplImage tempImg, int threshold)
        {
            var seq = new IASeq();
            try {
                // 基本結果情報
                var inputResult = new IATaskResult();
                seq.Result.Add("Input", inputResult);
                inputResult.Images.Add("Src", srcImg.Clone());
                inputResult.Images.Add("Temp", tempImg.Clone());

                // テンプレートマッチング
                var matchConfig = new IATemplateMatchTaskConfig();
                matchConfig.Key = "Match";
                // "Input.Src" and "Input.Temp" address the two images stored in the Input entry
                // above.
                matchConfig.SrcImgKey = "Input.Src";
                matchConfig.PatternImgKey = "Input.Temp";
                matchConfig.Threshold = threshold;
                seq.Config.Tasks.Add(matchConfig);

                // チェック＋演算実施
                var message = default(string);
                if (!seq.Config.Check(out message, seq.Result)) {
                    throw new Exception(message);
                }
                seq.Action();

                var rate = 0.0;
                if (seq.Result.GetObject<int>("Match.Count") >= 1) {
                    rate = seq.Result.GetObject<double>("Match.0.MatchRate");
                }
                IAResult.FailedKeys.AddRange(seq.Result.FailedKeys);

                return rate;
            }
            catch {
                // Any exception, including a failed Check, counts as a rate of 0, so one bad
                // template cannot stop the other comparisons.
                return 0d;
            }
            finally {
                seq.Result.Dispose();
            }
        }
    }
}
