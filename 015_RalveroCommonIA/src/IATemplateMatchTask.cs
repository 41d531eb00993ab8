/*
 * Finds copies of one or more pattern images inside a source image by rotating the source over a
 * range of angles and scaling each pattern over a range of zoom percentages, then scoring every
 * placement with OpenCV template matching. ActionInner(config, result) loads the images, runs the
 * search and writes each hit's center, corners, angle, zoom, score and size into the task result
 * under index-prefixed keys. The search is either a single pass (Match, then Filter) or two
 * phases: a copy of this task searches shrunken images, then each coarse hit is re-matched at full
 * resolution in a small window. Zoomed patterns are cached in a dictionary shared by parallel
 * workers under a lock and disposed after every search.
 */
using Ralvero.Common.Data;
using OpenCvSharp;
using Interpolation = OpenCvSharp.Interpolation;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Threading.Tasks;

namespace Ralvero.Common.IA
{
public class IATemplateMatchTask : IATaskBase
{
    /// <summary>
    /// Pattern images keyed by pattern number; the key is carried into each result as PatternNo.
    /// </summary>
    SortedList<int, IplImage> PatternImgs { get; set; } = new();
    List<int> Zooms { get; set; } = new();
    /// <summary>
    /// Lazily filled by GetPatternImg with (pattern number, zoom percent) keys, guarded by locking
    /// the dictionary itself, and cleared in ActionInner's finally block.
    /// </summary>
    Dictionary<Tuple<int, int>, IplImage> ZoomdPattermImgs { get; } = new();

    IATemplateMatchTaskConfig Config { get; set; }
    IATaskResult TaskResult { get; set; }
    IplImage SrcImg { get; set; }
    IplImage SrcMaskImg { get; set; }
    IplImage PatternMaskImg { get; set; }

    protected override void ActionInner(IATaskConfigBase configBase, IATaskResult taskResult)
    {
        Config = configBase as IATemplateMatchTaskConfig;
        TaskResult = taskResult;
        SrcImg = GetImage(Config.SrcImgKey);
        PatternImgs = GetImages(Config.PatternImgKey);
        SrcMaskImg = Config.SrcMaskImgKey.IsNullOrWhiteSpace() ? null : GetImage(Config.SrcMaskImgKey);
        PatternMaskImg = Config.PatternMaskImgKey.IsNullOrWhiteSpace() ? null : GetImage(Config.PatternMaskImgKey);

        var results = ActionInner();

        // Keys look like "0.Center.X", "0.X0"…"0.Y3" (four rotated corners), and the whole result
        // object is stored under "0.MatchResult". MatchRate values are percentages because Search
        // multiplies scores by 100.
        taskResult.Objects.Add("Count", results.Count);
        taskResult.Objects.Add("MaxMatchRate", results.MaxMatchRate);
        foreach (var idx in results.Indexes())
        {
            var obj = results[idx];
            var key = idx.ToString();
            taskResult.Objects.Add($"{key}.Center.X", obj.Center.X);
            taskResult.Objects.Add($"{key}.Center.Y", obj.Center.Y);
            taskResult.Objects.Add($"{key}.Angle", obj.Angle);
            taskResult.Objects.Add($"{key}.Zoom", obj.Zoom);
            taskResult.Objects.Add($"{key}.MatchRate", obj.MatchRate);            
            taskResult.Objects.Add($"{key}.Variance", obj.Variance);
            foreach (var cornerPtIdx in obj.Corners.Indexes())
            {
                taskResult.Objects.Add($"{key}.X{cornerPtIdx}", obj.Corners[cornerPtIdx].X);
                taskResult.Objects.Add($"{key}.Y{cornerPtIdx}", obj.Corners[cornerPtIdx].Y);
            }
            taskResult.Objects.Add($"{key}.Width", obj.Size.Width);
            taskResult.Objects.Add($"{key}.Height", obj.Size.Height);
            taskResult.Objects.Add($"{key}.PatternNo", obj.PatternNo);
            taskResult.Objects.Add($"{key}.MatchResult", obj);
        }
        // Optional binary output under an empty key: a black canvas with each hit's rotated
        // rectangle filled white.
        if (Config.CanCreateImg)
        {
            var can = Cv.CreateImage(SrcImg.Size, BitDepth.U8, 1);
            can.Zero();
            foreach (var obj in results)
            {
                can.FillConvexPoly(obj.Corners.ToArray(), CvColor.White);
            }
            taskResult.Images.Add("", can);
        }
    }

