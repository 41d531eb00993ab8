using System.Drawing.Imaging;
using System.IO;
using OpenCvSharp;

namespace Ralvero.Common.IA
{
    public class IAFileWriteTask
    {
        /// <summary>
        /// Writes the image in the format of the file's extension; any other extension gets the
        /// byte form LoadBinaly reads.
        /// </summary>
        public static void Action(IplImage img, string filePath)
        {
            filePath = filePath.Replace('\\', Path.DirectorySeparatorChar);
            ImageFormat format = ImageFormatMixIn.FromPath(filePath);
            if (format == null || img.Depth != BitDepth.U8)
            {
                File.WriteAllBytes(filePath, img.ToByteList(true).ToArray());
                return;
            }
            using (var bmp = img.ToBitmap())
                bmp.Save(filePath, format);
        }
    }
}
