using OpenCvSharp;

namespace Ralvero.Common.IA
{
    public class IAUnsharpTask
    {
        /// <summary>
        /// Sharpens: src + k * (src - blur), the blur a xCount x yCount mean.
        /// </summary>
        public static IplImage Action(IplImage srcImg, int xCount, int yCount, double k)
        {
            using var blur = Cv.CreateImage(srcImg.Size, srcImg.Depth, srcImg.ElemChannels);
            Cv.Smooth(srcImg, blur, SmoothType.Blur, xCount, yCount);
            var dstImg = Cv.CreateImage(srcImg.Size, srcImg.Depth, srcImg.ElemChannels);
            Cv.AddWeighted(srcImg, 1 + k, blur, -k, 0, dstImg);
            return dstImg;
        }
    }
}
