// Replacement for OpenCvSharp 2.x (no registry serves it): IplImage/CvMat hold an OpenCvSharp4 Mat and
// hand the pixel work on to it. Only the members the tree calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using M4 = OpenCvSharp.Mat;

namespace OpenCvSharp
{
    public abstract class CvArr : IDisposable
    {
        internal M4 M;
        static CvArr() { Native.Prepare(); }
        protected CvArr(M4 m) { M = m; }

        public bool IsDisposed => M == null || M.IsDisposed;
        public int Width => M.Cols;
        public int Height => M.Rows;
        public CvSize Size => new CvSize(M.Cols, M.Rows);
        public int ElemChannels => M.Channels();
        public IntPtr ImageData => M.Data;
        public int WidthStep => (int)M.Step();
        public BitDepth Depth => Cv.ToBitDepth(M.Depth());

        public virtual void Dispose() { M?.Dispose(); }

        public void Zero() { M.SetTo(Scalar.All(0)); }
        public void Set(CvScalar value) { M.SetTo(Cv.S(value)); }
        /// <summary>
        /// CopyTo reallocates a dst of another size instead of rejecting it as cvCopy does, so a
        /// sub-rectangle from GetSubRect that is too small gets new pixels and no longer writes
        /// into its parent.
        /// </summary>
        public void Copy(CvArr dst) { M.CopyTo(dst.M); }
        public void Copy(CvArr dst, CvArr mask) { M.CopyTo(dst.M, mask?.M); }
        public void Not(CvArr dst) { Cv2.BitwiseNot(M, dst.M); }
        public void Add(CvArr src2, CvArr dst) { Cv2.Add(M, src2.M, dst.M); }
        public void Sub(CvArr src2, CvArr dst) { Cv2.Subtract(M, src2.M, dst.M); }
        public void Mul(CvArr src2, CvArr dst) { Cv2.Multiply(M, src2.M, dst.M); }
        public void Div(CvArr src2, CvArr dst) { Cv2.Divide(M, src2.M, dst.M); }
        public void AbsDiff(CvArr src2, CvArr dst) { Cv2.Absdiff(M, src2.M, dst.M); }
        public void And(CvArr src2, CvArr dst) { Cv2.BitwiseAnd(M, src2.M, dst.M); }
        public void Or(CvArr src2, CvArr dst) { Cv2.BitwiseOr(M, src2.M, dst.M); }
        public void Xor(CvArr src2, CvArr dst) { Cv2.BitwiseXor(M, src2.M, dst.M); }
        public void Max(CvArr src2, CvArr dst) { Cv2.Max(M, src2.M, dst.M); }
        public void Min(CvArr src2, CvArr dst) { Cv2.Min(M, src2.M, dst.M); }
        public void AddWeighted(double alpha, CvArr src2, double beta, double gamma, CvArr dst) { Cv.AddWeighted(this, alpha, src2, beta, gamma, dst); }
        /// <summary>dst = this * scale + src2</summary>
        public void MulAddS(CvScalar scale, CvArr src2, CvArr dst) { Cv2.ScaleAdd(M, scale.Val0, src2.M, dst.M); }
        /// <summary>dst = this * scale + shift (cvConvertScale)</summary>
        public void Scale(CvArr dst, double scale, double shift) { M.ConvertTo(dst.M, dst.M.Type(), scale, shift); }
        public void EqualizeHist(CvArr dst) { Cv2.EqualizeHist(M, dst.M); }
        public void CvtColor(CvArr dst, ColorConversion code) { Cv.CvtColor(this, dst, code); }
        public void Split(CvArr dst0, CvArr dst1, CvArr dst2, CvArr dst3) { Cv.Split(this, dst0, dst1, dst2, dst3); }
        public void Merge(CvArr src0, CvArr src1, CvArr src2, CvArr src3)
        {
            Cv2.Merge(new[] { src0, src1, src2, src3 }.Where(x => x != null).Select(x => x.M).ToArray(), M);
        }
        public void MatchTemplate(CvArr templ, CvArr result, MatchTemplateMethod method)
        {
            using var r = new M4();
            Cv2.MatchTemplate(M, templ.M, r, (TemplateMatchModes)method);
            // A result of another size or type is reallocated by CopyTo here, whereas
            // cvMatchTemplate requires a 32-bit float result of (W-w+1) by (H-h+1).
            r.CopyTo(result.M);
        }
        public CvScalar Get2D(int row, int col)
        {
            using var px = new M4(M, new Rect(col, row, 1, 1));
            var s = Cv2.Mean(px);
            return new CvScalar(s.Val0, s.Val1, s.Val2, s.Val3);
        }
        public void Set2D(int row, int col, CvScalar value)
        {
            using var px = new M4(M, new Rect(col, row, 1, 1));
            px.SetTo(Cv.S(value));
        }
        public CvMat GetSubRect(out CvMat submat, CvRect rect)
        {
            submat = new CvMat(new M4(M, Cv.R(rect)));
            return submat;
        }
        public void Rectangle(CvPoint pt1, CvPoint pt2, CvScalar color, int thickness = 1)
        {
            Cv2.Rectangle(M, Cv.P(pt1), Cv.P(pt2), Cv.S(color), thickness);
        }
        public void DrawLine(CvPoint pt1, CvPoint pt2, CvScalar color, int thickness = 1, LineType lineType = LineType.Link8)
        {
            Cv2.Line(M, Cv.P(pt1), Cv.P(pt2), Cv.S(color), thickness, (LineTypes)lineType);
        }
        public void DrawCircle(CvPoint center, int radius, CvScalar color, int thickness = 1)
        {
            Cv2.Circle(M, Cv.P(center), radius, Cv.S(color), thickness);
        }
        public void DrawEllipse(CvPoint center, CvSize axes, double angle, double startAngle, double endAngle, CvScalar color, int thickness = 1)
        {
            Cv2.Ellipse(M, Cv.P(center), new Size(axes.Width, axes.Height), angle, startAngle, endAngle, Cv.S(color), thickness);
        }
        public void FillConvexPoly(CvPoint[] pts, CvScalar color)
        {
            Cv2.FillConvexPoly(M, pts.Select(Cv.P), Cv.S(color));
        }
        /// <summary>Outlines the polygons, or fills them when thickness is negative.</summary>
        public void DrawPolyLine(CvPoint[][] pts, bool isClosed, CvScalar color, int thickness = 1)
        {
            var ps = pts.Select(x => x.Select(Cv.P));
            if (thickness < 0) Cv2.FillPoly(M, ps, Cv.S(color));
            else Cv2.Polylines(M, ps, isClosed, Cv.S(color), thickness);
        }
        public void FillPoly(CvPoint[][] pts, CvScalar color) { Cv2.FillPoly(M, pts.Select(x => x.Select(Cv.P)), Cv.S(color)); }
        public void PutText(string text, CvPoint org, CvFont font, CvScalar color)
        {
            // Only VScale sizes the text here: the font's HScale and shear are not applied, unlike
            // cvPutText, which uses both scales and the shear of the font.
            Cv2.PutText(M, text, Cv.P(org), (HersheyFonts)font.FontFace, font.VScale, Cv.S(color), font.Thickness, (LineTypes)font.LineType);
        }
        /// <summary>
        /// The whole image's rectangle is returned here, whereas cvBoundingRect on an 8-bit
        /// single-channel image gives the bounds of its nonzero pixels.
        /// </summary>
        public CvRect BoundingRect() => new CvRect(0, 0, Width, Height);
    }

