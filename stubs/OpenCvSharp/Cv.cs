// Replacement for OpenCvSharp 2.x (no registry serves it): the static Cv functions the tree calls,
// handed on to OpenCvSharp4 (Cv2) with the 2.x argument forms.
using System;
using System.Collections.Generic;
using System.Linq;
using M4 = OpenCvSharp.Mat;

namespace OpenCvSharp
{
    public static class Cv
    {
        static Cv() { Native.Prepare(); }
        internal static Scalar S(CvScalar s) => new Scalar(s.Val0, s.Val1, s.Val2, s.Val3);
        internal static Point P(CvPoint p) => new Point(p.X, p.Y);
        internal static Rect R(CvRect r) => new Rect(r.X, r.Y, r.Width, r.Height);
        internal static MatType T(BitDepth depth, int channels)
        {
            int d = depth switch
            {
                BitDepth.U8 or BitDepth.U1 => MatType.CV_8U, BitDepth.S8 => MatType.CV_8S, BitDepth.U16 => MatType.CV_16U,
                BitDepth.S16 => MatType.CV_16S, BitDepth.S32 => MatType.CV_32S, BitDepth.F32 => MatType.CV_32F, _ => MatType.CV_64F,
            };
            return MatType.MakeType(d, channels);
        }
        internal static BitDepth ToBitDepth(int depth) => depth switch
        {
            MatType.CV_8S => BitDepth.S8, MatType.CV_16U => BitDepth.U16, MatType.CV_16S => BitDepth.S16, MatType.CV_32S => BitDepth.S32,
            MatType.CV_32F => BitDepth.F32, MatType.CV_64F => BitDepth.F64, _ => BitDepth.U8,
        };
        // OpenCV writes into dst when its size and type already fit, as the 2.x calls expect.
        static void Check(CvArr dst, M4 m) { if (dst.M.Size() != m.Size() || dst.M.Type() != m.Type()) throw new OpenCVException("dst size or type error"); }

        public static IplImage CreateImage(CvSize size, BitDepth depth, int channels) => new IplImage(size, depth, channels);

        public static void Smooth(CvArr src, CvArr dst, SmoothType type, int size1 = 3, int size2 = 0, double sigma1 = 0, double sigma2 = 0)
        {
            if (size2 == 0) size2 = size1;
            switch (type)
            {
                case SmoothType.Blur: Cv2.Blur(src.M, dst.M, new Size(size1, size2)); break;
                case SmoothType.BlurNoScale: Cv2.BoxFilter(src.M, dst.M, -1, new Size(size1, size2), null, false); break;
                case SmoothType.Gaussian: Cv2.GaussianBlur(src.M, dst.M, new Size(size1, size2), sigma1, sigma2); break;
                case SmoothType.Median: Cv2.MedianBlur(src.M, dst.M, size1); break;
                case SmoothType.Bilateral: Cv2.BilateralFilter(src.M, dst.M, size1, sigma1, sigma2); break;
            }
        }

        public static IplConvKernel CreateStructuringElementEx(int cols, int rows, int anchorX, int anchorY, ElementShape shape)
        {
            // A custom shape gives a rectangular kernel here, as no value array is taken;
            // cvCreateStructuringElementEx builds a custom kernel from such an array.
            return new IplConvKernel(Cv2.GetStructuringElement((MorphShapes)(shape == ElementShape.Custom ? 0 : (int)shape), new Size(cols, rows), new Point(anchorX, anchorY)), new CvPoint(anchorX, anchorY));
        }
        public static void Erode(CvArr src, CvArr dst, IplConvKernel element = null, int iterations = 1)
        {
            Cv2.Erode(src.M, dst.M, element?.M, element == null ? null : P(element.Anchor), iterations);
        }
        public static void Dilate(CvArr src, CvArr dst, IplConvKernel element = null, int iterations = 1)
        {
            Cv2.Dilate(src.M, dst.M, element?.M, element == null ? null : P(element.Anchor), iterations);
        }
        public static void MorphologyEx(CvArr src, CvArr dst, CvArr temp, IplConvKernel element, MorphologyOperation operation, int iterations = 1)
        {
            // The temp image is ignored here, since Cv2.MorphologyEx needs none; cvMorphologyEx
            // uses it for the gradient and for in-place top hat and black hat.
            Cv2.MorphologyEx(src.M, dst.M, (MorphTypes)operation, element?.M, element == null ? null : P(element.Anchor), iterations);
        }

