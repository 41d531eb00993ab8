// Replacement for OpenCvSharp 2.x (no registry serves it): the value types and enums the tree calls,
// with the 2.x names; the pixel work is handed on to OpenCvSharp4 (see Cv.cs, IplImage.cs).
using System;

namespace OpenCvSharp
{
    public enum BitDepth : uint { U1 = 1, U8 = 8, U16 = 16, F32 = 32, F64 = 64, S8 = 0x80000008, S16 = 0x80000010, S32 = 0x80000020 }
    public enum ElementShape { Rect = 0, Cross = 1, Ellipse = 2, Custom = 100 }
    public enum SmoothType { BlurNoScale = 0, Blur = 1, Gaussian = 2, Median = 3, Bilateral = 4 }
    public enum Interpolation { NearestNeighbor = 0, Linear = 1, Cubic = 2, Area = 3, Lanczos4 = 4 }
    public enum MatchTemplateMethod { SqDiff = 0, SqDiffNormed = 1, CCorr = 2, CCorrNormed = 3, CCoeff = 4, CCoeffNormed = 5 }
    public enum LineType { Link8 = 8, Link4 = 4, AntiAlias = 16 }
    public enum ThresholdType { Binary = 0, BinaryInv = 1, Truncate = 2, ToZero = 3, ToZeroInv = 4, Otsu = 8 }
    public enum AdaptiveThresholdType { MeanC = 0, GaussianC = 1 }
    public enum MorphologyOperation { Open = 2, Close = 3, Gradient = 4, TopHat = 5, BlackHat = 6 }
    public enum ContourRetrieval { External = 0, List = 1, CComp = 2, Tree = 3 }
    public enum ContourChain { ApproxNone = 1, ApproxSimple = 2, ApproxTC89L1 = 3, ApproxTC89KCOS = 4 }
    public enum LoadMode { Unchanged = -1, GrayScale = 0, Color = 1 }
    public enum FontFace { HersheySimplex = 0, HersheyPlain = 1, HersheyDuplex = 2, HersheyComplex = 3 }
    /// <summary>
    /// Only these twelve of the library's conversion codes exist in this stub.
    /// </summary>
    public enum ColorConversion
    {
        BgrToBgra = 0, BgraToBgr = 1, BgrToGray = 6, GrayToBgr = 8, BgraToGray = 10, GrayToBgra = 9,
        BgrToCrCb = 36, CrCbToBgr = 38, BgrToHsv = 40, HsvToBgr = 54, RgbToGray = 7, BgrToRgb = 4,
    }

    [Serializable]
    public struct CvPoint : IEquatable<CvPoint>
    {
        public int X, Y;
        public CvPoint(int x, int y) { X = x; Y = y; }
        public static CvPoint operator +(CvPoint a, CvPoint b) => new CvPoint(a.X + b.X, a.Y + b.Y);
        public static CvPoint operator -(CvPoint a, CvPoint b) => new CvPoint(a.X - b.X, a.Y - b.Y);
        public static CvPoint operator *(CvPoint a, double s) => new CvPoint((int)(a.X * s), (int)(a.Y * s));
        public static bool operator ==(CvPoint a, CvPoint b) => a.Equals(b);
        public static bool operator !=(CvPoint a, CvPoint b) => !a.Equals(b);
        public static implicit operator CvPoint2D32f(CvPoint p) => new CvPoint2D32f(p.X, p.Y);
        public static implicit operator System.Drawing.Point(CvPoint p) => new System.Drawing.Point(p.X, p.Y);
        public static implicit operator CvPoint(System.Drawing.Point p) => new CvPoint(p.X, p.Y);
        public bool Equals(CvPoint o) => X == o.X && Y == o.Y;
        public override bool Equals(object obj) => obj is CvPoint p && Equals(p);
        public override int GetHashCode() => X ^ (Y << 16);
        public override string ToString() => $"CvPoint (x:{X} y:{Y})";
    }

    [Serializable]
    public struct CvPoint2D32f
    {
        public float X, Y;
        public CvPoint2D32f(double x, double y) { X = (float)x; Y = (float)y; }
        public static explicit operator CvPoint(CvPoint2D32f p) => new CvPoint((int)p.X, (int)p.Y);
        public static implicit operator System.Drawing.PointF(CvPoint2D32f p) => new System.Drawing.PointF(p.X, p.Y);
        public override string ToString() => $"CvPoint2D32f (x:{X} y:{Y})";
    }

