/*
 * Maps a file path's extension to a System.Drawing image format. IAFileWriteTask uses it to pick a
 * bitmap format, or raw bytes when it returns null.
 */
using System.Drawing.Imaging;
using System.IO;

namespace Ralvero.Common.IA
{
    public static class ImageFormatMixIn
    {
        /// <summary>
        /// The image format of the file's extension, or null for other files.
        /// </summary>
        public static ImageFormat FromPath(string path)
        {
            // Lowercasing with the invariant culture lets ".PNG" match ".png". A path with no
            // extension gives "", which falls to the default.
            switch (Path.GetExtension(path).ToLowerInvariant())
            {
                case ".bmp": return ImageFormat.Bmp;
                case ".png": return ImageFormat.Png;
                case ".jpg":
                case ".jpeg": return ImageFormat.Jpeg;
                case ".gif": return ImageFormat.Gif;
                case ".tif":
                case ".tiff": return ImageFormat.Tiff;
                default: return null;
            }
        }
    }
}