        public static void CvtColor(CvArr src, CvArr dst, ColorConversion code) { Cv2.CvtColor(src.M, dst.M, (ColorConversionCodes)code); }

        public static void Split(CvArr src, CvArr dst0, CvArr dst1, CvArr dst2, CvArr dst3)
        {
            var planes = Cv2.Split(src.M);
            var dsts = new[] { dst0, dst1, dst2, dst3 };
            for (int i = 0; i < planes.Length; i++)
            {
                if (dsts[i] != null) planes[i].CopyTo(dsts[i].M);
                planes[i].Dispose();
            }
        }

        public static void AddWeighted(CvArr src1, double alpha, CvArr src2, double beta, double gamma, CvArr dst)
        {
            Cv2.AddWeighted(src1.M, alpha, src2.M, beta, gamma, dst.M);
        }

        public static double Threshold(CvArr src, CvArr dst, double threshold, double maxValue, ThresholdType type)
        {
            return Cv2.Threshold(src.M, dst.M, threshold, maxValue, (ThresholdTypes)type);
        }
        public static void AdaptiveThreshold(CvArr src, CvArr dst, double maxValue, AdaptiveThresholdType adaptiveMethod, ThresholdType thresholdType, int blockSize, double param1)
        {
            Cv2.AdaptiveThreshold(src.M, dst.M, maxValue, (AdaptiveThresholdTypes)adaptiveMethod, (ThresholdTypes)thresholdType, blockSize, param1);
        }
        public static void Resize(CvArr src, CvArr dst, Interpolation interpolation = Interpolation.Linear)
        {
            Cv2.Resize(src.M, dst.M, new Size(dst.Width, dst.Height), 0, 0, (InterpolationFlags)interpolation);
        }
        public static void EqualizeHist(CvArr src, CvArr dst) { Cv2.EqualizeHist(src.M, dst.M); }
        public static int CountNonZero(CvArr arr) => Cv2.CountNonZero(arr.M);
        public static void AvgSdv(CvArr arr, out CvScalar mean, out CvScalar stdDev, CvArr mask = null)
        {
            Cv2.MeanStdDev(arr.M, out var m, out var s, mask?.M);
            mean = new CvScalar(m.Val0, m.Val1, m.Val2, m.Val3);
            stdDev = new CvScalar(s.Val0, s.Val1, s.Val2, s.Val3);
        }
        public static CvScalar Avg(CvArr arr, CvArr mask = null)
        {
            var m = Cv2.Mean(arr.M, mask?.M);
            return new CvScalar(m.Val0, m.Val1, m.Val2, m.Val3);
        }

        public static void Moments(CvArr arr, out CvMoments moments, bool binary = false)
        {
            var m = Cv2.Moments(arr.M, binary);
            moments = new CvMoments
            {
                M00 = m.M00, M10 = m.M10, M01 = m.M01, M20 = m.M20, M11 = m.M11, M02 = m.M02,
                M30 = m.M30, M21 = m.M21, M12 = m.M12, M03 = m.M03,
                Mu20 = m.Mu20, Mu11 = m.Mu11, Mu02 = m.Mu02, Mu30 = m.Mu30, Mu21 = m.Mu21, Mu12 = m.Mu12, Mu03 = m.Mu03,
            };
        }
        public static void Moments(CvSeq<CvPoint> contour, out CvMoments moments)
        {
            // Only the spatial moments up to second order are filled here, so the third-order and
            // central moments of a contour stay zero, unlike cvMoments, which fills them all;
            // GetSpatialMoment(m, 3, 0) then gives 0.
            var m = Cv2.Moments(Pts(contour));
            moments = new CvMoments { M00 = m.M00, M10 = m.M10, M01 = m.M01, M20 = m.M20, M11 = m.M11, M02 = m.M02 };
        }
        public static double GetSpatialMoment(CvMoments m, int xOrder, int yOrder) => (xOrder, yOrder) switch
        {
            (0, 0) => m.M00, (1, 0) => m.M10, (0, 1) => m.M01, (2, 0) => m.M20, (1, 1) => m.M11, (0, 2) => m.M02,
            (3, 0) => m.M30, (2, 1) => m.M21, (1, 2) => m.M12, (0, 3) => m.M03,
            _ => throw new ArgumentOutOfRangeException(),
        };

