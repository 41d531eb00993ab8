using OpenCvSharp;

namespace Ralvero.Common.IA
{
    public class IAConvertColorTask
    {
        /// <summary>
        /// A new image with channels channels, converted by code (e.g. GrayToBgr with 3).
        /// </summary>
        public static IplImage Action(IplImage srcImg, int channels, ColorConversion code)
        {
            var dstImg = Cv.CreateImage(srcImg.Size, srcImg.Depth, channels);
            Cv.CvtColor(srcImg, dstImg, code);
            return dstImg;
        }
    }
}
