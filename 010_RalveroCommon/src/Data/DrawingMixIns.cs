/*
 * Extension helpers for System.Drawing: a colour lightness test, two image recolourings that each
 * return a new bitmap, and font helpers. Invert does its work in one draw through a colour matrix.
 * RotateH walks every pixel and rebuilds each one from its hue, saturation and lightness through
 * FromHsl.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;

namespace Ralvero.Common.Data
{
    public static partial class ColorMixIn
    {
        /// <summary>True for a color of brightness 0.5 or more.</summary>
        public static bool IsLight(this Color color) => color.GetBrightness() >= 0.5f;
    }

    public static partial class ImageMixIn
    {
        /// <summary>A copy with each pixel's red, green and blue inverted; alpha is kept.</summary>
        public static Bitmap Invert(this Image image)
        {
            // The 32-bit ARGB target keeps alpha and is a non-indexed format, which
            // Graphics.FromImage needs.
            var bmp = new Bitmap(image.Width, image.Height, PixelFormat.Format32bppArgb);
            // Each of red, green and blue becomes 1 - c: the diagonal -1 negates the channel and
            // the last row adds 1, so 0.2 turns into 0.8; alpha is multiplied by 1 and kept.
            var matrix = new ColorMatrix(new[]
            {
                new float[] { -1, 0, 0, 0, 0 },
                new float[] { 0, -1, 0, 0, 0 },
                new float[] { 0, 0, -1, 0, 0 },
                new float[] { 0, 0, 0, 1, 0 },
                new float[] { 1, 1, 1, 0, 1 },
            });
            using (var g = Graphics.FromImage(bmp))
            using (var attributes = new ImageAttributes())
            {
                attributes.SetColorMatrix(matrix);
                g.DrawImage(image, new Rectangle(0, 0, image.Width, image.Height), 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, attributes);
            }
            return bmp;
        }

        /// <summary>
        /// A copy with each pixel's hue turned by rate of a full turn (0.5: to the opposite
        /// colour); saturation, lightness and alpha are kept.
        /// </summary>
        public static Bitmap RotateH(this Image image, float rate)
        {
            var bmp = new Bitmap(image);
            for (var y = 0; y < bmp.Height; y++)
            {
                for (var x = 0; x < bmp.Width; x++)
                {
                    var c = bmp.GetPixel(x, y);
                    // Hue is scaled to 0..1 and shifted. C# % keeps the sign, so hue 90 with rate
                    // -0.5 gives -0.25, which the next line moves to 0.75 (270 degrees).
                    var h = (c.GetHue() / 360f + rate) % 1f;
                    if (h < 0) h += 1f;
                    bmp.SetPixel(x, y, FromHsl(c.A, h, c.GetSaturation(), c.GetBrightness()));
                }
            }
            return bmp;
        }

        private static Color FromHsl(int alpha, float h, float s, float l)
        {
            // Standard HSL to RGB: for l 0.5 and s 1, q is 1 and p is 0, so hue 0 gives red 255 (t
            // 1/3 returns q), green 0 and blue 0 (t 2/3 returns p); s 0 makes p and q both equal
            // l, a grey.
            var q = l < 0.5f ? l * (1 + s) : l + s - l * s;
            var p = 2 * l - q;
            float Channel(float t)
            {
                if (t < 0) t += 1;
                if (t > 1) t -= 1;
                if (t < 1f / 6) return p + (q - p) * 6 * t;
                if (t < 0.5f) return q;
                if (t < 2f / 3) return p + (q - p) * (2f / 3 - t) * 6;
                return p;
            }
            int ToByte(float v) => (int)Math.Round(Math.Max(0, Math.Min(1, v)) * 255);
            return Color.FromArgb(alpha, ToByte(Channel(h + 1f / 3)), ToByte(Channel(h)), ToByte(Channel(h - 1f / 3)));
        }
    }

    public static partial class FontMixIn
    {
        public static Font CreateSizeChangedFont(this Font font, float size) => new Font(font.FontFamily, size, font.Style, font.Unit);

        /// <summary>The line height of the font in pixels.</summary>
        public static int PreferredHeight(this Font font) => font.Height;
    }
}
