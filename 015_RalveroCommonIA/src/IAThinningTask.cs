/*
 * Turns a binary image into a skeleton. Action copies the pixels into a 0/1 array and removes
 * border pixels in two alternating sub-steps until a whole pass removes nothing. It then writes
 * the result out as 0/255. ActionInner takes the source image named in the config and stores the
 * result under the main key "".
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using OpenCvSharp;

namespace Ralvero.Common.IA
{
    /// <summary>
    /// Thins the white (nonzero) regions of a binary image to lines one pixel wide (Zhang-Suen).
    /// </summary>
    public class IAThinningTask : IATaskBase
    {
        protected override void ActionInner(IATaskConfigBase configBase, IATaskResult taskResult)
        {
            var config = configBase as IAThinningTaskConfig;
            taskResult.Images.Add("", Action(GetImage(config.SrcImgKey)));
        }

        /// <summary>
        /// A 1-channel 8-bit image of 0 and 255.
        /// </summary>
        public static IplImage Action(IplImage srcImg)
        {
            // Copies w bytes from each row, starting at WidthStep, so any row padding is skipped
            // and each pixel is read as one byte.
            int w = srcImg.Width, h = srcImg.Height;
            var px = new byte[w * h];
            for (int y = 0; y < h; y++)
                Marshal.Copy(srcImg.ImageData + y * srcImg.WidthStep, px, y * w, w);
            // Turns the pixels into 0 and 1, so that sums count neighbours and products test them.
            for (int i = 0; i < px.Length; i++)
                px[i] = (byte)(px[i] > 0 ? 1 : 0);

            // Pixels outside the image count as background, so pixels on the image edge can still
            // be removed.
            byte P(int x, int y) => x < 0 || y < 0 || x >= w || y >= h ? (byte)0 : px[y * w + x];
            var remove = new List<int>();
            bool changed = true;
            while (changed)
            {
                changed = false;
                for (int step = 0; step < 2; step++)
                {
                    // Removals are only collected during the scan and applied after it, so each
                    // sub-step judges every pixel on the same image.
                    remove.Clear();
                    for (int y = 0; y < h; y++)
                    {
                        for (int x = 0; x < w; x++)
                        {
                            if (px[y * w + x] == 0) continue;
                            // neighbours clockwise from north: p2..p9
                            var n = new[] { P(x, y - 1), P(x + 1, y - 1), P(x + 1, y), P(x + 1, y + 1), P(x, y + 1), P(x - 1, y + 1), P(x - 1, y), P(x - 1, y - 1) };
                            // b is the number of set neighbours. a is the number of 0-to-1 steps
                            // around the ring, and the modulo closes the ring from n[7] back to
                            // n[0].
                            int b = 0, a = 0;
                            for (int k = 0; k < 8; k++)
                            {
                                b += n[k];
                                if (n[k] == 0 && n[(k + 1) % 8] == 1) a++;
                            }
                            // b = 1 keeps line ends, and b of 7 or 8 keeps inner pixels. a = 1
                            // makes sure the neighbours form one run, so removing the pixel cannot
                            // split a region.
                            if (b < 2 || b > 6 || a != 1) continue;
                            // n[0], n[2], n[4] and n[6] are north, east, south and west. Step 0
                            // skips the pixel when N·E·S or E·S·W is set; step 1 uses N·E·W and
                            // N·S·W, so the two steps wear down opposite sides.
                            if (step == 0 ? (n[0] * n[2] * n[4] != 0 || n[2] * n[4] * n[6] != 0) : (n[0] * n[2] * n[6] != 0 || n[0] * n[4] * n[6] != 0)) continue;
                            remove.Add(y * w + x);
                        }
                    }
                    foreach (var i in remove)
                        px[i] = 0;
                    // The loop ends only after a pass in which both sub-steps removed nothing.
                    changed |= remove.Count > 0;
                }
            }

            var dstImg = Cv.CreateImage(srcImg.Size, BitDepth.U8, 1);
            // Scales 1 to 255 for the output.
            for (int i = 0; i < px.Length; i++)
                px[i] = (byte)(px[i] * 255);
            for (int y = 0; y < h; y++)
                Marshal.Copy(px, y * w, dstImg.ImageData + y * dstImg.WidthStep, w);
            return dstImg;
        }
    }
}
