/*
 * Converts a GDI+ Bitmap into a frozen WPF BitmapImage by encoding it as BMP into memory and
 * decoding that. It returns null for null input or on any exception.
 */
namespace Ralvero.VALVARIO.KMLib
{
    using System.Drawing;
    using System.Windows.Media.Imaging;

    public static class BitmapImageConverter
    {
        /// <summary>
        /// System.Drawing.Bitmap を System.Windows.Media.Imaging.BitmapImage に変換します。
        /// </summary>
        /// <param name="bitmap">変換する対象</param>
        /// <returns>成功した場合は変換後の BitmapImage、失敗した場合は null</returns>
        public static BitmapImage TryConvertFrom(System.Drawing.Bitmap bitmap)
        {
            if (null == bitmap) { return null; }
            try
            {
                using (var stream = new System.IO.MemoryStream())
                {
                    bitmap.Save(stream, System.Drawing.Imaging.ImageFormat.Bmp);
                    // Rewound so the decoder starts at the first byte just written.
                    stream.Position = 0;

                    BitmapImage bitmapImage = new System.Windows.Media.Imaging.BitmapImage();
                    bitmapImage.BeginInit();
                    bitmapImage.StreamSource = stream;
                    // OnLoad makes EndInit decode the whole stream at once, which is needed
                    // because the MemoryStream is disposed when the using block ends.
                    bitmapImage.CacheOption = BitmapCacheOption.OnLoad;
                    bitmapImage.EndInit();

                    // --- スレッド間でアクセス可能な状態にするにはこの呼び出しが必要 ---
                    bitmapImage.Freeze();

                    return bitmapImage;
                }
            }
            catch
            {
                return null;
            }
        }
    }
}
