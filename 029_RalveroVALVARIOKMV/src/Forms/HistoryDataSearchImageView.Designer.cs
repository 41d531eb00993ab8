namespace Ralvero.VALVARIO.KMV.Forms
{
    partial class HistoryDataSearchImageView
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false です。</param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HistoryDataSearchImageView));
            this.linerPanel1 = new Ralvero.Common.UI.LinerPanel();
            this.pnlJudgeImage = new System.Windows.Forms.Panel();
            this.judgeImageView = new Ralvero.Common.UI.ImageView();
            this.linerPanel3 = new Ralvero.Common.UI.LinerPanel();
            this.btnOutJudgeImage = new Ralvero.VALVARIO.KMLib.Controls.KmButton();
            this.cboJudgeType = new System.Windows.Forms.ComboBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.linerPanelSeparator1 = new Ralvero.Common.UI.LinerPanelSeparator();
            this.panel1 = new System.Windows.Forms.Panel();
            this.captireImageView = new Ralvero.Common.UI.ImageView();
            this.linerPanel2 = new Ralvero.Common.UI.LinerPanel();
            this.btnOutCaptireImage = new Ralvero.VALVARIO.KMLib.Controls.KmButton();
            this.label1 = new System.Windows.Forms.Label();
            this.linerPanel1.SuspendLayout();
            this.pnlJudgeImage.SuspendLayout();
            this.linerPanel3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.linerPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // linerPanel1
            // 
            this.linerPanel1.Controls.Add(this.pnlJudgeImage);
            this.linerPanel1.Controls.Add(this.linerPanelSeparator1);
            this.linerPanel1.Controls.Add(this.panel1);
            this.linerPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // 
            // 
            this.linerPanel1.Header.FontSize = 0F;
            this.linerPanel1.Header.ForeColor = System.Drawing.SystemColors.ControlText;
            this.linerPanel1.Header.Padding = new System.Windows.Forms.Padding(0, 0, 4, 0);
            this.linerPanel1.Header.Text = "";
            this.linerPanel1.Header.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linerPanel1.Header.Visible = false;
            this.linerPanel1.Header.Width = 150;
            this.linerPanel1.Location = new System.Drawing.Point(0, 0);
            this.linerPanel1.Margin = new System.Windows.Forms.Padding(4);
            this.linerPanel1.Name = "linerPanel1";
            this.linerPanel1.Size = new System.Drawing.Size(1282, 556);
            this.linerPanel1.TabIndex = 0;
            this.linerPanel1.UnderlineColor = System.Drawing.SystemColors.ControlDark;
            this.linerPanel1.UnderlineVisible = false;
            // 
            // pnlJudgeImage
            // 
            this.pnlJudgeImage.Controls.Add(this.judgeImageView);
            this.pnlJudgeImage.Controls.Add(this.linerPanel3);
            this.linerPanel1.SetHorizontalDock(this.pnlJudgeImage, Ralvero.Common.UI.LinerPanelHorizontalDock.Fill);
            this.pnlJudgeImage.Location = new System.Drawing.Point(643, 0);
            this.pnlJudgeImage.Margin = new System.Windows.Forms.Padding(4);
            this.pnlJudgeImage.Name = "pnlJudgeImage";
            this.pnlJudgeImage.Size = new System.Drawing.Size(639, 556);
            this.pnlJudgeImage.TabIndex = 1;
            this.linerPanel1.SetVerticalDock(this.pnlJudgeImage, Ralvero.Common.UI.LinerPanelVerticalDock.Fill);
            // 
            // judgeImageView
            // 
            this.judgeImageView.BackColor = System.Drawing.Color.Black;
            this.judgeImageView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.judgeImageView.FormatMessage = "";
            this.judgeImageView.Image = null;
            this.judgeImageView.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.Default;
            this.judgeImageView.Location = new System.Drawing.Point(0, 30);
            this.judgeImageView.Margin = new System.Windows.Forms.Padding(4);
            this.judgeImageView.MessageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.judgeImageView.MessageControlMaxHeight = 18;
            this.judgeImageView.MessageControlMaxWidth = 200;
            this.judgeImageView.Name = "judgeImageView";
            this.judgeImageView.Size = new System.Drawing.Size(639, 526);
            this.judgeImageView.TabIndex = 1;
            this.judgeImageView.UiZoomRatio = 1D;
            this.judgeImageView.WheelZoomEnabled = true;
            this.judgeImageView.WheelZoomEnabledOnlyActive = false;
            this.judgeImageView.ZoomControlMaxHeight = 18;
            this.judgeImageView.ZoomControlMaxWidth = 200;
            this.judgeImageView.ZoomMax = 400;
            this.judgeImageView.ZoomMin = 5;
            this.judgeImageView.ImageMouseDoubleClick += new System.EventHandler<Ralvero.Common.UI.ImageMouseEventArgs>(this.judgeImageView_ImageMouseDoubleClick);
            // 
            // linerPanel3
            // 
            this.linerPanel3.Controls.Add(this.btnOutJudgeImage);
            this.linerPanel3.Controls.Add(this.cboJudgeType);
            this.linerPanel3.Controls.Add(this.panel3);
            this.linerPanel3.Controls.Add(this.label2);
            this.linerPanel3.Dock = System.Windows.Forms.DockStyle.Top;
            // 
            // 
            // 
            this.linerPanel3.Header.FontSize = 0F;
            this.linerPanel3.Header.ForeColor = System.Drawing.SystemColors.ControlText;
            this.linerPanel3.Header.Padding = new System.Windows.Forms.Padding(0, 0, 4, 0);
            this.linerPanel3.Header.Text = "";
            this.linerPanel3.Header.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linerPanel3.Header.Visible = false;
            this.linerPanel3.Header.Width = 150;
            this.linerPanel3.Location = new System.Drawing.Point(0, 0);
            this.linerPanel3.Name = "linerPanel3";
            this.linerPanel3.Size = new System.Drawing.Size(639, 30);
            this.linerPanel3.TabIndex = 3;
            this.linerPanel3.UnderlineColor = System.Drawing.SystemColors.ControlDark;
            this.linerPanel3.UnderlineVisible = false;
            // 
            // btnOutJudgeImage
            // 
            this.btnOutJudgeImage.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnOutJudgeImage.BackgroundImage")));
            this.btnOutJudgeImage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnOutJudgeImage.BackgroundSize = 0;
            this.btnOutJudgeImage.DisabledImage = null;
            this.btnOutJudgeImage.EnabledImage = null;
            this.btnOutJudgeImage.FillColor = System.Drawing.Color.Transparent;
            this.btnOutJudgeImage.FillColor2 = System.Drawing.Color.Transparent;
            this.btnOutJudgeImage.FlatAppearance.BorderSize = 0;
            this.btnOutJudgeImage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.linerPanel3.SetHorizontalDock(this.btnOutJudgeImage, Ralvero.Common.UI.LinerPanelHorizontalDock.Left);
            this.btnOutJudgeImage.Image = global::Ralvero.VALVARIO.KMV.Properties.Resources.OutWindow20;
            this.btnOutJudgeImage.Location = new System.Drawing.Point(599, 0);
            this.btnOutJudgeImage.Name = "btnOutJudgeImage";
            this.btnOutJudgeImage.Size = new System.Drawing.Size(40, 30);
            this.btnOutJudgeImage.Style = Ralvero.Common.UI.ButtonStyle.Normal;
            this.btnOutJudgeImage.TabIndex = 4;
            this.btnOutJudgeImage.UseVisualStyleBackColor = true;
            this.linerPanel3.SetVerticalDock(this.btnOutJudgeImage, Ralvero.Common.UI.LinerPanelVerticalDock.Fill);
            this.btnOutJudgeImage.Click += new System.EventHandler(this.btnOutJudgeImage_Click);
            // 
            // cboJudgeType
            // 
            this.cboJudgeType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboJudgeType.FormattingEnabled = true;
            this.linerPanel3.SetHorizontalDock(this.cboJudgeType, Ralvero.Common.UI.LinerPanelHorizontalDock.Fill);
            this.cboJudgeType.Location = new System.Drawing.Point(97, 3);
            this.cboJudgeType.Name = "cboJudgeType";
            this.cboJudgeType.Size = new System.Drawing.Size(502, 24);
            this.cboJudgeType.TabIndex = 3;
            this.linerPanel3.SetVerticalDock(this.cboJudgeType, Ralvero.Common.UI.LinerPanelVerticalDock.Center);
            this.cboJudgeType.SelectedIndexChanged += new System.EventHandler(this.cboJudgeType_SelectedIndexChanged);
            // 
            // panel3
            // 
            this.linerPanel3.SetHorizontalDock(this.panel3, Ralvero.Common.UI.LinerPanelHorizontalDock.Left);
            this.panel3.Location = new System.Drawing.Point(87, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(10, 30);
            this.panel3.TabIndex = 2;
            this.linerPanel3.SetVerticalDock(this.panel3, Ralvero.Common.UI.LinerPanelVerticalDock.Fill);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.linerPanel3.SetHorizontalDock(this.label2, Ralvero.Common.UI.LinerPanelHorizontalDock.Left);
            this.label2.Location = new System.Drawing.Point(0, 7);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(87, 16);
            this.label2.TabIndex = 1;
            this.label2.Text = "||判定画像||";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linerPanel3.SetVerticalDock(this.label2, Ralvero.Common.UI.LinerPanelVerticalDock.Center);
            // 
            // linerPanelSeparator1
            // 
            this.linerPanel1.SetHorizontalDock(this.linerPanelSeparator1, Ralvero.Common.UI.LinerPanelHorizontalDock.Left);
            this.linerPanelSeparator1.Location = new System.Drawing.Point(639, 0);
            this.linerPanelSeparator1.Margin = new System.Windows.Forms.Padding(4);
            this.linerPanelSeparator1.Name = "linerPanelSeparator1";
            this.linerPanelSeparator1.SeparatorColor = System.Drawing.SystemColors.ControlDark;
            this.linerPanelSeparator1.SeparatorWidth = 0;
            this.linerPanelSeparator1.Size = new System.Drawing.Size(4, 556);
            this.linerPanelSeparator1.TabIndex = 0;
            this.linerPanel1.SetVerticalDock(this.linerPanelSeparator1, Ralvero.Common.UI.LinerPanelVerticalDock.Fill);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.captireImageView);
            this.panel1.Controls.Add(this.linerPanel2);
            this.linerPanel1.SetHorizontalDock(this.panel1, Ralvero.Common.UI.LinerPanelHorizontalDock.Fill);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(639, 556);
            this.panel1.TabIndex = 0;
            this.linerPanel1.SetVerticalDock(this.panel1, Ralvero.Common.UI.LinerPanelVerticalDock.Fill);
            // 
            // captireImageView
            // 
            this.captireImageView.BackColor = System.Drawing.Color.Black;
            this.captireImageView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.captireImageView.FormatMessage = "";
            this.captireImageView.Image = null;
            this.captireImageView.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.Default;
            this.captireImageView.Location = new System.Drawing.Point(0, 30);
            this.captireImageView.Margin = new System.Windows.Forms.Padding(4);
            this.captireImageView.MessageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.captireImageView.MessageControlMaxHeight = 18;
            this.captireImageView.MessageControlMaxWidth = 200;
            this.captireImageView.Name = "captireImageView";
            this.captireImageView.Size = new System.Drawing.Size(639, 526);
            this.captireImageView.TabIndex = 0;
            this.captireImageView.UiZoomRatio = 1D;
            this.captireImageView.WheelZoomEnabled = true;
            this.captireImageView.WheelZoomEnabledOnlyActive = false;
            this.captireImageView.ZoomControlMaxHeight = 18;
            this.captireImageView.ZoomControlMaxWidth = 200;
            this.captireImageView.ZoomMax = 400;
            this.captireImageView.ZoomMin = 5;
            this.captireImageView.ImageMouseDoubleClick += new System.EventHandler<Ralvero.Common.UI.ImageMouseEventArgs>(this.captireImageView_ImageMouseDoubleClick);
            // 
            // linerPanel2
            // 
            this.linerPanel2.Controls.Add(this.btnOutCaptireImage);
            this.linerPanel2.Controls.Add(this.label1);
            this.linerPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            // 
            // 
            // 
            this.linerPanel2.Header.FontSize = 0F;
            this.linerPanel2.Header.ForeColor = System.Drawing.SystemColors.ControlText;
            this.linerPanel2.Header.Padding = new System.Windows.Forms.Padding(0, 0, 4, 0);
            this.linerPanel2.Header.Text = "";
            this.linerPanel2.Header.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linerPanel2.Header.Visible = false;
            this.linerPanel2.Header.Width = 150;
            this.linerPanel2.Location = new System.Drawing.Point(0, 0);
            this.linerPanel2.Name = "linerPanel2";
            this.linerPanel2.Size = new System.Drawing.Size(639, 30);
            this.linerPanel2.TabIndex = 2;
            this.linerPanel2.UnderlineColor = System.Drawing.SystemColors.ControlDark;
            this.linerPanel2.UnderlineVisible = false;
            // 
            // btnOutCaptireImage
            // 
            this.btnOutCaptireImage.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnOutCaptireImage.BackgroundImage")));
            this.btnOutCaptireImage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnOutCaptireImage.BackgroundSize = 0;
            this.btnOutCaptireImage.DisabledImage = null;
            this.btnOutCaptireImage.EnabledImage = null;
            this.btnOutCaptireImage.FillColor = System.Drawing.Color.Transparent;
            this.btnOutCaptireImage.FillColor2 = System.Drawing.Color.Transparent;
            this.btnOutCaptireImage.FlatAppearance.BorderSize = 0;
            this.btnOutCaptireImage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.linerPanel2.SetHorizontalDock(this.btnOutCaptireImage, Ralvero.Common.UI.LinerPanelHorizontalDock.Right);
            this.btnOutCaptireImage.Image = global::Ralvero.VALVARIO.KMV.Properties.Resources.OutWindow20;
            this.btnOutCaptireImage.Location = new System.Drawing.Point(599, 0);
            this.btnOutCaptireImage.Name = "btnOutCaptireImage";
            this.btnOutCaptireImage.Size = new System.Drawing.Size(40, 30);
            this.btnOutCaptireImage.Style = Ralvero.Common.UI.ButtonStyle.Normal;
            this.btnOutCaptireImage.TabIndex = 2;
            this.btnOutCaptireImage.UseVisualStyleBackColor = true;
            this.linerPanel2.SetVerticalDock(this.btnOutCaptireImage, Ralvero.Common.UI.LinerPanelVerticalDock.Fill);
            this.btnOutCaptireImage.Click += new System.EventHandler(this.btnOutCaptireImage_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.linerPanel2.SetHorizontalDock(this.label1, Ralvero.Common.UI.LinerPanelHorizontalDock.Left);
            this.label1.Location = new System.Drawing.Point(0, 7);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(87, 16);
            this.label1.TabIndex = 1;
            this.label1.Text = "||撮影画像||";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linerPanel2.SetVerticalDock(this.label1, Ralvero.Common.UI.LinerPanelVerticalDock.Center);
            // 
            // HistoryDataSearchImageView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.linerPanel1);
            this.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "HistoryDataSearchImageView";
            this.Size = new System.Drawing.Size(1282, 556);
            this.Resize += new System.EventHandler(this.HistoryDataSearchImageView_Resize);
            this.linerPanel1.ResumeLayout(false);
            this.pnlJudgeImage.ResumeLayout(false);
            this.linerPanel3.ResumeLayout(false);
            this.linerPanel3.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.linerPanel2.ResumeLayout(false);
            this.linerPanel2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Ralvero.Common.UI.LinerPanel linerPanel1;
        private System.Windows.Forms.Panel pnlJudgeImage;
        private System.Windows.Forms.Panel panel1;
        private Ralvero.Common.UI.LinerPanelSeparator linerPanelSeparator1;
        private Ralvero.Common.UI.ImageView judgeImageView;
        private Ralvero.Common.UI.ImageView captireImageView;
        private System.Windows.Forms.Label label1;
        private Ralvero.Common.UI.LinerPanel linerPanel3;
        private System.Windows.Forms.ComboBox cboJudgeType;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label2;
        private Ralvero.Common.UI.LinerPanel linerPanel2;
        private Ralvero.VALVARIO.KMLib.Controls.KmButton btnOutCaptireImage;
        private Ralvero.VALVARIO.KMLib.Controls.KmButton btnOutJudgeImage;
    }
}