    TemplateMatchResultList ActionInner()
    {
        // Zoom values are percentages; GetPatternImg treats 100 as the original size. The step is
        // clamped to at least 1.
        var zMin = GetObject<int>(Config.ZoomMin);
        var zMax = GetObject<int>(Config.ZoomMax);
        var zStep = Math.Max(1, GetObject<int>(Config.ZoomStep));
        Zooms = Range.New(zMin, zMax, zStep).GetValues();

        try
        {
            // The finally block clears the zoom cache whether the search succeeds or throws.
            return Config.TwoPhaseSearch ? ActionPhase2(ActionPhase1()) : action();
        }
        finally
        {
            ZoomdPattermImgs.ClearAndDispose();
        }
        TemplateMatchResultList action()
        {
            var results = Match();
            Filter(ref results);
            return results;
        }
    }
    /// <summary>
    /// Runs a second task instance on images shrunk by PhaseOneDivisionValue. Image keys are
    /// blanked because the images are assigned directly, TwoPhaseSearch is turned off so the copy
    /// cannot recurse, and the output image is suppressed.
    /// </summary>
    TemplateMatchResultList ActionPhase1()
    {
        return Skin.Dispose(dis =>
        {
            IATemplateMatchTask task = new IATemplateMatchTask();
            task.CopyFrom(this);
            var configPhase1 = new IATemplateMatchTaskConfig();
            configPhase1.CopyFrom(Config);
            configPhase1.SrcImgKey = "";
            configPhase1.PatternImgKey = "";
            configPhase1.SrcMaskImgKey = "";
            configPhase1.PatternMaskImgKey = "";
            configPhase1.CanCreateImg = false;
            // A lower coarse threshold lets borderline hits reach phase 2, where the configured
            // threshold applies again: for example, 70 becomes 56.
            configPhase1.Threshold = (IAIntTag)(this.GetObject<int>(Config.Threshold) * 0.8).ToInt();
            configPhase1.TwoPhaseSearch = false;
            task.Config = configPhase1;
            task.TaskResult = dis.Add(new IATaskResult());
            task.SrcImg = dis.Add(CreatePhase1Img(SrcImg));
            foreach (var item in this.PatternImgs)
            {
                task.PatternImgs.Add(item.Key, dis.Add(CreatePhase1Img(item.Value)));
            }
            // CreatePhase1Img returns null for a null mask, so absent masks stay absent in phase
            // 1.
            task.SrcMaskImg = dis.Add(CreatePhase1Img(SrcMaskImg));
            task.PatternMaskImg = dis.Add(CreatePhase1Img(PatternMaskImg));
            return task.ActionInner();
        });
    }
    /// <summary>
    /// Integer division, so 640x480 with a division value of 4 gives 160x120, and a 641-pixel width
    /// also gives 160.
    /// </summary>
    IplImage CreatePhase1Img(IplImage img)
    {
        if (img == null) return null;
        return IAZoomTask.Action(
            img,
            img.Width / Config.PhaseOneDivisionValue,
            img.Height / Config.PhaseOneDivisionValue,
            Interpolation.Cubic
        );
    }

