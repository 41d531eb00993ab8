/*
 * Extension methods that load a floor-plan image picked by the user, scaled down to fit within 800
 * pixels. They cache it as a PNG in a FloorPlanInfo temp folder, named by plan Id and content
 * hash. ClearTempFiles empties that folder.
 */
using Ralvero.Common;
using Ralvero.Common.Data;
using Ralvero.Common.UI;
using GalleVio.SqlServerModel;
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Ralvero.VALVARIO.KMLib
{
    public static class FloorPlanInfoMixIn
    {
        /// <summary>
        /// ビットマップで画像ファイルを取得する
        /// </summary>
        public static bool SelectImageFile(this FloorPlanInfo info, IWin32Window owner)
        {
            var ext = new[] { "png", "jpeg", "jpg", "bmp", "gif" };

            // The dialog opens on the desktop; an empty or whitespace path means nothing was
            // chosen, and the image stays unchanged.
            var path = Utils.SelectReadFile(owner, ext.ToList(), Environment.SpecialFolder.DesktopDirectory.Path() + @"\", true);
            if (path.IsNullOrWhiteSpace()) return false;

            using (var src = new Bitmap(path))
            {
                var size = src.Size;
                // Fits the image within 800 by 800 and keeps the aspect ratio, using integer
                // division. 1600x1200 becomes 800x600 and the second check is skipped; 1000x2000
                // becomes 800x1600 and then 400x800.
                if (size.Width > 800) size = new Size(800, 800 * size.Height / size.Width);
                if (size.Height > 800) size = new Size(800 * size.Width / size.Height, 800);
                // The scaled copy is kept and the source bitmap is disposed, which releases the
                // file.
                info.Image = src.Zoom(size);
            }

            return true;
        }

        public static string WriteTempFile(this FloorPlanInfo info)
        {
            // The MD5 of the image bytes changes whenever the image does, so a file with the same
            // name can be reused without writing it again.
            var id = info.Image.ToByteList().ToMd5Str();
            var fileInfo = TempDir.GetFile(info.Id + $"_{id}.png");

            if (!fileInfo.Exists)
            {
                info.Image.Save(fileInfo.FullName);
            }

            return fileInfo.FullName;
        }

        public static void ClearTempFiles()
        {
            if (!TempDir.Exists) return;
            // Deletes files only; subfolders are left in place.
            foreach (var file in TempDir.GetFiles()) file.Delete();
        }

        private static DirectoryInfo TempDir =>
            App.TempDir.ToDir().GetDirectory("FloorPlanInfo");
    }
}
