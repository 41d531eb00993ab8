/*
 * Helpers for images held as byte arrays: reading a JPEG's size, making a JPEG thumbnail that fits
 * in 64x64 without changing the aspect ratio, sampling evenly spaced frames from an MP4 file as
 * JPEGs through a callback, and turning bytes into a Bitmap. Errors in opening or reading the
 * video go through Program.ThrowException with this class's resource strings.
 */
using System;
using System.Drawing;
using System.IO;
using OpenCvSharp;
using OpenCvSharp.CPlusPlus;
using Ralvero.Common.Data;
using Ralvero.Common.IA;
using Ralvero.Common.UI;
using Ralvero.VALVARIO.ViewerPluginBase;
using Size = System.Drawing.Size;
using Mat = OpenCvSharp.CPlusPlus.Mat;
using VideoCapture = OpenCvSharp.CPlusPlus.VideoCapture;

namespace Ralvero.VALVARIO.ObjectAiLearnPlugin {
    /// <summary>
    /// 画像ユーティリティ
    /// </summary>
    internal static class ImageUtils {
        /// <summary>
        /// サムネイルのサイズ
        /// </summary>
        public static int ThumbnailSize => 64;

        /// <summary>
        /// JPEGバイト配列から画像サイズを取得する
        /// </summary>
        /// <param name="jpgBytes"></param>
        /// <returns></returns>
        public static Size GetImageSizeFromJpegBytes(byte[] jpgBytes) {
            using var stream = new MemoryStream(jpgBytes);
            using var image = Image.FromStream(stream);
            return new Size(image.Width, image.Height);
        }

        /// <summary>
        /// JPEGバイト配列から、縦横比を固定の状態で、サムネイルバイト配列を取得する
        /// </summary>
        /// <param name="jpgBytes"></param>
        /// <returns></returns>
        public static byte[] GetThumbFromJpegBytesKeepAspect(byte[] jpgBytes) {
            using var stream = new MemoryStream(jpgBytes);
            using var image = Image.FromStream(stream);
            int srcWidth = image.Width, srcHeight = image.Height;
            // The smaller ratio makes the longer side 64: 200x100 gives min(0.32, 0.64) = 0.32, so
            // 64x32; sizes are truncated to whole pixels.
            var ratio = Math.Min((double)ThumbnailSize / srcWidth, (double)ThumbnailSize / srcHeight);
            var width = (int)(srcWidth * ratio);
            var height = (int)(srcHeight * ratio);
            var bitmap = new Bitmap(width, height);
            using (var graphic = Graphics.FromImage(bitmap)) {
                graphic.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                graphic.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                graphic.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;
                graphic.DrawImage(image, 0, 0, width, height);
            }

            using var st = new MemoryStream();
            // The thumbnail is encoded again as JPEG, whatever format the input was.
            bitmap.Save(st, System.Drawing.Imaging.ImageFormat.Jpeg);
            return st.ToArray();
        }

        /// <summary>
        /// mp4ファイルから、指定した数のJPEG画像を生成する。
        /// 均等間隔で抽出する
        /// </summary>
        /// <param name="mp4File"></param>
        /// <param name="getNum"></param>
        /// <param name="getFunc">
        /// 抽出画像情報
        ///  0 : 抽出番号
        ///  1 : フレーム番号(0～)
        ///  2 : 開始からの秒
        ///  3 : JPEG メモリ上のバイナリ
        ///  4 : 画像サイズ
        /// </param>
        public static void Mp4ToJpegs(FileInfo mp4File, int getNum, Func<(int idx, int frameInterNum, double pos, byte[] jpeg, Size size), bool> getFunc) {
            using VideoCapture detaVcap = new VideoCapture(mp4File.FullName);
            using Mat vframeMat = new Mat();

            if (detaVcap.IsOpened().Not()) {
                Program.ThrowException(ResStr(1));
            }

            int frameCount = detaVcap.FrameCount;
            if (frameCount <= 0) {
                Program.ThrowException(ResStr(2));
            }

            // The frame rate is taken as at least 1, so the seconds value below never divides by
            // zero.
            var fps = (detaVcap.Fps, 1d).Max();
            var interval = frameCount.ToDbl() / getNum;
            foreach (var n in getNum.Times()) {
                // 指定の間隔の整数フレームを取り出して画像化
                var frame = (n * interval).Round(0).ToInt().ToBetween(0, frameCount - 1);
                var sec = frame.ToDbl() / fps;
                detaVcap.PosFrames = frame;
                detaVcap.Read(vframeMat);
                // A frame that reads as empty is skipped without calling getFunc, so fewer than
                // getNum images may be delivered.
                if (vframeMat.Empty().Not()) {
                    using var iplImage1 = vframeMat.ToIplImage(true);
                    using var stream = new MemoryStream();
                    iplImage1.ToStream(stream, ".jpg");
                    // getFunc returning false stops extraction early.
                    if (getFunc((n, frame, sec, stream.ToArray(), iplImage1.Size.ToSize())).Not()) {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// JPEGをBitmapに変換する
        /// </summary>
        /// <param name="jpeg"></param>
        /// <returns></returns>
        public static Bitmap BytesToBitmap(byte[] jpeg) {
            using var stream = new MemoryStream(jpeg);
            using Image img = Image.FromStream(stream);
            // The image is copied into a new Bitmap so the result remains usable after the stream
            // it was decoded from is disposed.
            return new Bitmap(img);
        }

        private static string ResStr(int no) => ViewerPlugin.ResStr.Get("ImageUtils", no);
    }
}