    /// <summary>
    /// Each coarse hit is refined by matching only a small window of the full-resolution source
    /// rotated to that hit's angle. Only the best position in the window is kept. Phase 1 already
    /// ran Filter, and no further overlap filtering is applied here.
    /// </summary>
    TemplateMatchResultList ActionPhase2(TemplateMatchResultList phase1Results)
    {
        return Skin.Dispose(dis =>
        {
            var results = new TemplateMatchResultList();
            Dictionary<double, Tuple<IplImage, CvSize>> rotateItems = new();
            Parallel.ForEach(phase1Results.Indexes(), PhaseTwoParallelOption, i =>
            {
                var phase1Result = phase1Results[i];
                Tuple<IplImage, CvSize> rotateItem;
                // Rounding to two decimals lets hits at, say, 11.996 and 12.004 share one 12.00
                // rotated image, and 12.00 is the angle reported.
                var key = phase1Result.Angle.Round(2);
                // The image is created inside the lock, so workers needing the same angle wait
                // rather than rotating it twice.
                lock (rotateItems)
                {
                    rotateItem = rotateItems.ValueOrDefault(key);
                    if (rotateItem == null)
                    {
                        rotateItem = Tuple.Create(
                            dis.Add(CreateRotateImg(key, out var srcOrgSize)),
                            srcOrgSize
                        );
                        rotateItems[key] = rotateItem;
                    }
                }

                var mat = new Matrix();
                // This matrix reverses CalcCenter in Search. The coarse center is scaled to full
                // resolution and shifted by srcOrgOffset into the enlarged canvas. It is then
                // rotated by minus the angle about the canvas center so it lands in rotated-image
                // coordinates.
                mat.RotateAt(-key.ToFloat(), rotateItem.Item1.Size.CenterF().ToPointF());

                var ptnImg = GetPatternImg(phase1Result.PatternNo, phase1Result.Zoom.ToInt());
                var center = (phase1Result.Center * (double)Config.PhaseOneDivisionValue + rotateItem.Item2.ToCvPoint()).Transform(mat);
                // The window is centered on the predicted position and grown by twice the division
                // value on each side. With a division value of 4 and a 100x60 pattern it becomes
                // 116x76, giving a 17x17 score map.
                var rect = new CvRect(center - ptnImg.Size.Center(), ptnImg.Size);
                rect.Inflate(Config.PhaseOneDivisionValue * 2, Config.PhaseOneDivisionValue * 2);
                var rotateTrimedImg = dis.Add(IAResizeTask.Action(rotateItem.Item1, rect.ToRect()));

                // rect.Location is passed as rotateOrgOffset so positions inside the window map
                // back to whole rotated-image coordinates before CalcCenter un-rotates them.
                var phase2Results = MatchForPhase2(
                    rotateTrimedImg, 
                    phase1Result.PatternNo, 
                    ptnImg, 
                    key, 
                    phase1Result.Zoom.ToInt(),
                    rotateItem.Item2,
                    (CvPoint)rect.Location,
                    (CvPoint)rotateItem.Item1.Size.CenterF()
                );
                // The result list is shared by all parallel iterations, so adding to it and
                // updating its maximum are locked together.
                lock (results)
                {
                    results.AddRange(phase2Results);
                    results.MaxMatchRate = Math.Max(results.MaxMatchRate, phase2Results.MaxMatchRate);
                }
                if (Config.CanCreateDebugImg)
                {
                    lock (TaskResult)
                    {
                        // The window is cloned so the stored debug image does not share the
                        // instance registered with dis.
                        TaskResult.Images.Add($"Phase2SrcImg{i}", rotateTrimedImg.Clone());
                    }
                }
            });
            // Sorted by descending MatchRate, matching the order Filter produces on the
            // single-pass path.
            results.Sort((x, y) => y.MatchRate.CompareTo(x.MatchRate));
            return results;
        });
    }

