/*
 * Converts between OpenCV IplImage and .NET: GDI+ bitmaps in both directions, and a flat byte form
 * that ToByteList writes and ToIplImage(List<byte>) and LoadBinaly read. Every copy goes row by
 * row through a managed buffer, because each side pads its rows to its own stride. It also
 * provides a per-pixel parallel loop, channel variances, and small conversions and arithmetic
 * between the OpenCV and System.Drawing point, size and rectangle types.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Runtime.InteropServices;
using OpenCvSharp;

namespace Ralvero.Common.IA
{
    /// <summary>
    /// Conversions between the OpenCV images and .NET (Bitmap, bytes) and the small geometry helpers
    /// the tasks use on the OpenCV value types.
    /// </summary>
    public static class OpenCvSharpMixIn
    {
        #region Bitmap
        /// <summary>
        /// 8-bit images only: 1 channel gives an 8bpp gray palette bitmap, 3 a 24bpp and 4 a 32bpp one.
        /// </summary>
        public static Bitmap ToBitmap(this IplImage img)
        {
            // Any channel count other than 1 or 3 maps to 32bpp, not only 4.
            PixelFormat format = img.NChannels switch { 1 => PixelFormat.Format8bppIndexed, 3 => PixelFormat.Format24bppRgb, _ => PixelFormat.Format32bppArgb };
            var bmp = new Bitmap(img.Width, img.Height, format);
            // An indexed bitmap gets a palette where index i is gray i, so each pixel value is
            // shown as its own gray level.
            if (format == PixelFormat.Format8bppIndexed)
            {
                // The Palette getter returns a copy, so the edited palette has to be assigned
                // back.
                var palette = bmp.Palette;
                for (int i = 0; i < 256; i++)
                    palette.Entries[i] = Color.FromArgb(i, i, i);
                bmp.Palette = palette;
            }
            var data = bmp.LockBits(new Rectangle(0, 0, img.Width, img.Height), ImageLockMode.WriteOnly, format);
            try
            {
                // Each row copies Width × NChannels bytes and skips the padding on both sides. For
                // example, Width 10 with 3 channels gives 30 bytes, while the bitmap Stride is
                // rounded up to 32.
                int rowBytes = img.Width * img.NChannels;
                var row = new byte[rowBytes];
                for (int y = 0; y < img.Height; y++)
                {
                    Marshal.Copy(img.ImageData + y * img.WidthStep, row, 0, rowBytes);
                    Marshal.Copy(row, 0, data.Scan0 + y * data.Stride, rowBytes);
                }
            }
            finally
            {
                // Unlocks the bitmap even if a copy throws.
                bmp.UnlockBits(data);
            }
            return bmp;
        }

        /// <summary>
        /// Gray (8bpp indexed) bitmaps give 1 channel, those with alpha 4, the others 3 (BGR).
        /// </summary>
        public static IplImage ToIplImage(this Bitmap bmp)
        {
            int channels;
            PixelFormat format;
            // Any alpha format is locked as 32bppArgb and any other non-indexed format as
            // 24bppRgb, so LockBits converts the pixels to the layout the channel count expects.
            if (bmp.PixelFormat == PixelFormat.Format8bppIndexed) { channels = 1; format = PixelFormat.Format8bppIndexed; }
            else if (Image.IsAlphaPixelFormat(bmp.PixelFormat)) { channels = 4; format = PixelFormat.Format32bppArgb; }
            else { channels = 3; format = PixelFormat.Format24bppRgb; }
            var img = new IplImage(bmp.Width, bmp.Height, BitDepth.U8, channels);
            var data = bmp.LockBits(new Rectangle(0, 0, bmp.Width, bmp.Height), ImageLockMode.ReadOnly, format);
            try
            {
                // Row bytes and padding are handled as in ToBitmap.
                int rowBytes = bmp.Width * channels;
                var row = new byte[rowBytes];
                for (int y = 0; y < bmp.Height; y++)
                {
                    Marshal.Copy(data.Scan0 + y * data.Stride, row, 0, rowBytes);
                    Marshal.Copy(row, 0, img.ImageData + y * img.WidthStep, rowBytes);
                }
            }
            finally
            {
                bmp.UnlockBits(data);
            }
            return img;
        }

        public static IplImage ToIplImage(this Image image)
        {
            // Passes through a Bitmap copy so any Image can take the Bitmap path; the copy is
            // disposed once the pixels are in the new IplImage.
            using var bmp = new Bitmap(image);
            return bmp.ToIplImage();
        }
        #endregion

        #region bytes
        /// <summary>
        /// A compress flag byte, then width, height, depth and channels (4 ints) and the pixel rows without padding;
        /// compressed with GZip when compress is set.
        /// </summary>
        public static List<byte> ToByteList(this IplImage img, bool compress)
        {
            using var ms = new MemoryStream();
            // The flag byte is written before any compression, so the reader can tell whether to
            // decompress.
            ms.WriteByte(compress ? (byte)1 : (byte)0);
            // The GZip stream keeps ms open when it is disposed, which flushes the compressed
            // tail. Without compression strm is ms itself, and ToArray still works on a closed
            // MemoryStream.
            using (Stream strm = compress ? new GZipStream(ms, CompressionMode.Compress, true) : ms)
            using (var bw = new BinaryWriter(strm, System.Text.Encoding.UTF8, true))
            {
                bw.Write(img.Width);
                bw.Write(img.Height);
                bw.Write((uint)img.Depth);
                bw.Write(img.NChannels);
                // Unpadded row size. For example, 640 wide with 3 channels at U8 gives 1920 bytes.
                // An image with WidthStep 0 writes the header and empty rows.
                int rowBytes = img.WidthStep == 0 ? 0 : img.Width * img.NChannels * ElemSize(img.Depth);
                var row = new byte[rowBytes];
                for (int y = 0; y < img.Height; y++)
                {
                    Marshal.Copy(img.ImageData + y * img.WidthStep, row, 0, rowBytes);
                    bw.Write(row);
                }
            }
            return ms.ToArray().ToList();
        }

        public static IplImage ToIplImage(List<byte> bytes)
        {
            using var ms = new MemoryStream(bytes.ToArray());
            // Only a first byte of 1 means GZip; any other value is read as raw.
            bool compress = ms.ReadByte() == 1;
            using Stream strm = compress ? new GZipStream(ms, CompressionMode.Decompress) : ms;
            using var br = new BinaryReader(strm);
            int width = br.ReadInt32();
            int height = br.ReadInt32();
            // Depth is read back as the uint that ToByteList wrote.
            var depth = (BitDepth)br.ReadUInt32();
            int channels = br.ReadInt32();
            var img = new IplImage(width, height, depth, channels);
            // The same unpadded row size as when writing, copied into the new image's padded rows.
            int rowBytes = width * channels * ElemSize(depth);
            for (int y = 0; y < height; y++)
                Marshal.Copy(br.ReadBytes(rowBytes), 0, img.ImageData + y * img.WidthStep, rowBytes);
            return img;
        }

        /// <summary>
        /// Reads a file written from ToByteList.
        /// </summary>
        public static IplImage LoadBinaly(string path)
        {
            // The file holds the whole ToByteList output, flag byte included.
            return ToIplImage(File.ReadAllBytes(path).ToList());
        }

        /// <summary>
        /// Bytes per channel element; U8 and any unlisted depth count as 1.
        /// </summary>
        private static int ElemSize(BitDepth depth) => depth switch
        {
            BitDepth.U16 or BitDepth.S16 => 2,
            BitDepth.S32 or BitDepth.F32 => 4,
            BitDepth.F64 => 8,
            _ => 1,
        };
        #endregion

        /// <summary>
        /// Calls action(x, y) for every pixel; the rows run in parallel.
        /// </summary>
        public static void ParallelForEach(this IplImage img, Action<int, int> action)
        {
            // Rows run concurrently and each row's x loop runs in order, so action must tolerate
            // calls for different rows at the same time.
            Program.ParallelForEach(Enumerable.Range(0, img.Height), y =>
            {
                for (var x = 0; x < img.Width; x++)
                    action(x, y);
            });
        }

        #region values
        /// <summary>
        /// Variance of each channel.
        /// </summary>
        public static double[] Variance(this IplImage img)
        {
            // AvgSdv gives the standard deviation of each channel; squaring it gives the variance.
            Cv.AvgSdv(img, out var mean, out var sdv);
            return Enumerable.Range(0, img.NChannels).Select(i => sdv[i] * sdv[i]).ToArray();
        }

        /// <summary>
        /// Variance summed over the channels.
        /// </summary>
        public static double Variance(this CvMat mat)
        {
            // Unlike the IplImage overload, this one sums the channel variances into a single
            // value.
            Cv.AvgSdv(mat, out var mean, out var sdv);
            return Enumerable.Range(0, mat.ElemChannels).Sum(i => sdv[i] * sdv[i]);
        }

        /// <summary>
        /// The alpha of the color is dropped.
        /// </summary>
        public static CvColor ToCvColor(this Color color) => new CvColor(color.R, color.G, color.B);

        /// <summary>
        /// Outlines the polygons, or fills them when lineWidth is negative.
        /// </summary>
        public static void DrawOrFillPolyLine(this IplImage img, CvPoint[][] pts, bool isClosed, CvColor color, int lineWidth)
        {
            // With a fill, isClosed is not used.
            if (lineWidth < 0)
                img.FillPoly(pts, color);
            else
                img.DrawPolyLine(pts, isClosed, color, lineWidth);
        }
        #endregion

        #region geometry
        /// <summary>
        /// Integer division rounds down: a 5×3 size gives (2, 1), while CenterF gives (2.5, 1.5).
        /// </summary>
        public static CvPoint Center(this CvSize size) => new CvPoint(size.Width / 2, size.Height / 2);
        public static CvPoint2D32f CenterF(this CvSize size) => new CvPoint2D32f(size.Width / 2.0, size.Height / 2.0);
        /// <summary>
        /// The result is cut toward zero: 5×3 divided by 2 gives 2×1.
        /// </summary>
        public static CvSize Divide(this CvSize size, float value) => new CvSize((int)(size.Width / value), (int)(size.Height / value));
        public static CvSize Multiply(this CvSize size, float value) => new CvSize((int)(size.Width * value), (int)(size.Height * value));
        /// <summary>
        /// The difference can be negative when size2 is larger.
        /// </summary>
        public static CvSize GetDif(this CvSize size1, CvSize size2) => new CvSize(size1.Width - size2.Width, size1.Height - size2.Height);
        /// <summary>
        /// Adds the same value to both the width and the height.
        /// </summary>
        public static CvSize GetOffset(this CvSize size, int value) => new CvSize(size.Width + value, size.Height + value);
        public static Size ToSize(this CvSize size) => new Size(size.Width, size.Height);
        public static CvPoint ToCvPoint(this CvSize size) => new CvPoint(size.Width, size.Height);
        public static CvSize ToCvSize(this Size size) => new CvSize(size.Width, size.Height);
        public static CvPoint ToCvPoint(this Point pt) => new CvPoint(pt.X, pt.Y);
        public static CvRect ToCvRect(this Rectangle rect) => new CvRect(rect.X, rect.Y, rect.Width, rect.Height);
        public static CvPoint Center(this CvRect rect) => new CvPoint(rect.X + rect.Width / 2, rect.Y + rect.Height / 2);
        public static Rectangle ToRect(this CvRect rect) => new Rectangle(rect.X, rect.Y, rect.Width, rect.Height);
        public static PointF ToPointF(this CvPoint pt) => new PointF(pt.X, pt.Y);
        public static PointF ToPointF(this CvPoint2D32f pt) => new PointF(pt.X, pt.Y);
        public static CvPoint2D32f ToCvPoint2D32f(this CvPoint pt) => new CvPoint2D32f(pt.X, pt.Y);

        /// <summary>
        /// The point moved by the matrix, rounded to whole pixels.
        /// </summary>
        public static CvPoint Transform(this CvPoint pt, Matrix mat)
        {
            // TransformPoints writes into the array it is given, so the result is read back from
            // pts.
            var pts = new[] { new PointF(pt.X, pt.Y) };
            mat.TransformPoints(pts);
            // Math.Round rounds halves to even, so 2.5 gives 2 and 3.5 gives 4.
            return new CvPoint((int)Math.Round(pts[0].X), (int)Math.Round(pts[0].Y));
        }
        #endregion
    }
}
