using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using OpenCvSharp;

namespace Ralvero.Common.IA
{
    public class IAParallelTask
    {
        /// <summary>
        /// Runs func on parallelCount horizontal bands of the images at once and puts the bands
        /// of the results together; with 1 (or images of one row) func gets the whole images.
        /// The images must be of one size.
        /// </summary>
        public static IplImage Action(List<IplImage> srcImgs, int parallelCount, Func<List<IplImage>, IplImage> func)
        {
            var first = srcImgs.First();
            int count = Math.Min(parallelCount, first.Height);
            if (count <= 1)
                return func(srcImgs);

            var bands = new IplImage[count];
            Parallel.For(0, count, i =>
            {
                var rect = BandRect(first.Size, count, i);
                var subImgs = srcImgs.Select(x => IAResizeTask.Action(x, rect.ToRect())).ToList();
                try
                {
                    bands[i] = func(subImgs);
                }
                finally
                {
                    subImgs.ForEach(x => x.Dispose());
                }
            });
            var dstImg = Cv.CreateImage(first.Size, bands[0].Depth, bands[0].ElemChannels);
            for (int i = 0; i < count; i++)
            {
                dstImg.GetSubRect(out CvMat dst, BandRect(first.Size, count, i));
                bands[i].Copy(dst);
                dst.Dispose();
                bands[i].Dispose();
            }
            return dstImg;
        }

        private static CvRect BandRect(CvSize size, int count, int i)
        {
            int top = size.Height * i / count;
            int bottom = size.Height * (i + 1) / count;
            return new CvRect(0, top, size.Width, bottom - top);
        }
    }
}
