/*
 * A wizard page listing the machine's photos as check items, ticked when their ID is in PhotoIds.
 * The first load reads the photos without force, the refresh button with it. GoForward stores the
 * ticked IDs, throws when none is ticked, and resets the size attenuation before the next page.
 */
using System.Linq;
using System.Windows.Forms;
using Ralvero.Common.Data;
using Ralvero.VALVARIO.KMLib.Controls;
using Ralvero.VALVARIO.ViewerPluginBase;
using GalleVio.AzureDb;

namespace Ralvero.VALVARIO.RemoteCameraPlugin.AiAlarms
{
    /// <summary>Page choosing the machine's photos the AI alarm learns from.</summary>
    internal class HistoryPage : KmNavigationPage
    {
        readonly Label lblDetail = new Label { Dock = DockStyle.Top, Height = 40 };
        readonly CheckedListBox lstPhotos = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true, IntegralHeight = false };
        readonly KmButton btnRefresh = new KmButton { Dock = DockStyle.Bottom, Height = 36 };

        AiAlarmEditSeq Seq => Tag as AiAlarmEditSeq;

        public HistoryPage()
        {
            pnlMain.Controls.Add(lstPhotos);
            pnlMain.Controls.Add(btnRefresh);
            pnlMain.Controls.Add(lblDetail);
            // Items are Photo objects shown as ID, main program number and tool number: ID 12,
            // program 100 and tool 3 read "12 100 T3".
            lstPhotos.Format += (_, e) => e.Value = e.ListItem is Photo p ? $"{p.Id} {p.MainPrgNo} T{p.ToolNo}" : "";
            btnRefresh.Click += (_, _) => Skin.ExceptionMsg(() => ShowPhotos(true));
            Load += (_, _) =>
            {
                if (Program.IsDesignMode) return;
                lblDetail.Text = ResStr(1);
                btnRefresh.Text = ResStr(2);
                ShowPhotos(false);
            };
        }

        void ShowPhotos(bool force)
        {
            Seq.RefreshPhotos(force);
            // The list is rebuilt from Config.PhotoIds, so ticks not yet stored by GoForward are
            // lost on refresh.
            lstPhotos.Items.Clear();
            foreach (var photo in Seq.Photos)
            {
                lstPhotos.Items.Add(photo, Seq.Config.PhotoIds.Contains(photo.Id));
            }
        }

        public override bool CanUsePrevButton => true;
        public override bool CanUseNextButton => true;

        public override void GoForward()
        {
            // Every item is a Photo, so the cast holds; with PhotoIds [a, b] and OkPhotoIds [b, c]
            // the intersect below leaves [b].
            Seq.Config.PhotoIds = lstPhotos.CheckedItems.Cast<Photo>().Select(x => x.Id).ToList();
            if (Seq.Config.PhotoIds.IsNullOrEmpty())
            {
                Program.ThrowException(ResStr(3));
            }
            // Photos no longer chosen cannot stay OK photos.
            Seq.Config.OkPhotoIds = Seq.Config.OkPhotoIds.Intersect(Seq.Config.PhotoIds).ToList();
            Seq.ResetSizeAttenuation();
            NavigationFrame.Navigate(Seq.CreateNextPage(this));
        }

        static string ResStr(int no) => ViewerPlugin.ResStr.Get("AiAlarms/HistoryPage", no);
    }
}