    [Serializable]
    public struct CvSize : IEquatable<CvSize>
    {
        public int Width, Height;
        public CvSize(int width, int height) { Width = width; Height = height; }
        public static bool operator ==(CvSize a, CvSize b) => a.Equals(b);
        public static bool operator !=(CvSize a, CvSize b) => !a.Equals(b);
        public static implicit operator System.Drawing.Size(CvSize s) => new System.Drawing.Size(s.Width, s.Height);
        public static implicit operator CvSize(System.Drawing.Size s) => new CvSize(s.Width, s.Height);
        public bool Equals(CvSize o) => Width == o.Width && Height == o.Height;
        public override bool Equals(object obj) => obj is CvSize s && Equals(s);
        public override int GetHashCode() => Width ^ (Height << 16);
        public override string ToString() => $"CvSize (width:{Width} height:{Height})";
    }

    [Serializable]
    public struct CvSize2D32f
    {
        public float Width, Height;
        public CvSize2D32f(double width, double height) { Width = (float)width; Height = (float)height; }
        public override string ToString() => $"CvSize2D32f (width:{Width} height:{Height})";
    }

    [Serializable]
    public struct CvRect
    {
        public int X, Y, Width, Height;
        public CvRect(int x, int y, int width, int height) { X = x; Y = y; Width = width; Height = height; }
        public CvRect(CvPoint location, CvSize size) : this(location.X, location.Y, size.Width, size.Height) { }
        public CvPoint Location { get => new CvPoint(X, Y); set { X = value.X; Y = value.Y; } }
        public CvSize Size { get => new CvSize(Width, Height); set { Width = value.Width; Height = value.Height; } }
        public int Left => X;
        public int Top => Y;
        public int Right => X + Width;
        public int Bottom => Y + Height;
        public void Inflate(int width, int height) { X -= width; Y -= height; Width += 2 * width; Height += 2 * height; }
        public static implicit operator System.Drawing.Rectangle(CvRect r) => new System.Drawing.Rectangle(r.X, r.Y, r.Width, r.Height);
        public static implicit operator CvRect(System.Drawing.Rectangle r) => new CvRect(r.X, r.Y, r.Width, r.Height);
        public override string ToString() => $"CvRect (x:{X} y:{Y} width:{Width} height:{Height})";
    }

    [Serializable]
    public struct CvScalar
    {
        public double Val0, Val1, Val2, Val3;
        public CvScalar(double v0, double v1 = 0, double v2 = 0, double v3 = 0) { Val0 = v0; Val1 = v1; Val2 = v2; Val3 = v3; }
        public static CvScalar ScalarAll(double v) => new CvScalar(v, v, v, v);
        /// <summary>
        /// Any index other than 0, 1 or 2 (such as -1 or 7) gives Val3 here, whereas OpenCvSharp
        /// 2.x throws ArgumentOutOfRangeException for an index outside 0 to 3.
        /// </summary>
        public double this[int i] => i switch { 0 => Val0, 1 => Val1, 2 => Val2, _ => Val3 };
        public static implicit operator CvScalar(double v) => new CvScalar(v);
        public static implicit operator CvScalar(CvColor c) => new CvScalar(c.B, c.G, c.R);
        public override string ToString() => $"CvScalar ({Val0} {Val1} {Val2} {Val3})";
    }

    /// <summary>BGR colour; as a CvScalar it gives (B, G, R), so a gray image takes B.</summary>
    [Serializable]
    public struct CvColor
    {
        public byte R, G, B;
        public CvColor(byte r, byte g, byte b) { R = r; G = g; B = b; }
        public CvColor(int r, int g, int b) : this((byte)r, (byte)g, (byte)b) { }
        public static CvColor White => new CvColor(255, 255, 255);
        public static CvColor Black => new CvColor(0, 0, 0);
        public static implicit operator CvColor(System.Drawing.Color c) => new CvColor(c.R, c.G, c.B);
    }

    [Serializable]
    public struct CvBox2D
    {
        public CvPoint2D32f Center;
        public CvSize2D32f Size;
        public float Angle;
        public CvBox2D(CvPoint2D32f center, CvSize2D32f size, float angle) { Center = center; Size = size; Angle = angle; }
    }

    public struct CvMoments
    {
        public double M00, M10, M01, M20, M11, M02, M30, M21, M12, M03;
        public double Mu20, Mu11, Mu02, Mu30, Mu21, Mu12, Mu03;
    }
}
