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
            var bmp = new Bitmap(image.Width, image.Height, PixelFormat.Format32bppArgb);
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
    }

    public static partial class FontMixIn
    {
        public static Font CreateSizeChangedFont(this Font font, float size) => new Font(font.FontFamily, size, font.Style, font.Unit);

        /// <summary>The line height of the font in pixels.</summary>
        public static int PreferredHeight(this Font font) => font.Height;
    }
}
