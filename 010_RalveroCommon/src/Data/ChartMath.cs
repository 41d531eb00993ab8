using System;
using System.Drawing;
using System.Reflection;

namespace Ralvero.Common.Data
{
    /// <summary>Maps a value of one range linearly onto another, for example 0..100 onto 0..10.</summary>
    public class Scaling
    {
        public Scaling(double srcMin, double srcMax, double dstMin, double dstMax)
        {
            this.SrcMin = srcMin; this.SrcMax = srcMax; this.DstMin = dstMin; this.DstMax = dstMax;
        }

        public double SrcMin { get; }
        public double SrcMax { get; }
        public double DstMin { get; }
        public double DstMax { get; }

        public double Convert(double value) => this.DstMin + (value - this.SrcMin) * (this.DstMax - this.DstMin) / (this.SrcMax - this.SrcMin);
    }

    /// <summary>The line y = A x + B through two points.</summary>
    public class FirstOrderCoe
    {
        public FirstOrderCoe(double x1, double y1, double x2, double y2)
        {
            this.A = (y2 - y1) / (x2 - x1);
            this.B = y1 - this.A * x1;
        }

        public double A { get; }
        public double B { get; }

        public double Calc(double x) => this.A * x + this.B;

        public double CalcInverse(double y) => (y - this.B) / this.A;
    }

    public static partial class PointMixIn
    {
        public static double GetDistance(this Point pt, Point other) => Math.Sqrt(Math.Pow(pt.X - other.X, 2) + Math.Pow(pt.Y - other.Y, 2));
    }

    public static partial class ColorMixIn
    {
        /// <summary>The color moved rate (0 to 1) of the way toward other.</summary>
        public static Color Blend(this Color color, Color other, double rate)
        {
            int mix(int a, int b) => (int)Math.Round(a + (b - a) * rate);
            return Color.FromArgb(mix(color.A, other.A), mix(color.R, other.R), mix(color.G, other.G), mix(color.B, other.B));
        }
    }

    public static partial class ImageMixIn
    {
        public static Rectangle GetRect(this Image image) => new Rectangle(0, 0, image.Width, image.Height);
    }

    public static partial class TypeMixIn
    {
        /// <summary>
        /// A delegate of TDelegate over the named method; for an instance method the first
        /// parameter of TDelegate is the instance.
        /// </summary>
        public static TDelegate CreateMethodDelegate<TDelegate>(Type type, string name, BindingFlags flags) where TDelegate : class
        {
            var method = type.GetMethod(name, flags);
            return (TDelegate)(object)Delegate.CreateDelegate(typeof(TDelegate), method);
        }
    }
}