        public static CvMat GetAffineTransform(CvPoint2D32f[] src, CvPoint2D32f[] dst)
        {
            var m = Cv2.GetAffineTransform(src.Select(p => new Point2f(p.X, p.Y)), dst.Select(p => new Point2f(p.X, p.Y)));
            return new CvMat(m);
        }
        public static void WarpAffine(CvArr src, CvArr dst, CvMat mapMatrix, Interpolation flags = Interpolation.Linear)
        {
            Cv2.WarpAffine(src.M, dst.M, mapMatrix.M, new Size(dst.Width, dst.Height), (InterpolationFlags)flags);
        }

        /// <summary>Contours of the nonzero pixels; first links the top level through HNext, children through VNext.</summary>
        public static int FindContours(CvArr image, CvMemStorage storage, out CvSeq<CvPoint> firstContour, ContourRetrieval mode = ContourRetrieval.List, ContourChain method = ContourChain.ApproxSimple)
        {
            // The storage is not used, and the image is left unchanged here, whereas
            // cvFindContours changes the content of its source image.
            Cv2.FindContours(image.M, out Point[][] contours, out HierarchyIndex[] hierarchy, (RetrievalModes)mode, (ContourApproximationModes)method);
            var seqs = contours.Select(c => new CvSeq<CvPoint>(c.Select(p => new CvPoint(p.X, p.Y)))).ToArray();
            firstContour = null;
            for (int i = 0; i < seqs.Length; i++)
            {
                var h = hierarchy[i];
                if (h.Next >= 0) seqs[i].HNext = seqs[h.Next];
                if (h.Child >= 0) seqs[i].VNext = seqs[h.Child];
                if (h.Parent < 0 && h.Previous < 0 && firstContour == null) firstContour = seqs[i];
            }
            return seqs.Length;
        }
        static Point[] Pts(IEnumerable<CvPoint> c) => c.Select(P).ToArray();
        public static double ContourArea(CvSeq<CvPoint> contour) => Cv2.ContourArea(Pts(contour));
        public static double ArcLength(CvSeq<CvPoint> curve, bool isClosed = true) => Cv2.ArcLength(Pts(curve), isClosed);
        public static double ContourPerimeter(CvSeq<CvPoint> contour) => ArcLength(contour, true);
        public static CvRect BoundingRect(CvSeq<CvPoint> points)
        {
            var r = Cv2.BoundingRect(Pts(points));
            return new CvRect(r.X, r.Y, r.Width, r.Height);
        }
        public static CvBox2D FitEllipse2(CvSeq<CvPoint> points)
        {
            var r = Cv2.FitEllipse(Pts(points));
            return new CvBox2D(new CvPoint2D32f(r.Center.X, r.Center.Y), new CvSize2D32f(r.Size.Width, r.Size.Height), r.Angle);
        }
        /// <summary>
        /// As cvDrawContours: maxLevel 0 draws the contour, 1 also the contours after it on its level,
        /// 2 one level of children more, and so on; a negative maxLevel draws no following contours but
        /// |maxLevel|-1 levels of children. Negative thickness fills.
        /// </summary>
        public static void DrawContours(CvArr img, CvSeq<CvPoint> contour, CvScalar externalColor, CvScalar holeColor, int maxLevel, int thickness = 1, LineType lineType = LineType.Link8, CvPoint offset = default)
        {
            var list = new List<Point[]>();
            var holes = new List<bool>();
            int levels = maxLevel > 0 ? maxLevel : Math.Max(1, -maxLevel);
            void add(CvSeq<CvPoint> c, int depth, bool hole, bool siblings)
            {
                for (; c != null; c = siblings ? c.HNext : null)
                {
                    list.Add(Pts(c)); holes.Add(hole);
                    if (depth + 1 < levels && c.VNext != null) add(c.VNext, depth + 1, !hole, true);
                }
            }
            add(contour, 0, false, maxLevel > 0);
            for (int i = 0; i < list.Count; i++)
                Cv2.DrawContours(img.M, list, i, S(holes[i] ? holeColor : externalColor), thickness, (LineTypes)lineType, null, int.MaxValue, P(offset));
        }
    }
}

namespace OpenCvSharp
{
    public static class CvSeqEx
    {
        public static CvRect BoundingRect(this CvSeq<CvPoint> points) => Cv.BoundingRect(points);
    }
}
