/*
 * Provides the history-photo page for tool-wear editing. Every member reads through the
 * `ToolWearEditSeq` held in the control's `Tag`, so `Tag` must be set before any of them is used.
 * Photo lists and images come from that sequence, and choosing a photo writes into its tool-wear
 * config.
 */
using System.Collections.Generic;
using System.Drawing;
using GalleVio.AzureDb;
using GalleVio.SqlServerModel;

namespace Ralvero.VALVARIO.RemoteCameraPlugin.ToolWears
{
    internal partial class HistoryPage : HistoryPageBase
    {
        private ToolWearEditSeq Seq => Tag as ToolWearEditSeq;
        private ToolWearConfig Config => Seq.Config;

        public HistoryPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The final check is delegated to the config's own photo-id validation.
        /// </summary>
        protected override void ValidateFinal() => Config.ValidatePhotoId();
        protected override List<Photo> Photos => Seq.Photos;
        protected override string PhotoId => Config.PhotoId;

        protected override void SetPhoto(Photo photo)
        {
            // A null photo clears both the photo id and the remote machine id to empty strings
            // rather than null.
            Config.PhotoId = photo?.Id ?? "";
            Config.RemoteMcId = photo?.RemoteMcId ?? "";
        }

        public override void RefreshPhotos(bool force) => Seq.RefreshPhotos(force);
        public override Bitmap RefreshImage() => Seq.RefreshImage();
        public override string Message => ResStr(1);
        private static string ResStr(int no) => ViewerPlugin.ResStr.Get(nameof(ToolWears) + "/" + nameof(HistoryPage), no);

    }
}
