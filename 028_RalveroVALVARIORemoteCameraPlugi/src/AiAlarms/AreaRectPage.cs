/*
 * Area rectangle page of the AI alarm editor. It reads the AiAlarmEditSeq from the control's Tag
 * and maps the base page's AreaRect, image and message onto that sequence's config.
 */
using Ralvero.Common.UI;
using OpenCvSharp;
using System.Drawing;
using System.Windows.Forms;

namespace Ralvero.VALVARIO.RemoteCameraPlugin.AiAlarms
{
    internal class AreaRectPage : Ralvero.VALVARIO.RemoteCameraPlugin.Commons.AreaRectPageBase
    {
        private System.ComponentModel.IContainer components;

        public AreaRectPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Null when Tag holds no AiAlarmEditSeq; Config and every member built on it then throw.
        /// </summary>
        private AiAlarmEditSeq Seq
        {
            get
            {
                return Tag as AiAlarmEditSeq;
            }
        }

        private GalleVio.SqlServerModel.ImageAiAlarmConfig Config
        {
            get
            {
                return Seq.Config;
            }
        }

        /// <summary>
        /// Writes go straight into Config.AreaRect, which AiAlarmEditSeq crops thumbnails with, so
        /// the page edits the live config.
        /// </summary>
        protected override Rectangle AreaRect
        {
            get
            {
                return Config.AreaRect;
            }

            set
            {
                Config.AreaRect = value;
            }
        }

        /// <summary>
        /// Returns the sequence's cached first photo.
        /// </summary>
        public override Bitmap RefreshImage()
        {
            return Seq.RefreshImage();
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
            return ViewerPlugin.ResStr.Get("AiAlarms/AreaRectPage", no);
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