    /// <summary>
    /// Same steps as one pattern/zoom job in Match(angle), but with forPhase2 set, so Search keeps
    /// only the single best position in the window.
    /// </summary>
    TemplateMatchResultList MatchForPhase2(
        IplImage srcImg, 
        int ptnNo, 
        IplImage ptnImg, 
        double angle, 
        int zoom, 
        CvSize srcOrgOffset,
        CvPoint rotateOrgOffset,
        CvPoint rotateCenter
    )
    {
        return Skin.Dispose(dis =>
        {
            var matchRates = dis.Add(Match(srcImg, ptnImg));
            if (Config.Method == MatchTemplateMethod.SqDiffNormed)
            {
                // For SqDiffNormed lower is better. Scale computes v*-1+1, so 0.05 becomes 0.95,
                // and higher-is-better logic and thresholds then work for every method.
                matchRates.Scale(matchRates, -1, 1);
            }
            return Search(
                srcImg,
                ptnNo,
                ptnImg,
                matchRates,
                angle,
                zoom,
                srcOrgOffset,
                true,
                rotateOrgOffset,
                rotateCenter
            );
        });
    }
    /// <summary>
    /// Builds a new options object on every access, so it reads the current Config each time.
    /// </summary>
    ParallelOptions PhaseTwoParallelOption => new ParallelOptions
    {
        MaxDegreeOfParallelism = Config.PhaseTwoParallelCount
    };

    TemplateMatchResultList Match()
    {
        // Each angle in AngleMin..AngleMax, with a step of at least 0.01, is searched in parallel.
        var aMin = GetObject<double>(Config.AngleMin);
        var aMax = GetObject<double>(Config.AngleMax);
        var aStep = Math.Max(0.01, GetObject<double>(Config.AngleStep));
        var angles = Range.New(aMin, aMax, aStep).GetValues();

        List<TemplateMatchResultList> resultsList = new();
        // Pre-sized so each worker writes only its own slot. The final concatenation then follows
        // angle order whatever order the workers finish in.
        resultsList.Initialize(_ => new TemplateMatchResultList(), angles.Count);
        var exs = new ConcurrentQueue<Exception>();
        Program.ParallelForEach(angles.Indexes(), MaxDegreParallelOption, i =>
        {
            try
            {
                resultsList[i] = Match(angles[i]);
            }
            catch (Exception ex)
            {
                exs.Enqueue(ex);
                return;
            }
        });
        // Worker exceptions are queued instead of escaping the loop; the first one queued is
        // rethrown afterwards.
        if (exs.Any()) { throw exs.First(); }

        var ret = new TemplateMatchResultList();
        foreach (var item in resultsList)
        {
            ret.AddRange(item);
            ret.MaxMatchRate = Math.Max(ret.MaxMatchRate, item.MaxMatchRate);
        }
        return ret;
    }

    ParallelOptions MaxDegreParallelOption => new ParallelOptions
    {
        MaxDegreeOfParallelism = Config.MaxDegreeOfParallelism
    };

    /// <summary>
    /// Rotates the source once for this angle, then scores every combination of pattern number and
    /// zoom in parallel against that rotated image.
    /// </summary>
    TemplateMatchResultList Match(double angle)
    {
        var dis = new DisposableManager();
        var ret = new TemplateMatchResultList();
        try
        {
            var rotateSrcImg = dis.Add(CreateRotateImg(angle, out var srcOrgOffset));
            Program.ParallelForEach(PatternImgs.Keys.Product(Zooms), MaxDegreParallelOption, item =>
            {
                var ptnNo = item.Item1;
                var zoom = item.Item2;
                var ptnImg = GetPatternImg(ptnNo, zoom);
                // MatchTemplate needs the template to fit inside the source in both dimensions;
                // combinations that are too large are skipped.
                if (rotateSrcImg.Width < ptnImg.Width) return;
                if (rotateSrcImg.Height < ptnImg.Height) return;
                var matchRates = dis.Add(Match(rotateSrcImg, ptnImg));
                if (Config.Method == MatchTemplateMethod.SqDiffNormed)
                {
                    matchRates.Scale(matchRates, -1, 1);
                }
                var results = Search(
                    rotateSrcImg,
                    ptnNo,
                    ptnImg,
                    matchRates,
                    angle,
                    zoom,
                    srcOrgOffset,
                    false,
                    default,
                    (CvPoint)rotateSrcImg.Size.CenterF()
                );
                lock (ret)
                {
                    ret.AddRange(results);
                    ret.MaxMatchRate = Math.Max(ret.MaxMatchRate, results.MaxMatchRate);
                }
            });
            if (Config.CanCreateDebugImg)
            {
                lock (TaskResult)
                {
                    // The key includes the angle, and indexer assignment overwrites any earlier
                    // image with that key.
                    TaskResult.Images[$"Rotate{angle}"] = rotateSrcImg.Clone();
                }
            }
        }
        finally
        {
            dis.Dispose();
        }
        return ret;
    }

