using Ralvero.Common.UI;
using Ralvero.VALVARIO.KMLib;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace Ralvero.VALVARIO.KMV.LoadResultOutputFuncs
{
    /// <summary>
    /// File output shared by the load result views.
    /// </summary>
    public static class LoadResultOutput
    {
        /// <summary>Asks for a file and saves the panel holding the graph as a PNG image.</summary>
        public static void OutputGraphImageFile(Control owner, Control graphPanel, TChartEx graph)
        {
            var path = KmSaveFileDialog.ShowAndOpen(owner, "png", Program.DocPath);
            if (string.IsNullOrWhiteSpace(path)) return;
            using (var bitmap = new Bitmap(graphPanel.Width, graphPanel.Height))
            {
                graphPanel.DrawToBitmap(bitmap, new Rectangle(Point.Empty, graphPanel.Size));
                bitmap.Save(path, ImageFormat.Png);
            }
        }
    }
}
