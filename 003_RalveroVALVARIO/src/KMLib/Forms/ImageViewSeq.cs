/*
 * Each Show call builds a new modal window holding a top-down scrolling panel that a local Draw
 * routine fills. Draw reloads Images from RefreshAct when one is set. It then adds the message, an
 * add button when CanEdit is set, and each non-null image, with a delete button when CanEdit is
 * set. Adding or deleting calls the caller's RegistAct or DeleteAct and then Draw again.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Ralvero.Common.UI;

namespace Ralvero.VALVARIO.KMLib.Forms
{
    /// <summary>
    /// Shows images one under another with a message above them. With CanEdit, an image file can
    /// be added (RegistAct, shrunk by the caller to EditImageSize) and each image deleted
    /// (DeleteAct with its slot index); RefreshAct reloads the slots (empty slots are null).
    /// </summary>
    public class ImageViewSeq
    {
        public List<Bitmap> Images { get; set; } = new List<Bitmap>();
        public string Message { get; set; } = "";

        public bool CanEdit { get; set; }
        public Size EditImageSize { get; set; }
        public Func<List<Bitmap>> RefreshAct { get; set; }
        public Action<Bitmap> RegistAct { get; set; }
        public Action<int> DeleteAct { get; set; }

        public ImageViewSeq() { }

        public ImageViewSeq(List<Bitmap> images) => Images = images;

        public void Show(IWin32Window owner)
        {
            using var form = new Form { Text = Message, Size = new Size(800, 600), StartPosition = FormStartPosition.CenterParent };
            var panel = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true, FlowDirection = FlowDirection.TopDown, WrapContents = false };
            form.Controls.Add(panel);
            void Draw()
            {
                // Without RefreshAct, Images never changes after an add or a delete, so the redraw
                // shows the same list.
                if (RefreshAct != null) Images = RefreshAct();
                panel.Controls.Clear();
                panel.Controls.Add(new Label { Text = Message, AutoSize = true });
                if (CanEdit)
                {
                    var btnAdd = new Button { Text = ResStr(1), AutoSize = true };
                    btnAdd.Click += (_, _) =>
                    {
                        using var dialog = new OpenFileDialog { Filter = "Image|*.png;*.jpg;*.jpeg;*.bmp;*.gif" };
                        if (dialog.ShowDialog(form) != DialogResult.OK) return;
                        // The bitmap read from the file is disposed as soon as RegistAct returns,
                        // so RegistAct must copy or store what it needs rather than keep this
                        // object.
                        using (var bmp = new Bitmap(dialog.FileName)) RegistAct?.Invoke(bmp);
                        Draw();
                    };
                    panel.Controls.Add(btnAdd);
                }
                // Indexes are paired before nulls are dropped, so DeleteAct gets the position in
                // Images, e.g. with slots [a, null, c] deleting c passes 2.
                foreach (var (image, index) in Images.Select((x, i) => (x, i)).Where(x => x.x != null))
                {
                    panel.Controls.Add(new PictureBox { Image = image, SizeMode = PictureBoxSizeMode.AutoSize });
                    if (!CanEdit) continue;
                    var btnDelete = new Button { Text = ResStr(2), AutoSize = true };
                    // index is a new variable on each pass, so each button keeps its own slot
                    // number.
                    btnDelete.Click += (_, _) => { DeleteAct?.Invoke(index); Draw(); };
                    panel.Controls.Add(btnDelete);
                }
            }
            Draw();
            form.ShowDialog(owner);
        }

        private static string ResStr(int no)
        {
            // Fetches caption number no, filed under this class's name, from the common resource
            // strings.
            return new Ralvero.Common.ResString(Resources.CommonResString.ResourceManager).Get(nameof(ImageViewSeq), no);
        }
    }
}