    IplImage Match(IplImage src, IplImage templ)
    {
        // The score map is single-channel float of size (source minus template plus one), as
        // MatchTemplate requires. A 640x480 source and a 100x60 template give 541x421.
        var dimensions = src.Size.GetDif(templ.Size).GetOffset(1).ToSize();
        if (PatternMaskImg != null)
        {
            throw new Exception("PatternMaskImg not support");
        }
        var ret = Cv.CreateImage(dimensions.ToCvSize(), BitDepth.F32, 1);
        src.MatchTemplate(templ, ret, Config.Method);
        return ret;
    }

    IplImage GetPatternImg(int no, int zoom)
    {
        // Zoom 100 returns the stored original. Other zooms are scaled with integer math, so 151
        // pixels at zoom 150 gives 226. A missing pattern number returns null.
        if (zoom == 100)
        {
            return PatternImgs.ValueOrDefault(no);
        }
        lock (ZoomdPattermImgs)
        {
            var img = ZoomdPattermImgs.ValueOrDefault(Tuple.Create(no, zoom));
            if (img != null) { return img; }
            img = PatternImgs.ValueOrDefault(no);
            if (img == null) { return null; }

            img = IAZoomTask.Action(
                img,
                img.Width * zoom / 100,
                img.Height * zoom / 100,
                Interpolation.Cubic
            );
            ZoomdPattermImgs[Tuple.Create(no, zoom)] = img;
            return img;
        }
    }

    IplImage CreateRotateImg(double angle, out CvSize srcOrgOffset)
    {
        using var dis = new DisposableManager();
        // Near-zero angles skip warping: the clone is returned with a zero offset.
        if (angle.Nearly0()) 
        { 
            srcOrgOffset = default;
            return SrcImg.Clone(); 
        }
        //回転後の4点の座標を計算
        var points = new List<CvPoint>();
        points.Add(new CvPoint(0, 0));
        points.Add(new CvPoint(SrcImg.Width, 0));
        points.Add(new CvPoint(0, SrcImg.Height));
        points.Add(new CvPoint(SrcImg.Width, SrcImg.Height));
        // The unrotated corners are kept as the affine source points.
        var points2 = new List<CvPoint>(points);
        var mat = new Matrix();
        mat.RotateAt(-angle.ToFloat(), default);
        foreach (var idx in points.Indexes().ToArray())
        {
            points[idx] = points[idx].Transform(mat);
        }

        //回転後の画像オフセット値を取得
        var orgOffsetMinX = points.Min(x => x.X);
        foreach (var idx in points.Indexes().ToArray())
        {
            points[idx] -= new CvPoint(orgOffsetMinX, 0);
        }
        var orgOffsetMinY = points.Min(x => x.Y);
        foreach (var idx in points.Indexes().ToArray())
        {
            points[idx] -= new CvPoint(0, orgOffsetMinY);
        }

        //オフセット値分余裕を持たせて回転後画像用のIplImageを作成
        var offsetMaxX = points.Max(x => x.X);
        var offsetMaxY = points.Max(x => x.Y);
        // srcOrgOffset is half the growth of the canvas. A 100x50 source rotated 90 degrees needs
        // a canvas of about 50x100, giving an offset of about (-25, 25).
        srcOrgOffset = new CvSize(
            (offsetMaxX - SrcImg.Width) / 2,
            (offsetMaxY - SrcImg.Height) / 2
        );
        var dst = new IplImage(new CvSize(offsetMaxX, offsetMaxY), SrcImg.Depth, SrcImg.ElemChannels);

        //アフィン変換
        var point2fs1 = points.Take(3).Select(x => x.ToCvPoint2D32f()).ToArray();
        var point2fs2 = points2.Take(3).Select(x => x.ToCvPoint2D32f()).ToArray();

        var mat2 = dis.Add(Cv.GetAffineTransform(point2fs2, point2fs1));
        Cv.WarpAffine(SrcImg, dst, mat2);

        return dst;
    }

