/*
 * A wizard page that on load runs the chip detection of the edit sequence, then draws the NG rate
 * into a resource text and each named analysis image with its caption. Next moves straight to the
 * sequence's next page.
 */
using System.Windows.Forms;
using Ralvero.Common.Data;
using Ralvero.VALVARIO.KMLib.Controls;
using Ralvero.VALVARIO.ViewerPluginBase;

namespace Ralvero.VALVARIO.RemoteCameraPlugin.ChipDetections
{
    /// <summary>Page running the chip detection on the base and test photos and showing its images and NG rate.</summary>
    internal class ChipDetectionPage : KmNavigationPage
    {
        readonly Label lblResult = new Label { Dock = DockStyle.Top, Height = 40 };
        readonly FlowLayoutPanel pnlImages = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true };

        ChipDetectionEditSeq Seq => Tag as ChipDetectionEditSeq;

        public ChipDetectionPage()
        {
            pnlMain.Controls.Add(pnlImages);
            pnlMain.Controls.Add(lblResult);
            Load += (_, _) =>
            {
                if (Program.IsDesignMode) return;
                Skin.ExceptionMsg(() =>
                {
                    // Analyze has to finish first, since DrawInner reads NgCountPer and
                    // AnalyzeImages; both run in one Skin.ExceptionMsg call, so a failed analysis
                    // skips the drawing.
                    Seq.Analyze();
                    DrawInner();
                });
            };
        }

        protected override void DrawInner()
        {
            lblResult.Text = ResStr(1).FormatStr(Seq.NgCountPer);
            // Cleared first so a redraw replaces the images instead of adding to them.
            pnlImages.Controls.Clear();
            // AnalyzeImages gives name and image pairs, one caption and picture each.
            foreach (var (name, image) in Seq.AnalyzeImages)
            {
                var item = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, AutoSize = true };
                item.Controls.Add(new Label { Text = name, AutoSize = true });
                item.Controls.Add(new PictureBox { Image = image, SizeMode = PictureBoxSizeMode.AutoSize });
                pnlImages.Controls.Add(item);
            }
        }

        public override bool CanUsePrevButton => true;
        public override bool CanUseNextButton => true;

        public override void GoForward() => NavigationFrame.Navigate(Seq.CreateNextPage(this));

        static string ResStr(int no) => ViewerPlugin.ResStr.Get(nameof(ChipDetectionPage), no);
    }
}
