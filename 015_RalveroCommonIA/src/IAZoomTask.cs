using OpenCvSharp;

namespace Ralvero.Common.IA
{
    public class IAZoomTask
    {
        /// <summary>
        /// A new image scaled to width x height.
        /// </summary>
        public static IplImage Action(IplImage srcImg, int width, int height, Interpolation interpolation)
        {
            var dstImg = Cv.CreateImage(new CvSize(width, height), srcImg.Depth, srcImg.ElemChannels);
            Cv.Resize(srcImg, dstImg, interpolation);
            return dstImg;
        }
    }
}
