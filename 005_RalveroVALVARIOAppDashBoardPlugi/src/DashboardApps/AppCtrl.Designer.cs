namespace Ralvero.VALVARIO.AppDashBoardPlugin.DashboardApps
{
    partial class AppCtrl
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AppCtrl));
            this.pnlMain = new Ralvero.Common.UI.PanelEx();
            this.btnSizeChange = new Ralvero.VALVARIO.KMLib.Controls.KmButton();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.AutoScrollControlIntoView = true;
            this.pnlMain.BackColor = System.Drawing.Color.Transparent;
            this.pnlMain.BorderColor = System.Drawing.Color.Black;
            this.pnlMain.BorderStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.pnlMain.BorderWidth = 3;
            this.pnlMain.Curvature = 5;
            this.pnlMain.Cutting = 0;
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.FillColor = System.Drawing.Color.Transparent;
            this.pnlMain.FillColor2 = System.Drawing.Color.Transparent;
            this.pnlMain.FillColor2Position = 0.5F;
            this.pnlMain.FillColor3 = System.Drawing.Color.Empty;
            this.pnlMain.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Margin = new System.Windows.Forms.Padding(0);
            this.pnlMain.MouseDownBackColor = System.Drawing.Color.Empty;
            this.pnlMain.MouseOverBackColor = System.Drawing.Color.Empty;
            this.pnlMain.MouseWheelEnabled = true;
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Padding = new System.Windows.Forms.Padding(10);
            this.pnlMain.SeparatorColor = System.Drawing.SystemColors.ControlDark;
            this.pnlMain.SeparatorWidth = 1;
            this.pnlMain.ShowHSeparator = false;
            this.pnlMain.ShowVSeparator = false;
            this.pnlMain.Size = new System.Drawing.Size(156, 176);
            this.pnlMain.TabIndex = 0;
            this.pnlMain.UseCurvatureLeftBottom = true;
            this.pnlMain.UseCurvatureLeftTop = true;
            this.pnlMain.UseCurvatureRightBottom = true;
            this.pnlMain.UseCurvatureRightTop = true;
            this.pnlMain.UseCuttingLeftBottom = true;
            this.pnlMain.UseCuttingLeftTop = true;
            this.pnlMain.UseCuttingRightBottom = true;
            this.pnlMain.UseCuttingRightTop = true;
            // 
            // btnSizeChange
            // 
            this.btnSizeChange.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSizeChange.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSizeChange.BackgroundImage")));
            this.btnSizeChange.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSizeChange.BackgroundSize = 0;
            this.btnSizeChange.DisabledImage = null;
            this.btnSizeChange.EnabledImage = null;
            this.btnSizeChange.FillColor = System.Drawing.Color.Transparent;
            this.btnSizeChange.FillColor2 = System.Drawing.Color.Transparent;
            this.btnSizeChange.Location = new System.Drawing.Point(131, 0);
            this.btnSizeChange.Name = "btnSizeChange";
            this.btnSizeChange.Size = new System.Drawing.Size(25, 25);
            this.btnSizeChange.Style = Ralvero.Common.UI.ButtonStyle.Normal;
            this.btnSizeChange.TabIndex = 0;
            this.btnSizeChange.UseVisualStyleBackColor = true;
            this.btnSizeChange.Click += new System.EventHandler(this.btnSizeChange_Click);
            // 
            // AppCtrl
            // 
            this.Controls.Add(this.btnSizeChange);
            this.Controls.Add(this.pnlMain);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "AppCtrl";
            this.Size = new System.Drawing.Size(156, 176);
            this.ResumeLayout(false);

        }

        #endregion

        private Ralvero.Common.UI.PanelEx pnlMain;
        private Ralvero.VALVARIO.KMLib.Controls.KmButton btnSizeChange;
    }
}