    unsafe TemplateMatchResultList Search(
            IplImage srcImg, 
            int ptnNo,
            IplImage ptnImg,
            IplImage matchRates,
            double angle,
            int zoom,
            CvSize srcOrgOffset,
            bool forPhase2,
            CvPoint rotateOrgOffset,
            CvPoint rotateCenter
    )
    {
        // The score map is read through a raw float pointer. yStep converts the row stride from
        // bytes to floats (4 bytes each), since rows may be padded.
        float* matchRatePtr = (float*)matchRates.ImageData;
        int matchRatesHeight = matchRates.Height;
        int matchRatesWidth = matchRates.Width;
        var ptnMaskSize = ptnImg.Size.Multiply(0.5f).ToCvPoint();
        // Threshold is configured as a percentage and compared against raw 0–1 scores, so 80
        // becomes 0.8.
        var threshold = this.GetObject<int>(Config.Threshold).ToDbl() / 100;
        var yStep = matchRates.WidthStep / 4;
        var ptnCenterOffset = ptnImg.Size.Divide(2).ToCvPoint();
        var varianceRateMin = this.GetObject<int>(Config.VarianceRateMin).ToDbl();
        // Candidates whose source region varies less than this share of the pattern's summed
        // variance are rejected. A pattern variance of 400 with a rate of 50 gives a minimum of
        // 200.
        var varianceMin = (ptnImg.Variance().Sum() * (varianceRateMin / 100));
        var cornerOffsets = new List<CvPoint>();
        cornerOffsets.Add(new CvPoint(-ptnCenterOffset.X, -ptnCenterOffset.Y));
        cornerOffsets.Add(new CvPoint(ptnCenterOffset.X, -ptnCenterOffset.Y));
        cornerOffsets.Add(new CvPoint(ptnCenterOffset.X, ptnCenterOffset.Y));
        cornerOffsets.Add(new CvPoint(-ptnCenterOffset.X, ptnCenterOffset.Y));
        // The corners are the pattern's half-size rectangle rotated by the angle about the origin,
        // so they are offsets from the hit's center.
        var mat = new Matrix();
        mat.RotateAt(angle.ToFloat(), default(System.Drawing.Point));
        foreach (var idx in cornerOffsets.Indexes().ToArray())
        {
            cornerOffsets[idx] = cornerOffsets[idx].Transform(mat);
        }
        var mat2 = new Matrix();
        mat2.RotateAt(angle.ToFloat(), rotateCenter.ToPointF());
        var ret = new TemplateMatchResultList();
        // Maps a top-left match position back to source coordinates: add half the pattern size to
        // reach the center, add the window offset, rotate back about the rotated image's center,
        // and subtract the canvas growth offset.
        CvPoint CalcCenter(CvPoint pt)
        {
            return (pt + ptnCenterOffset + rotateOrgOffset).Transform(mat2) - srcOrgOffset.ToCvPoint();
        }
        // Phase 2 keeps only the best position. Because equal scores are not skipped, a tie goes
        // to the later pixel in scan order. The variance check is not applied, and variance is
        // reported as 0.
        if (forPhase2)
        {
            CvPoint maxPt = default;
            for (int y = 0; y < matchRatesHeight; y++)
            {
                var idxY = y * yStep;
                for (int x = 0; x < matchRatesWidth; x++)
                {
                    double matchRate = matchRatePtr[x + idxY];
                    if (matchRate.IsNaN()) continue;
                    if (matchRate < ret.MaxMatchRate) continue;
                    ret.MaxMatchRate = matchRate;
                    maxPt = new CvPoint(x, y);
                }
            }
            if (ret.MaxMatchRate >= threshold)
            {
                var center = CalcCenter(maxPt);
                ret.Add(new TemplateMatchResult(center, angle, zoom, ret.MaxMatchRate * 100, cornerOffsets, 0, ptnNo, ptnImg.Size));
            }
        }
        else if (Config.DetectionOrder == TemplateMatchDetectionOrder.ValueOrder)
        {
            var detectedValues = new List<Tuple<System.Drawing.Point, double>>();
            for (int y = 0; y < matchRatesHeight; y++)
            {
                var idxY = y * yStep;
                for (int x = 0; x < matchRatesWidth; x++)
                {
                    double matchRate = matchRatePtr[x + idxY];
                    if (matchRate.IsNaN()) continue;
                    if (matchRate > ret.MaxMatchRate)
                    {
                        ret.MaxMatchRate = matchRate;
                    }
                    if (matchRate < threshold) continue;
                    detectedValues.Add(Tuple.Create(new System.Drawing.Point(x, y), matchRate));
                }
            }
            // The candidates are sorted by score before results are added.
            detectedValues = detectedValues.OrderBy(true, pt => pt.Item2).ToList();
            foreach (var item in detectedValues)
            {
                var pt = item.Item1.ToCvPoint();
                // The score is re-read because AddResult blacks out the area around each accepted
                // hit. A candidate covered by an earlier hit now reads 0 and fails the threshold.
                double matchRate = matchRatePtr[pt.X + pt.Y * yStep];
                if (matchRate.IsNaN()) continue;
                if (matchRate < threshold) continue;

                AddResult(pt, matchRate);
            }
        }
        else
        {
            for (int y = 0; y < matchRatesHeight; y++)
            {
                var idxY = y * yStep;
                for (int x = 0; x < matchRatesWidth; x++)
                {
                    double matchRate = matchRatePtr[x + idxY];
                    if (matchRate.IsNaN()) continue;
                    if (matchRate > ret.MaxMatchRate)
                    {
                        ret.MaxMatchRate = matchRate;
                    }
                    if (matchRate < threshold) continue;

                    // From the first pixel above threshold, the search climbs to the local maximum
                    // and adds that point. The blacked-out area then keeps the same peak from
                    // being found again later in the scan.
                    var pt = SearchHighMatchRatePt(matchRates, new CvPoint(x, y), matchRatePtr, yStep);
                    matchRate = matchRatePtr[pt.X + pt.Y * yStep];
                    AddResult(pt, matchRate);
                }
            }
        }
        // MaxMatchRate ends as a percentage: the best accepted hit's rate if there is one,
        // otherwise the raw maximum times 100.
        if (ret.Any())
        {
            ret.MaxMatchRate = ret.Max(result => result.MatchRate);
        }
        else
        {
            ret.MaxMatchRate *= 100;
        }

        void AddResult(CvPoint pt, double matchRate)
        {
            // Takes the source region under the match rectangle and checks its variance, so flat
            // or uniform areas that score well are rejected.
            srcImg.GetSubRect(out CvMat matchImg, new CvRect(pt, ptnImg.Size));
            var variance = (double)matchImg.Variance();
            if (variance < varianceMin)
            {
                return;
            }
            var center = CalcCenter(pt);
            ret.Add(new TemplateMatchResult(center, angle, zoom, matchRate * 100, cornerOffsets, variance, ptnNo, ptnImg.Size));
            // Thickness -1 fills the rectangle. It spans plus or minus half the pattern size
            // around the accepted position and sets those scores to 0.
            matchRates.Rectangle(pt - ptnMaskSize, pt + ptnMaskSize, CvColor.Black, -1);
        }
        return ret;
    }

