/*
 * A wizard page where each chosen photo shows as a small image with a check box, ticked when its
 * ID is already an OK photo. GoForward rebuilds OkPhotoIds from the ticked boxes, lets the
 * sequence confirm the count and moves to its next page.
 */
using System.Linq;
using System.Windows.Forms;
using Ralvero.VALVARIO.KMLib.Controls;
using Ralvero.VALVARIO.ViewerPluginBase;

namespace Ralvero.VALVARIO.RemoteCameraPlugin.AiAlarms
{
    /// <summary>Page marking which of the chosen photos (cut to the area) show the normal state (OK photos).</summary>
    internal class GroupingPage : KmNavigationPage
    {
        readonly Label lblDetail = new Label { Dock = DockStyle.Top, Height = 40 };
        readonly FlowLayoutPanel pnlImages = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true };

        /// <summary>
        /// The edit sequence comes through the page's Tag, so it must be set before Load and
        /// GoForward.
        /// </summary>
        AiAlarmEditSeq Seq => Tag as AiAlarmEditSeq;

        public GroupingPage()
        {
            pnlMain.Controls.Add(pnlImages);
            pnlMain.Controls.Add(lblDetail);
            Load += (_, _) =>
            {
                if (Program.IsDesignMode) return;
                lblDetail.Text = ResStr(1);
                Seq.RefreshSmallImages();
                foreach (var id in Seq.Config.PhotoIds)
                {
                    var item = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, AutoSize = true };
                    // A photo with no small image gets an empty picture box.
                    item.Controls.Add(new PictureBox { Image = Seq.SmallImages.TryGetValue(id, out var img) ? img : null, SizeMode = PictureBoxSizeMode.AutoSize });
                    item.Controls.Add(new CheckBox { Text = ResStr(2), Tag = id, Checked = Seq.Config.OkPhotoIds.Contains(id), AutoSize = true });
                    pnlImages.Controls.Add(item);
                }
            };
        }

        public override bool CanUsePrevButton => true;
        public override bool CanUseNextButton => true;

        public override void GoForward()
        {
            // Each box's Tag holds its photo ID; unticking drops an ID that was an OK photo
            // before.
            Seq.Config.OkPhotoIds = pnlImages.Controls.Cast<Control>()
                .SelectMany(x => x.Controls.OfType<CheckBox>())
                .Where(x => x.Checked)
                .Select(x => (string)x.Tag)
                .ToList();
            // If this throws, Navigate is not reached and the page stays, with OkPhotoIds already
            // stored.
            Seq.ConfirmOkPhotoCountOver();
            NavigationFrame.Navigate(Seq.CreateNextPage(this));
        }

        static string ResStr(int no) => ViewerPlugin.ResStr.Get(nameof(GroupingPage), no);
    }
}
