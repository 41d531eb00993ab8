using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

namespace Ralvero.Common.Data {
    public static partial class ColorMixIn {
        /// <summary>Text colour readable on color as background (black on light, white on dark).</summary>
        public static Color BackToFore(this Color color) => color.IsLight() ? Color.Black : Color.White;

        public static Color Invert(this Color color) => Color.FromArgb(color.A, 255 - color.R, 255 - color.G, 255 - color.B);

        /// <summary>Same hue and saturation with the lightness turned over (dark red to light red).</summary>
        public static Color InvertNaturally(this Color color) =>
            FromHsl(color.A, color.GetHue(), color.GetSaturation(), 1 - color.GetBrightness());

        /// <summary>HSV value (brightness) multiplied by rate.</summary>
        public static Color MulV(this Color color, double rate) {
            double max = Math.Max(color.R, Math.Max(color.G, color.B));
            if (max == 0) return color;
            double target = (max * rate).ToBetween(0, 255);
            int Scale(int c) => (int)Math.Round(c * target / max).ToBetween(0, 255);
            return Color.FromArgb(color.A, Scale(color.R), Scale(color.G), Scale(color.B));
        }

        /// <summary>CIE XYZ (D65) of the sRGB colour, scaled so white has Y = 255.</summary>
        public static (double X, double Y, double Z) ToXyz(this Color color) {
            double Lin(int c) {
                double v = c / 255.0;
                return v <= 0.04045 ? v / 12.92 : Math.Pow((v + 0.055) / 1.055, 2.4);
            }
            double r = Lin(color.R), g = Lin(color.G), b = Lin(color.B);
            return ((0.4124 * r + 0.3576 * g + 0.1805 * b) * 255, (0.2126 * r + 0.7152 * g + 0.0722 * b) * 255, (0.0193 * r + 0.1192 * g + 0.9505 * b) * 255);
        }

        private static Color FromHsl(int alpha, float hue, float saturation, float lightness) {
            double q = lightness < 0.5 ? lightness * (1 + saturation) : lightness + saturation - lightness * saturation;
            double p = 2 * lightness - q;
            double h = hue / 360.0;
            int Channel(double t) {
                if (t < 0) t += 1;
                if (t > 1) t -= 1;
                double v = t < 1 / 6.0 ? p + (q - p) * 6 * t : t < 0.5 ? q : t < 2 / 3.0 ? p + (q - p) * (2 / 3.0 - t) * 6 : p;
                return (int)Math.Round(v * 255).ToBetween(0, 255);
            }
            return Color.FromArgb(alpha, Channel(h + 1 / 3.0), Channel(h), Channel(h - 1 / 3.0));
        }
    }

    public static partial class ImageMixIn {
        /// <summary>The part of the image inside rect (clipped to the image), at its own size.</summary>
        public static Bitmap Resize(this Image image, Rectangle rect) {
            rect.Intersect(new Rectangle(Point.Empty, image.Size));
            var ret = new Bitmap(Math.Max(1, rect.Width), Math.Max(1, rect.Height));
            using (var g = Graphics.FromImage(ret)) {
                g.DrawImage(image, new Rectangle(0, 0, rect.Width, rect.Height), rect, GraphicsUnit.Pixel);
            }
            return ret;
        }

        /// <summary>A copy of the image, of its own type.</summary>
        public static T CloneAndCast<T>(this T image) where T : Image => (T)image.Clone();

        /// <summary>The centre part of the image with the aspect of size, drawn at size.</summary>
        public static Bitmap ResizeByCenter(this Image image, Size size) {
            double rate = Math.Min((double)image.Width / size.Width, (double)image.Height / size.Height);
            var src = new RectangleF((float)((image.Width - size.Width * rate) / 2), (float)((image.Height - size.Height * rate) / 2), (float)(size.Width * rate), (float)(size.Height * rate));
            var ret = new Bitmap(size.Width, size.Height);
            using (var g = Graphics.FromImage(ret)) {
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                g.DrawImage(image, new RectangleF(0, 0, size.Width, size.Height), src, GraphicsUnit.Pixel);
            }
            return ret;
        }

        public static Bitmap ToGrayscale(this Image image) => image.ToDisabledLike(1f, 1f, 0f);

        /// <summary>The image as PNG bytes.</summary>
        public static List<byte> ToByteList(this Image image) => image.ToByteArray(ImageFormat.Png).ToList();

        /// <summary>Each colour channel multiplied by its rate (clipped at 255); alpha kept.</summary>
        public static Bitmap Mul(this Image image, float rate) => image.Mul(rate, rate, rate);

        public static Bitmap Mul(this Image image, float r, float g, float b) {
            var matrix = new ColorMatrix(new[] {
                new[] { r, 0, 0, 0, 0 },
                new[] { 0, g, 0, 0, 0 },
                new[] { 0, 0, b, 0, 0f },
                new[] { 0f, 0, 0, 1, 0 },
                new[] { 0f, 0, 0, 0, 1 },
            });
            var ret = new Bitmap(image.Width, image.Height);
            using (var gfx = Graphics.FromImage(ret))
            using (var attr = new ImageAttributes()) {
                attr.SetColorMatrix(matrix);
                gfx.DrawImage(image, new Rectangle(0, 0, image.Width, image.Height), 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, attr);
            }
            return ret;
        }

