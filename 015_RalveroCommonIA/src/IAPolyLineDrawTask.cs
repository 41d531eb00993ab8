using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using OpenCvSharp;

namespace Ralvero.Common.IA
{
    public class IAPolyLineDrawTask
    {
        /// <summary>
        /// A copy of srcImg with the polyline drawn; a negative lineWidth fills the polygon.
        /// </summary>
        public static IplImage Action(IplImage srcImg, IEnumerable<Point> points, bool isClosed, Color color, int lineWidth)
        {
            var dstImg = srcImg.Clone();
            dstImg.DrawOrFillPolyLine(new[] { points.Select(x => x.ToCvPoint()).ToArray() }, isClosed, color.ToCvColor(), lineWidth);
            return dstImg;
        }
    }
}
