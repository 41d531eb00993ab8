/*
 * Turns a bitmap into a form icon: it zooms the bitmap to 16×16, makes it grayscale, applies
 * Mul(5, 5, 5), then wraps the result's HICON in an Icon.
 */
using Ralvero.Common.Data;
using GalleVio;
using Ralvero.VALVARIO.KMLib;

namespace Ralvero.VALVARIO.KMLib
{
    public static class KmFomIconCreator
    {
        public static System.Drawing.Icon ToFormIcon(this System.Drawing.Bitmap bmp)
        {
            var c = bmp
                .Zoom(new System.Drawing.Size(16, 16))
                .ToGrayscale()
                .Mul(5, 5, 5);
            

            return System.Drawing.Icon.FromHandle(c.GetHicon());
        }
    }
}