    /// <summary>
    /// Hill-climbs from pt: compares the current score with left, right and the three cells below,
    /// and moves to the highest until the current cell wins. Out-of-range cells count as 0. It
    /// never moves upward, matching the top-down raster scan that calls it.
    /// </summary>
    unsafe CvPoint SearchHighMatchRatePt(IplImage matchRates, CvPoint pt, float* matchRatePtr, int yStep)
    {
        var offsets = new CvPoint[6];
        offsets[0] = new CvPoint(0, 0);
        offsets[1] = new CvPoint(-1, 0);
        offsets[2] = new CvPoint(1, 0);
        offsets[3] = new CvPoint(-1, 1);
        offsets[4] = new CvPoint(0, 1);
        offsets[5] = new CvPoint(1, 1);
        double[] matchRateValues = new double[offsets.Length];

        while (true)
        {
            for (int idx = 0; idx < offsets.Length; idx++)
            {
                var p = pt + offsets[idx];
                if (p.X >= 0 && p.X < matchRates.Width && p.Y >= 0 && p.Y < matchRates.Height)
                {
                    matchRateValues[idx] = matchRatePtr[p.X + p.Y * yStep];
                }
                else
                {
                    matchRateValues[idx] = 0;
                }
            }
            var i = matchRateValues.GetMaxIndex();
            if (i == 0) break;
            pt += offsets[i];
        }
        return pt;
    }

