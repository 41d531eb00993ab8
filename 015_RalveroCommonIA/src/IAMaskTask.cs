using OpenCvSharp;

namespace Ralvero.Common.IA
{
    public enum MaskProcessingMode
    {
        /// <summary>pixels kept as they are</summary>
        Normal,
        /// <summary>pixels set to 0</summary>
        Zero,
        /// <summary>pixels set to 255</summary>
        Max,
    }

    public class IAMaskTask
    {
        /// <summary>
        /// A copy of srcImg where the pixels under nonzero mask pixels get insideMode and the
        /// others outsideMode.
        /// </summary>
        public static IplImage Action(IplImage srcImg, IplImage mask, MaskProcessingMode insideMode, MaskProcessingMode outsideMode)
        {
            var dstImg = srcImg.Clone();
            using var inverse = Cv.CreateImage(mask.Size, mask.Depth, 1);
            mask.Not(inverse);
            Apply(srcImg, dstImg, mask, insideMode);
            Apply(srcImg, dstImg, inverse, outsideMode);
            return dstImg;
        }

        private static void Apply(IplImage srcImg, IplImage dstImg, IplImage mask, MaskProcessingMode mode)
        {
            if (mode == MaskProcessingMode.Normal)
                return;
            using var value = Cv.CreateImage(srcImg.Size, srcImg.Depth, srcImg.ElemChannels);
            value.Set(CvScalar.ScalarAll(mode == MaskProcessingMode.Zero ? 0 : 255));
            value.Copy(dstImg, mask);
        }
    }
}
