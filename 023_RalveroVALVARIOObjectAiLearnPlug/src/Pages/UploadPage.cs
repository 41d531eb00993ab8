/*
 * Page whose UploadConfig is edited in a property grid. Its button sends the matching files
 * through Seq and reloads the image list.
 */
using System.Windows.Forms;

namespace Ralvero.VALVARIO.ObjectAiLearnPlugin.Pages
{
    /// <summary>アップロード: the folder of images or videos, sent to the project.</summary>
    internal class UploadPage : PageBase
    {
        private readonly PropertyGrid grid = new PropertyGrid { Dock = DockStyle.Fill, ToolbarVisible = false };
        private readonly Button btnUpload = new Button { Dock = DockStyle.Bottom, Height = 32 };
        /// <summary>
        /// LearningForm builds a new page on each visit, so this config is back to its defaults
        /// each time: an empty folder and a PickupNum of 10.
        /// </summary>
        private UploadConfig Config { get; } = new UploadConfig();

        public UploadPage()
        {
            Controls.Add(grid);
            Controls.Add(btnUpload);
            btnUpload.Click += (s, e) =>
            {
                Seq.UploadFiles(Config);
                Seq.RefreshImages();
            };
        }

        public override void Init(CommonSeq seq)
        {
            base.Init(seq);
            btnUpload.Text = Seq.GetPageName(typeof(UploadPage));
            grid.SelectedObject = Config;
        }
    }
}
