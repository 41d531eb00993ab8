namespace Ralvero.VALVARIO.KMV.Controls.Configs
{
    partial class AppConfigCtrl
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AppConfigCtrl));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panelEx1 = new Ralvero.Common.UI.PanelEx();
            this.pnlProxy = new System.Windows.Forms.Panel();
            this.ctrlProxy = new Ralvero.VALVARIO.KMLib.ProxyConfigs.ProxyConfigCtrl();
            this.caption2 = new Ralvero.Common.UI.Caption();
            this.linerPanel3 = new Ralvero.Common.UI.LinerPanel();
            this.btnFileAssoc = new Ralvero.VALVARIO.KMLib.Controls.KmButton();
            this.label6 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.caption1 = new Ralvero.Common.UI.Caption();
            this.linerPanel6 = new Ralvero.Common.UI.LinerPanel();
            this.btnScrollWidth = new Ralvero.VALVARIO.KMLib.Controls.KmButton();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.linerPanel5 = new Ralvero.Common.UI.LinerPanel();
            this.numDesktopColCount = new Ralvero.Common.UI.NumericBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.numDesktopRowCount = new Ralvero.Common.UI.NumericBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.linerPanel4 = new Ralvero.Common.UI.LinerPanel();
            this.blnCanShowDisposalMachine = new Ralvero.Common.UI.BoolBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.ctrlUserinfo = new Ralvero.VALVARIO.KMLib.Controls.UserInfoCtrl();
            this.linerPanel2 = new Ralvero.Common.UI.LinerPanel();
            this.cboLanguage = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.linerPanel1 = new Ralvero.Common.UI.LinerPanel();
            this.bolKeybordAutoPop = new Ralvero.Common.UI.BoolBox();
            this.label37 = new System.Windows.Forms.Label();
            this.labelEx6 = new System.Windows.Forms.Label();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panelEx1.SuspendLayout();
            this.pnlProxy.SuspendLayout();
            this.linerPanel3.SuspendLayout();
            this.linerPanel6.SuspendLayout();
            this.linerPanel5.SuspendLayout();
            this.linerPanel4.SuspendLayout();
            this.linerPanel2.SuspendLayout();
            this.linerPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            this.panelEx1.AutoScroll = true;
            this.panelEx1.AutoScrollControlIntoView = true;
            this.panelEx1.BackColor = System.Drawing.Color.Transparent;
            this.panelEx1.BorderColor = System.Drawing.Color.Black;
            this.panelEx1.BorderStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.panelEx1.BorderWidth = 0;
            this.panelEx1.Controls.Add(this.pnlProxy);
            this.panelEx1.Controls.Add(this.linerPanel3);
            this.panelEx1.Controls.Add(this.caption1);
            this.panelEx1.Controls.Add(this.linerPanel6);
            this.panelEx1.Controls.Add(this.linerPanel5);
            this.panelEx1.Controls.Add(this.linerPanel4);
            this.panelEx1.Controls.Add(this.ctrlUserinfo);
            this.panelEx1.Controls.Add(this.linerPanel2);
            this.panelEx1.Controls.Add(this.linerPanel1);
            this.panelEx1.Curvature = 0;
            this.panelEx1.Cutting = 0;
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.FillColor = System.Drawing.Color.Transparent;
            this.panelEx1.FillColor2 = System.Drawing.Color.Transparent;
            this.panelEx1.FillColor2Position = 0.5F;
            this.panelEx1.FillColor3 = System.Drawing.Color.Empty;
            this.panelEx1.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.MouseDownBackColor = System.Drawing.Color.Empty;
            this.panelEx1.MouseOverBackColor = System.Drawing.Color.Empty;
            this.panelEx1.MouseWheelEnabled = true;
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.SeparatorColor = System.Drawing.SystemColors.ControlDark;
            this.panelEx1.SeparatorWidth = 1;
            this.panelEx1.ShowHSeparator = false;
            this.panelEx1.ShowVSeparator = false;
            this.panelEx1.Size = new System.Drawing.Size(850, 620);
            this.panelEx1.TabIndex = 0;
            this.panelEx1.UseCurvatureLeftBottom = true;
            this.panelEx1.UseCurvatureLeftTop = true;
            this.panelEx1.UseCurvatureRightBottom = true;
            this.panelEx1.UseCurvatureRightTop = true;
            this.panelEx1.UseCuttingLeftBottom = true;
            this.panelEx1.UseCuttingLeftTop = true;
            this.panelEx1.UseCuttingRightBottom = true;
            this.panelEx1.UseCuttingRightTop = true;
            // 
            // pnlProxy
            // 
            this.pnlProxy.AutoSize = true;
            this.pnlProxy.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlProxy.Controls.Add(this.ctrlProxy);
            this.pnlProxy.Controls.Add(this.caption2);
            this.pnlProxy.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlProxy.Location = new System.Drawing.Point(0, 585);
            this.pnlProxy.Name = "pnlProxy";
            this.pnlProxy.Size = new System.Drawing.Size(816, 181);
            this.pnlProxy.TabIndex = 112;
            // 
            // ctrlProxy
            // 
            this.ctrlProxy.AutoSize = true;
            this.ctrlProxy.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ctrlProxy.Config = null;
            this.ctrlProxy.ContentSwitchable = true;
            this.ctrlProxy.Dock = System.Windows.Forms.DockStyle.Top;
            this.ctrlProxy.Location = new System.Drawing.Point(0, 27);
            this.ctrlProxy.Name = "ctrlProxy";
            this.ctrlProxy.PanelMode = true;
            this.ctrlProxy.Size = new System.Drawing.Size(816, 154);
            this.ctrlProxy.TabIndex = 39;
            // 
            // caption2
            // 
            this.caption2.CaptionBackColor = System.Drawing.Color.Empty;
            this.caption2.Dock = System.Windows.Forms.DockStyle.Top;
            this.caption2.Location = new System.Drawing.Point(0, 0);
            this.caption2.Name = "caption2";
            this.caption2.Size = new System.Drawing.Size(816, 27);
            this.caption2.Style = Ralvero.Common.UI.CaptionStyle.Normal;
            this.caption2.TabIndex = 109;
            this.caption2.TabStop = false;
            this.caption2.Text = "||プロキシ設定||";
            // 
            // linerPanel3
            // 
            this.linerPanel3.Controls.Add(this.btnFileAssoc);
            this.linerPanel3.Controls.Add(this.label3);
            this.linerPanel3.Controls.Add(this.label6);
            this.linerPanel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.linerPanel3.Header.FontSize = 0F;
            this.linerPanel3.Header.ForeColor = System.Drawing.SystemColors.ControlText;
            this.linerPanel3.Header.Padding = new System.Windows.Forms.Padding(0, 0, 4, 0);
            this.linerPanel3.Header.Text = "";
            this.linerPanel3.Header.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linerPanel3.Header.Visible = false;
            this.linerPanel3.Header.Width = 150;
            this.linerPanel3.Location = new System.Drawing.Point(0, 545);
            this.linerPanel3.Name = "linerPanel3";
            this.linerPanel3.Padding = new System.Windows.Forms.Padding(1);
            this.linerPanel3.Size = new System.Drawing.Size(816, 40);
            this.linerPanel3.TabIndex = 109;
            this.linerPanel3.UnderlineColor = System.Drawing.SystemColors.ControlDark;
            this.linerPanel3.UnderlineVisible = false;
            // 
            // btnFileAssoc
            // 
            this.btnFileAssoc.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnFileAssoc.BackgroundImage")));
            this.btnFileAssoc.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnFileAssoc.BackgroundSize = 0;
            this.btnFileAssoc.DisabledImage = null;
            this.btnFileAssoc.EnabledImage = null;
            this.btnFileAssoc.FillColor = System.Drawing.Color.Transparent;
            this.btnFileAssoc.FillColor2 = System.Drawing.Color.Transparent;
            this.linerPanel3.SetHorizontalDock(this.btnFileAssoc, Ralvero.Common.UI.LinerPanelHorizontalDock.Left);
            this.btnFileAssoc.Location = new System.Drawing.Point(287, 5);
            this.btnFileAssoc.Name = "btnFileAssoc";
            this.btnFileAssoc.Size = new System.Drawing.Size(175, 31);
            this.btnFileAssoc.Style = Ralvero.Common.UI.ButtonStyle.Normal;
            this.btnFileAssoc.TabIndex = 33;
            this.btnFileAssoc.Text = "||拡張子関連付け||";
            this.btnFileAssoc.UseVisualStyleBackColor = true;
            this.linerPanel3.SetVerticalDock(this.btnFileAssoc, Ralvero.Common.UI.LinerPanelVerticalDock.Center);
            this.btnFileAssoc.Click += new System.EventHandler(this.btnFileAssoc_Click);
            // 
            // label6
            // 
            this.linerPanel3.SetHorizontalDock(this.label6, Ralvero.Common.UI.LinerPanelHorizontalDock.Left);
            this.label6.Location = new System.Drawing.Point(1, 1);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(274, 38);
            this.label6.TabIndex = 34;
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.linerPanel3.SetVerticalDock(this.label6, Ralvero.Common.UI.LinerPanelVerticalDock.Fill);
            // 
            // label3
            // 
            this.linerPanel3.SetHorizontalDock(this.label3, Ralvero.Common.UI.LinerPanelHorizontalDock.Left);
            this.label3.Location = new System.Drawing.Point(275, 1);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(12, 38);
            this.label3.TabIndex = 32;
            this.label3.Text = "\u3000";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.linerPanel3.SetVerticalDock(this.label3, Ralvero.Common.UI.LinerPanelVerticalDock.Fill);
            // 
            // caption1
            // 
            this.caption1.CaptionBackColor = System.Drawing.Color.Empty;
            this.caption1.Dock = System.Windows.Forms.DockStyle.Top;
            this.caption1.Location = new System.Drawing.Point(0, 518);
            this.caption1.Name = "caption1";
            this.caption1.Size = new System.Drawing.Size(816, 27);
            this.caption1.Style = Ralvero.Common.UI.CaptionStyle.Normal;
            this.caption1.TabIndex = 108;
            this.caption1.TabStop = false;
            this.caption1.Text = "||ショートカットファイル||";
            // 
            // linerPanel6
            // 
            this.linerPanel6.Controls.Add(this.btnScrollWidth);
            this.linerPanel6.Controls.Add(this.label13);
            this.linerPanel6.Controls.Add(this.label12);
            this.linerPanel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.linerPanel6.Header.FontSize = 0F;
            this.linerPanel6.Header.ForeColor = System.Drawing.SystemColors.ControlText;
            this.linerPanel6.Header.Padding = new System.Windows.Forms.Padding(0, 0, 4, 0);
            this.linerPanel6.Header.Text = "";
            this.linerPanel6.Header.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linerPanel6.Header.Visible = false;
            this.linerPanel6.Header.Width = 150;
            this.linerPanel6.Location = new System.Drawing.Point(0, 478);
            this.linerPanel6.Name = "linerPanel6";
            this.linerPanel6.Padding = new System.Windows.Forms.Padding(1);
            this.linerPanel6.Size = new System.Drawing.Size(816, 40);
            this.linerPanel6.TabIndex = 113;
            this.linerPanel6.UnderlineColor = System.Drawing.SystemColors.ControlDark;
            this.linerPanel6.UnderlineVisible = false;
            // 
            // btnScrollWidth
            // 
            this.btnScrollWidth.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnScrollWidth.BackgroundImage")));
            this.btnScrollWidth.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnScrollWidth.BackgroundSize = 0;
            this.btnScrollWidth.DisabledImage = null;
            this.btnScrollWidth.EnabledImage = null;
            this.btnScrollWidth.FillColor = System.Drawing.Color.Transparent;
            this.btnScrollWidth.FillColor2 = System.Drawing.Color.Transparent;
            this.linerPanel6.SetHorizontalDock(this.btnScrollWidth, Ralvero.Common.UI.LinerPanelHorizontalDock.Left);
            this.btnScrollWidth.Location = new System.Drawing.Point(287, 5);
            this.btnScrollWidth.Name = "btnScrollWidth";
            this.btnScrollWidth.Size = new System.Drawing.Size(175, 31);
            this.btnScrollWidth.Style = Ralvero.Common.UI.ButtonStyle.Normal;
            this.btnScrollWidth.TabIndex = 33;
            this.btnScrollWidth.Text = "||編集||";
            this.btnScrollWidth.UseVisualStyleBackColor = true;
            this.linerPanel6.SetVerticalDock(this.btnScrollWidth, Ralvero.Common.UI.LinerPanelVerticalDock.Center);
            this.btnScrollWidth.Click += new System.EventHandler(this.btnScrollWidth_Click);
            // 
            // label12
            // 
            this.linerPanel6.SetHorizontalDock(this.label12, Ralvero.Common.UI.LinerPanelHorizontalDock.Left);
            this.label12.Location = new System.Drawing.Point(1, 1);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(274, 38);
            this.label12.TabIndex = 34;
            this.label12.Text = "||スクロールバーの幅||";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.linerPanel6.SetVerticalDock(this.label12, Ralvero.Common.UI.LinerPanelVerticalDock.Fill);
            // 
            // label13
            // 
            this.linerPanel6.SetHorizontalDock(this.label13, Ralvero.Common.UI.LinerPanelHorizontalDock.Left);
            this.label13.Location = new System.Drawing.Point(275, 1);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(12, 38);
            this.label13.TabIndex = 32;
            this.label13.Text = "\u3000";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.linerPanel6.SetVerticalDock(this.label13, Ralvero.Common.UI.LinerPanelVerticalDock.Fill);
            // 
            // linerPanel5
            // 
            this.linerPanel5.Controls.Add(this.numDesktopColCount);
            this.linerPanel5.Controls.Add(this.label10);
            this.linerPanel5.Controls.Add(this.label11);
            this.linerPanel5.Controls.Add(this.numDesktopRowCount);
            this.linerPanel5.Controls.Add(this.label9);
            this.linerPanel5.Controls.Add(this.label7);
            this.linerPanel5.Controls.Add(this.label8);
            this.linerPanel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.linerPanel5.Header.FontSize = 0F;
            this.linerPanel5.Header.ForeColor = System.Drawing.SystemColors.ControlText;
            this.linerPanel5.Header.Padding = new System.Windows.Forms.Padding(0, 0, 4, 0);
            this.linerPanel5.Header.Text = "";
            this.linerPanel5.Header.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linerPanel5.Header.Visible = false;
            this.linerPanel5.Header.Width = 150;
            this.linerPanel5.Location = new System.Drawing.Point(0, 440);
            this.linerPanel5.Name = "linerPanel5";
            this.linerPanel5.Padding = new System.Windows.Forms.Padding(1);
            this.linerPanel5.Size = new System.Drawing.Size(816, 38);
            this.linerPanel5.TabIndex = 111;
            this.linerPanel5.UnderlineColor = System.Drawing.SystemColors.ControlDark;
            this.linerPanel5.UnderlineVisible = false;
            // 
            // numDesktopColCount
            // 
            this.linerPanel5.SetHorizontalDock(this.numDesktopColCount, Ralvero.Common.UI.LinerPanelHorizontalDock.Left);
            this.numDesktopColCount.Increment = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numDesktopColCount.Location = new System.Drawing.Point(547, 8);
            this.numDesktopColCount.Name = "numDesktopColCount";
            this.numDesktopColCount.Size = new System.Drawing.Size(100, 23);
            this.numDesktopColCount.TabIndex = 34;
            this.numDesktopColCount.Text = "0";
            this.numDesktopColCount.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.linerPanel5.SetVerticalDock(this.numDesktopColCount, Ralvero.Common.UI.LinerPanelVerticalDock.Center);
            this.numDesktopColCount.Validated += new System.EventHandler(this.ctrl_Change);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.linerPanel5.SetHorizontalDock(this.label10, Ralvero.Common.UI.LinerPanelHorizontalDock.Left);
            this.label10.Location = new System.Drawing.Point(492, 11);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(55, 16);
            this.label10.TabIndex = 33;
            this.label10.Text = "||列数||";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.linerPanel5.SetVerticalDock(this.label10, Ralvero.Common.UI.LinerPanelVerticalDock.Center);
            // 
            // label11
            // 
            this.linerPanel5.SetHorizontalDock(this.label11, Ralvero.Common.UI.LinerPanelHorizontalDock.Left);
            this.label11.Location = new System.Drawing.Point(442, 1);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(50, 36);
            this.label11.TabIndex = 36;
            this.label11.Text = "☓";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.linerPanel5.SetVerticalDock(this.label11, Ralvero.Common.UI.LinerPanelVerticalDock.Fill);
            // 
            // numDesktopRowCount
            // 
            this.linerPanel5.SetHorizontalDock(this.numDesktopRowCount, Ralvero.Common.UI.LinerPanelHorizontalDock.Left);
            this.numDesktopRowCount.Increment = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numDesktopRowCount.Location = new System.Drawing.Point(342, 8);
            this.numDesktopRowCount.Name = "numDesktopRowCount";
            this.numDesktopRowCount.Size = new System.Drawing.Size(100, 23);
            this.numDesktopRowCount.TabIndex = 35;
            this.numDesktopRowCount.Text = "0";
            this.numDesktopRowCount.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.linerPanel5.SetVerticalDock(this.numDesktopRowCount, Ralvero.Common.UI.LinerPanelVerticalDock.Center);
            this.numDesktopRowCount.Validated += new System.EventHandler(this.ctrl_Change);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.linerPanel5.SetHorizontalDock(this.label9, Ralvero.Common.UI.LinerPanelHorizontalDock.Left);
            this.label9.Location = new System.Drawing.Point(287, 11);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(55, 16);
            this.label9.TabIndex = 32;
            this.label9.Text = "||行数||";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.linerPanel5.SetVerticalDock(this.label9, Ralvero.Common.UI.LinerPanelVerticalDock.Center);
            // 
            // label7
            // 
            this.linerPanel5.SetHorizontalDock(this.label7, Ralvero.Common.UI.LinerPanelHorizontalDock.Left);
            this.label7.Location = new System.Drawing.Point(275, 1);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(12, 36);
            this.label7.TabIndex = 31;
            this.label7.Text = "\u3000";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.linerPanel5.SetVerticalDock(this.label7, Ralvero.Common.UI.LinerPanelVerticalDock.Fill);
            // 
            // label8
            // 
            this.linerPanel5.SetHorizontalDock(this.label8, Ralvero.Common.UI.LinerPanelHorizontalDock.Left);
            this.label8.Location = new System.Drawing.Point(1, 1);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(274, 36);
            this.label8.TabIndex = 1;
            this.label8.Text = "||メニュー画面(デスクトップ)のレイアウト||";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.linerPanel5.SetVerticalDock(this.label8, Ralvero.Common.UI.LinerPanelVerticalDock.Fill);
            // 
            // linerPanel4
            // 
            this.linerPanel4.Controls.Add(this.blnCanShowDisposalMachine);
            this.linerPanel4.Controls.Add(this.label4);
            this.linerPanel4.Controls.Add(this.label5);
            this.linerPanel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.linerPanel4.Header.FontSize = 0F;
            this.linerPanel4.Header.ForeColor = System.Drawing.SystemColors.ControlText;
            this.linerPanel4.Header.Padding = new System.Windows.Forms.Padding(0, 0, 4, 0);
            this.linerPanel4.Header.Text = "";
            this.linerPanel4.Header.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linerPanel4.Header.Visible = false;
            this.linerPanel4.Header.Width = 150;
            this.linerPanel4.Location = new System.Drawing.Point(0, 400);
            this.linerPanel4.Name = "linerPanel4";
            this.linerPanel4.Padding = new System.Windows.Forms.Padding(1);
            this.linerPanel4.Size = new System.Drawing.Size(816, 40);
            this.linerPanel4.TabIndex = 110;
            this.linerPanel4.UnderlineColor = System.Drawing.SystemColors.ControlDark;
            this.linerPanel4.UnderlineVisible = false;
            // 
            // blnCanShowDisposalMachine
            // 
            this.blnCanShowDisposalMachine.FalseText = "||しない||";
            this.linerPanel4.SetHorizontalDock(this.blnCanShowDisposalMachine, Ralvero.Common.UI.LinerPanelHorizontalDock.Left);
            this.blnCanShowDisposalMachine.IsVertical = false;
            this.blnCanShowDisposalMachine.Location = new System.Drawing.Point(287, 1);
            this.blnCanShowDisposalMachine.Name = "blnCanShowDisposalMachine";
            this.blnCanShowDisposalMachine.ReversArrange = false;
            this.blnCanShowDisposalMachine.Size = new System.Drawing.Size(248, 38);
            this.blnCanShowDisposalMachine.Style = Ralvero.Common.UI.BoolBoxStyle.Normal;
            this.blnCanShowDisposalMachine.TabIndex = 2;
            this.blnCanShowDisposalMachine.TrueText = "||する||";
            this.blnCanShowDisposalMachine.Value = true;
            this.linerPanel4.SetVerticalDock(this.blnCanShowDisposalMachine, Ralvero.Common.UI.LinerPanelVerticalDock.Fill);
            this.blnCanShowDisposalMachine.ValueChanged += new System.EventHandler(this.ctrl_Change);
            // 
            // label4
            // 
            this.linerPanel4.SetHorizontalDock(this.label4, Ralvero.Common.UI.LinerPanelHorizontalDock.Left);
            this.label4.Location = new System.Drawing.Point(275, 1);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(12, 38);
            this.label4.TabIndex = 31;
            this.label4.Text = "\u3000";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.linerPanel4.SetVerticalDock(this.label4, Ralvero.Common.UI.LinerPanelVerticalDock.Fill);
            // 
            // label5
            // 
            this.linerPanel4.SetHorizontalDock(this.label5, Ralvero.Common.UI.LinerPanelHorizontalDock.Left);
            this.label5.Location = new System.Drawing.Point(1, 1);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(274, 38);
            this.label5.TabIndex = 1;
            this.label5.Text = "||廃棄設備の表示||";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.linerPanel4.SetVerticalDock(this.label5, Ralvero.Common.UI.LinerPanelVerticalDock.Fill);
            // 
            // ctrlUserinfo
            // 
            this.ctrlUserinfo.AutoSize = true;
            this.ctrlUserinfo.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ctrlUserinfo.Config = null;
            this.ctrlUserinfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.ctrlUserinfo.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ctrlUserinfo.HeaderWidth = 274;
            this.ctrlUserinfo.IsMaintenance = false;
            this.ctrlUserinfo.Location = new System.Drawing.Point(0, 80);
            this.ctrlUserinfo.Name = "ctrlUserinfo";
            this.ctrlUserinfo.Size = new System.Drawing.Size(816, 320);
            this.ctrlUserinfo.TabIndex = 107;
            // 
            // linerPanel2
            // 
            this.linerPanel2.Controls.Add(this.cboLanguage);
            this.linerPanel2.Controls.Add(this.label1);
            this.linerPanel2.Controls.Add(this.label2);
            this.linerPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.linerPanel2.Header.FontSize = 0F;
            this.linerPanel2.Header.ForeColor = System.Drawing.SystemColors.ControlText;
            this.linerPanel2.Header.Padding = new System.Windows.Forms.Padding(0, 0, 4, 0);
            this.linerPanel2.Header.Text = "";
            this.linerPanel2.Header.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linerPanel2.Header.Visible = false;
            this.linerPanel2.Header.Width = 150;
            this.linerPanel2.Location = new System.Drawing.Point(0, 40);
            this.linerPanel2.Name = "linerPanel2";
            this.linerPanel2.Padding = new System.Windows.Forms.Padding(1);
            this.linerPanel2.Size = new System.Drawing.Size(816, 40);
            this.linerPanel2.TabIndex = 3;
            this.linerPanel2.UnderlineColor = System.Drawing.SystemColors.ControlDark;
            this.linerPanel2.UnderlineVisible = false;
            // 
            // cboLanguage
            // 
            this.cboLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboLanguage.FormattingEnabled = true;
            this.linerPanel2.SetHorizontalDock(this.cboLanguage, Ralvero.Common.UI.LinerPanelHorizontalDock.Left);
            this.cboLanguage.Location = new System.Drawing.Point(287, 10);
            this.cboLanguage.Name = "cboLanguage";
            this.cboLanguage.Size = new System.Drawing.Size(175, 20);
            this.cboLanguage.TabIndex = 1;
            this.linerPanel2.SetVerticalDock(this.cboLanguage, Ralvero.Common.UI.LinerPanelVerticalDock.Center);
            this.cboLanguage.SelectedValueChanged += new System.EventHandler(this.ctrl_Change);
            // 
            // label1
            // 
            this.linerPanel2.SetHorizontalDock(this.label1, Ralvero.Common.UI.LinerPanelHorizontalDock.Left);
            this.label1.Location = new System.Drawing.Point(275, 1);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(12, 38);
            this.label1.TabIndex = 32;
            this.label1.Text = "\u3000";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.linerPanel2.SetVerticalDock(this.label1, Ralvero.Common.UI.LinerPanelVerticalDock.Fill);
            // 
            // label2
            // 
            this.linerPanel2.SetHorizontalDock(this.label2, Ralvero.Common.UI.LinerPanelHorizontalDock.Left);
            this.label2.Location = new System.Drawing.Point(1, 1);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(274, 38);
            this.label2.TabIndex = 0;
            this.label2.Text = "||表示言語||";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.linerPanel2.SetVerticalDock(this.label2, Ralvero.Common.UI.LinerPanelVerticalDock.Fill);
            // 
            // linerPanel1
            // 
            this.linerPanel1.Controls.Add(this.bolKeybordAutoPop);
            this.linerPanel1.Controls.Add(this.label37);
            this.linerPanel1.Controls.Add(this.labelEx6);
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
            this.linerPanel1.Padding = new System.Windows.Forms.Padding(1);
            this.linerPanel1.Size = new System.Drawing.Size(816, 40);
            this.linerPanel1.TabIndex = 0;
            this.linerPanel1.UnderlineColor = System.Drawing.SystemColors.ControlDark;
            this.linerPanel1.UnderlineVisible = false;
            // 
            // bolKeybordAutoPop
            // 
            this.bolKeybordAutoPop.FalseText = "||無効||";
            this.linerPanel1.SetHorizontalDock(this.bolKeybordAutoPop, Ralvero.Common.UI.LinerPanelHorizontalDock.Left);
            this.bolKeybordAutoPop.IsVertical = false;
            this.bolKeybordAutoPop.Location = new System.Drawing.Point(287, 1);
            this.bolKeybordAutoPop.Name = "bolKeybordAutoPop";
            this.bolKeybordAutoPop.ReversArrange = false;
            this.bolKeybordAutoPop.Size = new System.Drawing.Size(248, 38);
            this.bolKeybordAutoPop.Style = Ralvero.Common.UI.BoolBoxStyle.Normal;
            this.bolKeybordAutoPop.TabIndex = 2;
            this.bolKeybordAutoPop.TrueText = "||有効||";
            this.bolKeybordAutoPop.Value = true;
            this.linerPanel1.SetVerticalDock(this.bolKeybordAutoPop, Ralvero.Common.UI.LinerPanelVerticalDock.Fill);
            this.bolKeybordAutoPop.ValueChanged += new System.EventHandler(this.ctrl_Change);
            // 
            // label37
            // 
            this.linerPanel1.SetHorizontalDock(this.label37, Ralvero.Common.UI.LinerPanelHorizontalDock.Left);
            this.label37.Location = new System.Drawing.Point(275, 1);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(12, 38);
            this.label37.TabIndex = 31;
            this.label37.Text = "\u3000";
            this.label37.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.linerPanel1.SetVerticalDock(this.label37, Ralvero.Common.UI.LinerPanelVerticalDock.Fill);
            // 
            // labelEx6
            // 
            this.linerPanel1.SetHorizontalDock(this.labelEx6, Ralvero.Common.UI.LinerPanelHorizontalDock.Left);
            this.labelEx6.Location = new System.Drawing.Point(1, 1);
            this.labelEx6.Name = "labelEx6";
            this.labelEx6.Size = new System.Drawing.Size(274, 38);
            this.labelEx6.TabIndex = 1;
            this.labelEx6.Text = "||タッチキーボード自動ポップアップ||";
            this.labelEx6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.linerPanel1.SetVerticalDock(this.labelEx6, Ralvero.Common.UI.LinerPanelVerticalDock.Fill);
            // 
            // dataGridViewTextBoxColumn1
            // 
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
            this.dataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewTextBoxColumn1.HeaderText = "||名称||";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn1.Width = 160;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn2.HeaderText = "||フォルダ||";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // AppConfigCtrl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panelEx1);
            this.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Name = "AppConfigCtrl";
            this.Size = new System.Drawing.Size(850, 620);
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            this.pnlProxy.ResumeLayout(false);
            this.pnlProxy.PerformLayout();
            this.linerPanel3.ResumeLayout(false);
            this.linerPanel6.ResumeLayout(false);
            this.linerPanel5.ResumeLayout(false);
            this.linerPanel5.PerformLayout();
            this.linerPanel4.ResumeLayout(false);
            this.linerPanel2.ResumeLayout(false);
            this.linerPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Ralvero.Common.UI.PanelEx panelEx1;
        private Ralvero.Common.UI.LinerPanel linerPanel1;
        private Ralvero.Common.UI.BoolBox bolKeybordAutoPop;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label labelEx6;
        private Ralvero.Common.UI.LinerPanel linerPanel2;
        private System.Windows.Forms.ComboBox cboLanguage;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private Ralvero.VALVARIO.KMLib.Controls.UserInfoCtrl ctrlUserinfo;
        private Ralvero.Common.UI.LinerPanel linerPanel3;
        private Ralvero.VALVARIO.KMLib.Controls.KmButton btnFileAssoc;
        private System.Windows.Forms.Label label3;
        private Ralvero.Common.UI.Caption caption1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private Ralvero.Common.UI.LinerPanel linerPanel4;
        private Ralvero.Common.UI.BoolBox blnCanShowDisposalMachine;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private Ralvero.Common.UI.LinerPanel linerPanel5;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private Ralvero.Common.UI.NumericBox numDesktopColCount;
        private System.Windows.Forms.Label label11;
        private Ralvero.Common.UI.NumericBox numDesktopRowCount;
        private System.Windows.Forms.Panel pnlProxy;
        private Ralvero.Common.UI.Caption caption2;
        private Ralvero.VALVARIO.KMLib.ProxyConfigs.ProxyConfigCtrl ctrlProxy;
        private Ralvero.Common.UI.LinerPanel linerPanel6;
        private Ralvero.VALVARIO.KMLib.Controls.KmButton btnScrollWidth;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
    }
}
