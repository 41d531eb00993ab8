/*
 * History page that picks the test photo of a chip detection config and is the counterpart of
 * BaseHistoryPage. It shares the sequence's photo list but reads and writes TestPhotoId, shows the
 * test image and runs ValidateTestPhotoId as its final check.
 */
using Ralvero.Common.UI;
using System.Drawing;
using System.Windows.Forms;

namespace Ralvero.VALVARIO.RemoteCameraPlugin.ChipDetections
{
    internal class TestHistoryPage : HistoryPageBase
    {
        private System.ComponentModel.IContainer components;

        public TestHistoryPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Null when Tag is not a ChipDetectionEditSeq; Config and the members that use it then
        /// throw.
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
            Config.ValidateTestPhotoId();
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
                return Config.TestPhotoId;
            }
        }

        /// <summary>
        /// A null photo stores an empty string. Unlike the base page, RemoteMcId is left as it is.
        /// </summary>
        protected override void SetPhoto(GalleVio.AzureDb.Photo photo)
        {
            Config.TestPhotoId = photo?.Id ?? "";
        }

        /// <summary>
        /// Photos are refreshed through the same sequence method as the base page, with force
        /// passed through.
        /// </summary>
        public override void RefreshPhotos(bool force)
        {
            Seq.RefreshPhotos(force);
        }

        public override Bitmap RefreshImage()
        {
            return Seq.RefreshTestImage();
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
            return ViewerPlugin.ResStr.Get("TestHistoryPage", no);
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
