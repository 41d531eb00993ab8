/*
 * Adapts the shared area-rectangle page base to chip detection. The rectangle is read from and
 * written straight to the config of the edit sequence held in Tag, and the preview image comes
 * from that sequence, so Tag must hold it before these members are used.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Ralvero.VALVARIO.RemoteCameraPlugin.ChipDetections
{
    using AreaRectPageBase = Commons.AreaRectPageBase;
    using ChipDetectionConfig = GalleVio.SqlServerModel.ChipDetectionConfig;

    internal partial class AreaRectPage : AreaRectPageBase
    {
        public AreaRectPage() : base()
        {
            this.InitializeComponent();
        }

        private ChipDetectionEditSeq Seq
        {
            // The "as" cast yields null for any other Tag, and Config would then throw.
            get { return this.Tag as ChipDetectionEditSeq; }
        }
        private ChipDetectionConfig Config
        {
            get { return this.Seq.Config; }
        }
        protected override Rectangle AreaRect
        {
            get { return this.Config.AreaRect; }
            set { this.Config.AreaRect = value; }
        }
        public override Bitmap RefreshImage()
        {
            return this.Seq.RefreshTestImage();
        }
        public override string Message
        {
            get { return ResStr(1); }
        }
        private static string ResStr(int no)
        {
            // Texts are looked up under this page's key by number; Message uses entry 1.
            return ViewerPlugin.ResStr.Get("ChipDetections/AreaRectPage", no);
        }
    }
}
