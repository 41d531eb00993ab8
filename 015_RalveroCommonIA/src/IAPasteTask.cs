using System.Drawing;
using OpenCvSharp;

namespace Ralvero.Common.IA
{
    public class IAPasteTask
    {
        /// <summary>
        /// A copy of baseImg with img pasted at pt (its top-left); what falls outside is cut off.
        /// </summary>
        public static IplImage Action(IplImage baseImg, IplImage img, Point pt)
        {
            var dstImg = baseImg.Clone();
            var rect = Rectangle.Intersect(new Rectangle(pt, new Size(img.Width, img.Height)), new Rectangle(0, 0, baseImg.Width, baseImg.Height));
            if (rect.Width > 0 && rect.Height > 0)
            {
                img.GetSubRect(out CvMat src, new CvRect(rect.X - pt.X, rect.Y - pt.Y, rect.Width, rect.Height));
                dstImg.GetSubRect(out CvMat dst, rect.ToCvRect());
                src.Copy(dst);
                src.Dispose();
                dst.Dispose();
            }
            return dstImg;
        }

    }
}
