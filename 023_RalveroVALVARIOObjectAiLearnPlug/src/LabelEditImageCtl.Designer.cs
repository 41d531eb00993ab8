namespace Ralvero.VALVARIO.ObjectAiLearnPlugin
{
    partial class LabelEditImageCtl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.imageView = new Ralvero.Common.UI.ImageView();
            this.SuspendLayout();
            // 
            // imageView
            // 
            this.imageView.BackColor = System.Drawing.SystemColors.ControlLight;
            this.imageView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.imageView.FormatMessage = "";
            this.imageView.Image = null;
            this.imageView.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.Default;
            this.imageView.Location = new System.Drawing.Point(0, 0);
            this.imageView.MessageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.imageView.MessageControlMaxHeight = 18;
            this.imageView.MessageControlMaxWidth = 200;
            this.imageView.Name = "imageView";
            this.imageView.Size = new System.Drawing.Size(990, 605);
            this.imageView.TabIndex = 2;
            this.imageView.UiZoomRatio = 1D;
            this.imageView.WheelZoomEnabled = true;
            this.imageView.WheelZoomEnabledOnlyActive = false;
            this.imageView.ZoomControlMaxHeight = 18;
            this.imageView.ZoomControlMaxWidth = 200;
            this.imageView.ZoomMax = 600;
            this.imageView.ZoomMin = 50;
            // 
            // LabelEditImageCtl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.imageView);
            this.Name = "LabelEditImageCtl";
            this.Size = new System.Drawing.Size(990, 605);
            this.ResumeLayout(false);
        }

        private Ralvero.Common.UI.ImageView imageView;
    }
}