    public class IplImage : CvArr
    {
        internal IplImage(M4 m) : base(m) { }
        public IplImage(CvSize size, BitDepth depth, int channels) : base(new M4(size.Height, size.Width, Cv.T(depth, channels))) { }
        public IplImage(int width, int height, BitDepth depth, int channels) : this(new CvSize(width, height), depth, channels) { }
        public int NChannels => ElemChannels;
        public int ImageSize => WidthStep * Height;
        public IplImage Clone() => new IplImage(M.Clone());
        public static IplImage FromImageData(byte[] bytes, LoadMode mode) => new IplImage(Cv2.ImDecode(bytes, (ImreadModes)(int)mode));
        /// <summary>Encodes as e.g. ".png" or ".bmp".</summary>
        public byte[] ToBytes(string ext) => M.ToBytes(ext);
        public void ToStream(System.IO.Stream stream, string ext) { var b = ToBytes(ext); stream.Write(b, 0, b.Length); }
        public void SaveImage(string fileName) { Cv2.ImWrite(fileName, M); }
        public static IplImage FromFile(string fileName, LoadMode mode = LoadMode.Color) => new IplImage(Cv2.ImRead(fileName, (ImreadModes)(int)mode));
    }

    public class CvMat : CvArr
    {
        internal CvMat(M4 m) : base(m) { }
        public CvMat(int rows, int cols, MatrixType type) : base(new M4(rows, cols, (MatType)(int)type)) { }
        public int Rows => M.Rows;
        public int Cols => M.Cols;
        public double this[int row, int col]
        {
            get => M.Type().Depth == MatType.CV_32F ? M.At<float>(row, col) : M.At<double>(row, col);
            set { if (M.Type().Depth == MatType.CV_32F) M.Set(row, col, (float)value); else M.Set(row, col, value); }
        }
    }

    public enum MatrixType { U8C1 = 0, F32C1 = 5, F64C1 = 6 }

    public class IplConvKernel : IDisposable
    {
        internal M4 M;
        internal CvPoint Anchor;
        internal IplConvKernel(M4 m, CvPoint anchor) { M = m; Anchor = anchor; }
        public void Dispose() { M?.Dispose(); }
    }

    public class CvMemStorage : IDisposable
    {
        public void Dispose() { }
    }

    /// <summary>A contour: its points, and the next contour on the same level (HNext) and first child (VNext).</summary>
    public class CvSeq<T> : IEnumerable<T>
    {
        internal readonly List<T> Items;
        internal CvSeq(IEnumerable<T> items) { Items = items.ToList(); }
        public int Total => Items.Count;
        public T this[int index] => Items[index];
        public CvSeq<T> HNext { get; internal set; }
        public CvSeq<T> VNext { get; internal set; }
        public T[] ToArray() => Items.ToArray();
        public IEnumerator<T> GetEnumerator() => Items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => Items.GetEnumerator();
    }

    public class CvFont : IDisposable
    {
        public FontFace FontFace { get; }
        public double HScale { get; }
        public double VScale { get; }
        public int Thickness { get; }
        public LineType LineType { get; }
        public CvFont(FontFace fontFace, double hscale, double vscale, double shear = 0, int thickness = 1, LineType lineType = LineType.Link8)
        {
            FontFace = fontFace; HScale = hscale; VScale = vscale; Thickness = thickness; LineType = lineType;
        }
        public void Dispose() { }
    }
}
