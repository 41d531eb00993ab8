/*
 * Base for a wizard page that lists a machine's photos on the left and shows the chosen one on the
 * right. Subclasses supply the photo list, the current photo id, how a photo is stored and its
 * image. On load and after the refresh button, RefreshPhotos fills the list and ShowPhotos selects
 * the row matching PhotoId without writing anything back. Only a user selection reaches SetPhoto,
 * through SelectPhoto. GoForward checks the page with ValidateFinal, then asks the sequence held
 * in Tag for the next page.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Ralvero.Common.Data;
using Ralvero.Common.UI;
using Ralvero.VALVARIO.KMLib.Controls;
using Ralvero.VALVARIO.ViewerPluginBase;
using GalleVio.AzureDb;

namespace Ralvero.VALVARIO.RemoteCameraPlugin
{
    /// <summary>
    /// Page choosing the setting's photo from the machine's photos: the list on the left, the
    /// chosen photo on the right.
    /// </summary>
    internal abstract class HistoryPageBase : KmNavigationPage
    {
        readonly Label lblDetail = new Label { Dock = DockStyle.Top, AutoSize = false, Height = 40 };
        readonly ListBox lstPhotos = new ListBox { Dock = DockStyle.Left, Width = 360, IntegralHeight = false };
        readonly ImageView imageView = new ImageView { Dock = DockStyle.Fill };
        readonly KmButton btnRefresh = new KmButton { Dock = DockStyle.Bottom, Height = 36 };
        bool showingPhotos;

        protected HistoryPageBase()
        {
            var left = new Panel { Dock = DockStyle.Left, Width = 360 };
            left.Controls.Add(lstPhotos);
            left.Controls.Add(btnRefresh);
            // Docked controls are laid out from the last added to the first, so lblDetail takes
            // the top, the left panel takes the left and imageView fills what remains; inside the
            // panel the button takes the bottom before the list.
            pnlMain.Controls.Add(imageView);
            pnlMain.Controls.Add(left);
            pnlMain.Controls.Add(lblDetail);
            lstPhotos.Format += (_, e) => e.Value = e.ListItem is Photo p ? $"{p.Id} {p.MainPrgNo} T{p.ToolNo}" : "";
            lstPhotos.SelectedIndexChanged += (_, _) => SelectPhoto();
            // The refresh button reloads with force true, unlike the load-time call, and runs
            // inside Skin.ExceptionMsg like the selection handler.
            btnRefresh.Click += (_, _) => Skin.ExceptionMsg(() => { RefreshPhotos(true); ShowPhotos(); });
            Load += (_, _) =>
            {
                // In design mode the page stays empty: no texts or photos are loaded.
                if (Program.IsDesignMode) return;
                lblDetail.Text = Message;
                btnRefresh.Text = ResStr(1);
                RefreshPhotos(false);
                ShowPhotos();
            };
        }

        protected abstract void ValidateFinal();
        protected abstract List<Photo> Photos { get; }
        protected abstract string PhotoId { get; }
        protected abstract void SetPhoto(Photo photo);
        public abstract void RefreshPhotos(bool force);
        public virtual Bitmap RefreshImage() => null;
        public virtual string Message => "";

        public override bool CanUsePrevButton => true;
        public override bool CanUseNextButton => true;

        public override void GoForward()
        {
            ValidateFinal();
            // Tag must hold a ConfigEditSeqBase, or this cast throws.
            NavigationFrame.Navigate(((ConfigEditSeqBase)Tag).CreateNextPage(this));
        }

        void ShowPhotos()
        {
            var id = PhotoId;
            // Filling the list selects its first row; only the user's choice sets the photo.
            showingPhotos = true;
            // ToList binds a new list, so the ListBox rows don't follow later changes to Photos
            // until the next ShowPhotos.
            lstPhotos.DataSource = Photos.ToList();
            // When no photo has the saved id, the selection is cleared below, so no row appears
            // chosen.
            lstPhotos.SelectedItem = Photos.FirstOrDefault(x => x.Id == id);
            if (lstPhotos.SelectedItem == null)
            {
                lstPhotos.ClearSelected();
            }
            showingPhotos = false;
            // With no photo id the view is emptied; otherwise the subclass supplies the image.
            imageView.Image = id == "" ? null : RefreshImage();
        }

        void SelectPhoto()
        {
            // Skips events raised while the list is being filled, items that are not Photos and a
            // re-selection of the photo already set, so SetPhoto runs only for a real change.
            if (showingPhotos || lstPhotos.SelectedItem is not Photo photo || photo.Id == PhotoId) return;
            Skin.ExceptionMsg(() =>
            {
                SetPhoto(photo);
                imageView.Image = RefreshImage();
                // The zoom is readjusted only after a user choice; ShowPhotos sets the image
                // without it.
                imageView.AdjustZoom();
            });
        }

        static string ResStr(int no) => ViewerPlugin.ResStr.Get(nameof(HistoryPageBase), no);
    }
}
