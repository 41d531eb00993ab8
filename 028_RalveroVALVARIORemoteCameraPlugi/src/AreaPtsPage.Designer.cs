namespace Ralvero.VALVARIO.RemoteCameraPlugin
{
	partial class AreaPtsPage
	{
		/// <summary> 
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region コンポーネント デザイナで生成されたコード

		/// <summary> 
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AreaPtsPage));
			this.editor = new Ralvero.Common.UI.Editor(this.components);
			this.lblDetail = new System.Windows.Forms.Label();
			this.linerPanel1 = new Ralvero.Common.UI.LinerPanel();
			this.pnlLeft = new Ralvero.Common.UI.LinerPanel();
			this.pnlRight = new Ralvero.Common.UI.LinerPanel();
			this.btnClear = new Ralvero.VALVARIO.KMLib.Controls.KmButton();
			this.imageView = new Ralvero.Common.UI.ImageView();
			this.pnlMain.SuspendLayout();
			this.linerPanel1.SuspendLayout();
			this.pnlRight.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlMain
			// 
			this.pnlMain.Controls.Add(this.imageView);
			this.pnlMain.Controls.Add(this.linerPanel1);
			this.pnlMain.Size = new System.Drawing.Size(1300, 800);
			this.pnlMain.TabIndex = 1;
			// 
			// editor
			// 
			this.editor.ConfigToCtl += new System.EventHandler(this.editor_ConfigToCtl);
			this.editor.CtlToConfig += new System.EventHandler(this.editor_CtlToConfig);
			this.editor.Validate += new System.EventHandler(this.editor_Validate);
			this.editor.AfterUpdate += new System.EventHandler(this.editor_AfterUpdate);
			// 
			// lblDetail
			// 
			this.lblDetail.Font = new System.Drawing.Font("MS UI Gothic", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.linerPanel1.SetHorizontalDock(this.lblDetail, Ralvero.Common.UI.LinerPanelHorizontalDock.Fill);
			this.lblDetail.Location = new System.Drawing.Point(200, 0);
			this.lblDetail.Name = "lblDetail";
			this.lblDetail.Size = new System.Drawing.Size(900, 50);
            this.lblDetail.TabIndex = 4;
			this.lblDetail.Text = "||画像上をクリックし、摩耗部の範囲を選択してください。||";
			this.lblDetail.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.linerPanel1.SetVerticalDock(this.lblDetail, Ralvero.Common.UI.LinerPanelVerticalDock.Fill);
			// 
			// linerPanel1
			// 
			this.linerPanel1.Controls.Add(this.pnlRight);
			this.linerPanel1.Controls.Add(this.lblDetail);
			this.linerPanel1.Controls.Add(this.pnlLeft);
			this.linerPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.linerPanel1.Header.FontSize = 0F;
			this.linerPanel1.Header.ForeColor = System.Drawing.SystemColors.ControlText;
			this.linerPanel1.Header.Padding = new System.Windows.Forms.Padding(0, 0, 4, 0);
			this.linerPanel1.Header.Text = "";
			this.linerPanel1.Header.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.linerPanel1.Header.Visible = false;
			this.linerPanel1.Header.Width = 150;
			this.linerPanel1.Location = new System.Drawing.Point(0, 0);
			this.linerPanel1.Name = "linerPanel1";
			this.linerPanel1.Size = new System.Drawing.Size(1300, 50);
			this.linerPanel1.TabIndex = 5;
			this.linerPanel1.UnderlineColor = System.Drawing.SystemColors.ControlDark;
			this.linerPanel1.UnderlineVisible = false;
			// 
			// pnlLeft
			// 
			this.pnlLeft.Header.FontSize = 0F;
			this.pnlLeft.Header.ForeColor = System.Drawing.SystemColors.ControlText;
			this.pnlLeft.Header.Padding = new System.Windows.Forms.Padding(0, 0, 4, 0);
			this.pnlLeft.Header.Text = "";
			this.pnlLeft.Header.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.pnlLeft.Header.Visible = false;
			this.pnlLeft.Header.Width = 150;
			this.linerPanel1.SetHorizontalDock(this.pnlLeft, Ralvero.Common.UI.LinerPanelHorizontalDock.Left);
			this.pnlLeft.Location = new System.Drawing.Point(0, 0);
			this.pnlLeft.Name = "pnlLeft";
			this.pnlLeft.Size = new System.Drawing.Size(200, 50);
			this.pnlLeft.TabIndex = 0;
			this.pnlLeft.UnderlineColor = System.Drawing.SystemColors.ControlDark;
			this.pnlLeft.UnderlineVisible = false;
			this.linerPanel1.SetVerticalDock(this.pnlLeft, Ralvero.Common.UI.LinerPanelVerticalDock.Fill);
			// 
			// pnlRight
			// 
			this.pnlRight.Controls.Add(this.btnClear);
			this.pnlRight.Header.FontSize = 0F;
			this.pnlRight.Header.ForeColor = System.Drawing.SystemColors.ControlText;
			this.pnlRight.Header.Padding = new System.Windows.Forms.Padding(0, 0, 4, 0);
			this.pnlRight.Header.Text = "";
			this.pnlRight.Header.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.pnlRight.Header.Visible = false;
			this.pnlRight.Header.Width = 150;
			this.linerPanel1.SetHorizontalDock(this.pnlRight, Ralvero.Common.UI.LinerPanelHorizontalDock.Right);
			this.pnlRight.Location = new System.Drawing.Point(1100, 0);
			this.pnlRight.Name = "pnlRight";
			this.pnlRight.Size = new System.Drawing.Size(200, 50);
			this.pnlRight.TabIndex = 2;
			this.pnlRight.UnderlineColor = System.Drawing.SystemColors.ControlDark;
			this.pnlRight.UnderlineVisible = false;
			this.linerPanel1.SetVerticalDock(this.pnlRight, Ralvero.Common.UI.LinerPanelVerticalDock.Fill);
			// 
			// btnClear
			// 
			this.btnClear.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnClear.BackgroundImage")));
			this.btnClear.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnClear.BackgroundSize = 0;
			this.btnClear.DisabledImage = null;
			this.btnClear.EnabledImage = null;
			this.btnClear.FillColor = System.Drawing.Color.Transparent;
			this.btnClear.FillColor2 = System.Drawing.Color.Transparent;
			this.pnlRight.SetHorizontalDock(this.btnClear, Ralvero.Common.UI.LinerPanelHorizontalDock.Right);
			this.btnClear.Location = new System.Drawing.Point(0, 10);
			this.btnClear.Name = "btnClear";
			this.btnClear.Size = new System.Drawing.Size(200, 30);
			this.btnClear.Style = Ralvero.Common.UI.ButtonStyle.Normal;
			this.btnClear.TabIndex = 0;
			this.btnClear.Text = "||選択範囲クリア||";
			this.btnClear.UseVisualStyleBackColor = true;
			this.pnlRight.SetVerticalDock(this.btnClear, Ralvero.Common.UI.LinerPanelVerticalDock.Bottom);
			this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
			// 
			// imageView
			// 
			this.imageView.BackColor = System.Drawing.Color.Black;
			this.imageView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.imageView.FormatMessage = "";
			this.imageView.Image = null;
			this.imageView.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.Default;
			this.imageView.Location = new System.Drawing.Point(0, 50);
			this.imageView.MessageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.imageView.MessageControlMaxHeight = 18;
			this.imageView.MessageControlMaxWidth = 200;
			this.imageView.Name = "imageView";
			this.imageView.Size = new System.Drawing.Size(1300, 750);
			this.imageView.TabIndex = 6;
			this.imageView.UiZoomRatio = 1D;
			this.imageView.WheelZoomEnabled = true;
			this.imageView.WheelZoomEnabledOnlyActive = false;
			this.imageView.ZoomControlMaxHeight = 18;
			this.imageView.ZoomControlMaxWidth = 200;
			this.imageView.ZoomMax = 400;
			this.imageView.ZoomMin = 20;
			// 
			// AreaPage
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Name = "AreaPage";
			this.Size = new System.Drawing.Size(1400, 800);
			this.Load += new System.EventHandler(this.TargetSelectPage_Load);
			this.pnlMain.ResumeLayout(false);
			this.linerPanel1.ResumeLayout(false);
			this.pnlRight.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private Ralvero.Common.UI.Editor editor;
		private System.Windows.Forms.Label lblDetail;
		private Ralvero.Common.UI.LinerPanel linerPanel1;
		private Ralvero.Common.UI.LinerPanel pnlLeft;
		private Ralvero.Common.UI.LinerPanel pnlRight;
		private KMLib.Controls.KmButton btnClear;
		private Common.UI.ImageView imageView;
	}
}