        public static byte[] ToByteArray(this Image image, ImageFormat format) {
            using (var ms = new System.IO.MemoryStream()) {
                image.Save(ms, format);
                return ms.ToArray();
            }
        }

        /// <summary>A copy drawn at size.</summary>
        public static Bitmap Zoom(this Image image, Size size) {
            var ret = new Bitmap(Math.Max(size.Width, 1), Math.Max(size.Height, 1));
            using (var g = Graphics.FromImage(ret)) {
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                g.DrawImage(image, new Rectangle(Point.Empty, ret.Size));
            }
            return ret;
        }

        /// <summary>A copy shrunk (aspect kept) to fit in maxSize; a same-size copy when it already fits.</summary>
        public static Bitmap ToSmallSize(this Image image, Size maxSize) {
            double rate = Math.Min(1.0, Math.Min((double)maxSize.Width / image.Width, (double)maxSize.Height / image.Height));
            return image.Zoom(new Size((int)Math.Round(image.Width * rate), (int)Math.Round(image.Height * rate)));
        }

        /// <summary>A greyed copy for a disabled look: colours moved towards their grey by forceDisableStyle (0..1) and lightened.</summary>
        public static Bitmap ToDisabled(this Image image, float forceDisableStyle) => image.ToDisabledLike(forceDisableStyle, 0.5f, 0.2f * forceDisableStyle);

        // Colours moved towards their grey by k, alpha times alpha, lifted by lighten.
        private static Bitmap ToDisabledLike(this Image image, float k, float alpha, float lighten) {
            float g = 1 - k;
            const float r = 0.299f, gr = 0.587f, b = 0.114f;
            var matrix = new ColorMatrix(new[] {
                new[] { g + k * r, k * r, k * r, 0, 0 },
                new[] { k * gr, g + k * gr, k * gr, 0, 0 },
                new[] { k * b, k * b, g + k * b, 0, 0 },
                new[] { 0f, 0, 0, alpha, 0 },
                new[] { lighten, lighten, lighten, 0, 1 },
            });
            var ret = new Bitmap(image.Width, image.Height);
            using (var gfx = Graphics.FromImage(ret))
            using (var attr = new ImageAttributes()) {
                attr.SetColorMatrix(matrix);
                gfx.DrawImage(image, new Rectangle(0, 0, image.Width, image.Height), 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, attr);
            }
            return ret;
        }
    }

    public static partial class FontMixIn {
        /// <summary>Size text takes when drawn with font.</summary>
        public static Size PreferredSize(this Font font, string text) => System.Windows.Forms.TextRenderer.MeasureText(text, font);

        public static int PreferredWidth(this Font font, string text) => font.PreferredSize(text).Width;

        /// <summary>Width of the widest of texts drawn with font (0 when none).</summary>
        public static int MaxPreferredWidth(this Font font, IEnumerable<string> texts) => texts.Select(x => font.PreferredSize(x).Width).DefaultIfEmpty(0).Max();

        /// <summary>The same font under another family name.</summary>
        public static Font CreateNameChangedFont(this Font font, string name) => new Font(name, font.Size, font.Style, font.Unit);
    }

    public static partial class GraphicsMixIn {
        /// <summary>Draws text over a rectangle filled with backBrush.</summary>
        public static void FillString(this Graphics g, string text, Font font, Brush backBrush, Brush brush, PointF point, StringFormat format) {
            var size = g.MeasureString(text, font, point, format);
            var x = point.X;
            if (format.Alignment == StringAlignment.Center) x -= size.Width / 2;
            else if (format.Alignment == StringAlignment.Far) x -= size.Width;
            var y = point.Y;
            if (format.LineAlignment == StringAlignment.Center) y -= size.Height / 2;
            else if (format.LineAlignment == StringAlignment.Far) y -= size.Height;
            g.FillRectangle(backBrush, x, y, size.Width, size.Height);
            g.DrawString(text, font, brush, point, format);
        }
    }

    public static partial class PointMixIn {
        /// <summary>pt + other, as a Size.</summary>
        public static Size GetOffset(this Point pt, Point other) => new Size(pt.X + other.X, pt.Y + other.Y);
        public static Point GetOffset(this Point pt, Size size) => pt + size;
    }

    public static partial class SizeDrawingMixIn {
        /// <summary>size - pt</summary>
        public static Size GetDif(this Size size, Point pt) => new Size(size.Width - pt.X, size.Height - pt.Y);

        /// <summary>Angle (degrees, counter-clockwise from +X) of the line from size to other.</summary>
        public static double GetAngle(this Size size, Size other) => Math.Atan2(other.Height - size.Height, other.Width - size.Width) * 180 / Math.PI;

        public static PointF ToPointF(this Size size) => new PointF(size.Width, size.Height);
    }

    public static partial class RectangleFMixIn {
        public static double Area(this RectangleF rect) => rect.Width * rect.Height;
        public static Rectangle ToRect(this RectangleF rect) => Rectangle.Round(rect);
    }
}
