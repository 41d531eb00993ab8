using OpenCvSharp;

namespace Ralvero.Common.IA
{
    public class IAAdaptiveBinaryTask
    {
        /// <summary>
        /// Each pixel against the mean (or Gaussian mean) of its blockSize neighbourhood minus
        /// param1; colour images are made gray first.
        /// </summary>
        public static IplImage Action(IplImage srcImg, AdaptiveThresholdType adaptiveType, ThresholdType thresholdType, int blockSize, double param1)
        {
            using var gray = IAGrayTask.Action(srcImg, GrayType.Gray);
            var dstImg = Cv.CreateImage(srcImg.Size, BitDepth.U8, 1);
            Cv.AdaptiveThreshold(gray, dstImg, 255, adaptiveType, thresholdType, blockSize, param1);
            return dstImg;
        }
    }
}
