/*
 * History page that picks the base photo of a chip detection config. The photo list and image come
 * from the ChipDetectionEditSeq stored in Tag. A chosen photo is written into the config's
 * BasePhotoId and RemoteMcId, and ValidateBasePhotoId runs as the final check.
 */
using Ralvero.Common.UI;
using System.Drawing;
using System.Windows.Forms;

namespace Ralvero.VALVARIO.RemoteCameraPlugin.ChipDetections
{
    internal class BaseHistoryPage : HistoryPageBase
    {
        private System.ComponentModel.IContainer components;

        public BaseHistoryPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Null when Tag holds another object, so every member that reads Config then throws.
        /// </summary>
        private ChipDetectionEditSeq Seq
        {
            get
            {
                return Tag as ChipDetectionEditSeq;
            }
        }

        private GalleVio.SqlServerModel.ChipDetectionConfig Config
        {
            get
            {
                return Seq.Config;
            }
        }

        protected override void ValidateFinal()
        {
            Config.ValidateBasePhotoId();
        }

        protected override System.Collections.Generic.List<GalleVio.AzureDb.Photo> Photos
        {
            get
            {
                return Seq.Photos;
            }
        }

        protected override string PhotoId
        {
            get
            {
                return Config.BasePhotoId;
            }
        }

        /// <summary>
        /// A null photo sets both ids to empty strings rather than null. A chosen photo keeps its
        /// RemoteMcId next to its id.
        /// </summary>
        protected override void SetPhoto(GalleVio.AzureDb.Photo photo)
        {
            Config.BasePhotoId = photo?.Id ?? "";
            Config.RemoteMcId = photo?.RemoteMcId ?? "";
        }

        /// <summary>
        /// The force flag is passed unchanged to the sequence.
        /// </summary>
        public override void RefreshPhotos(bool force)
        {
            Seq.RefreshPhotos(force);
        }

        /// <summary>
        /// The image shown is the sequence's base image, not the test image.
        /// </summary>
        public override Bitmap RefreshImage()
        {
            return Seq.RefreshBaseImage();
        }

        public override string Message
        {
            get
            {
                return ResStr(1);
            }
        }

        private static string ResStr(int no)
        {
            return ViewerPlugin.ResStr.Get("BaseHistoryPage", no);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            AutoScaleMode = AutoScaleMode.Font;
        }
    }
}
