using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Ralvero.Common.UI;

namespace Ralvero.VALVARIO.KMLib.Forms
{
    /// <summary>Shows images one under another with a message above them.</summary>
    public class ImageViewSeq
    {
        public List<Bitmap> Images { get; set; } = new List<Bitmap>();
        public string Message { get; set; } = "";

        public ImageViewSeq() { }

        public ImageViewSeq(List<Bitmap> images) => Images = images;

        public void Show(IWin32Window owner)
        {
            using var form = new Form { Text = Message, Size = new Size(800, 600), StartPosition = FormStartPosition.CenterParent };
            var panel = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true, FlowDirection = FlowDirection.TopDown, WrapContents = false };
            panel.Controls.Add(new Label { Text = Message, AutoSize = true });
            foreach (var image in Images)
                panel.Controls.Add(new PictureBox { Image = image, SizeMode = PictureBoxSizeMode.AutoSize });
            form.Controls.Add(panel);
            form.ShowDialog(owner);
        }
    }
}