    /// <summary>
    /// Greedy overlap suppression: results are taken best first, and a result is dropped if its
    /// center or any corner lies outside the image or on an already painted mask pixel. Each kept
    /// result is painted white, so a lower-scored hit whose corner falls inside a better hit is
    /// removed. Nonzero pixels in SrcMaskImg exclude areas from the start.
    /// </summary>
    void Filter(ref TemplateMatchResultList results)
    {
        using var dis = new DisposableManager();

        results.Sort((x, y) => y.MatchRate.CompareTo(x.MatchRate));
        
        IplImage mask;
        if (SrcMaskImg == null)
        {
            mask = dis.Add(Cv.CreateImage(SrcImg.Size, BitDepth.U8, 1));
            mask.Zero();
        }
        else
        {
            mask = dis.Add(SrcMaskImg.Clone());
            if (mask.Size != SrcImg.Size)
            {
                throw new Exception("SrcMaskImg Size Error");
            }
        }
        var ret = new TemplateMatchResultList();
        // The maximum is carried over from all raw hits, including ones filtered out below.
        ret.MaxMatchRate = results.MaxMatchRate;
        foreach (var result in results)
        {
            var corners = new List<CvPoint>(result.Corners);
            corners.Add(result.Center);
            bool ng = false;
            foreach (var corner in corners)
            {
                if (corner.X < 0 || corner.Y < 0 || corner.X >= mask.Width || corner.Y >= mask.Height)
                {
                    ng = true;
                    break;
                }
                if (mask.Get2D(corner.Y, corner.X).Val0 > 0)
                {
                    ng = true;
                    break;
                }
            }
            if (ng) continue;

            ret.Add(result);
            mask.FillConvexPoly(result.Corners.ToArray(), CvColor.White);
        }
        if (Config.CanCreateDebugImg)
        {
            TaskResult.Images.Add("Mask", mask.Clone());
        }
        // The caller's list is replaced with the filtered list through the ref parameter.
        results = ret;
    }
}
}
