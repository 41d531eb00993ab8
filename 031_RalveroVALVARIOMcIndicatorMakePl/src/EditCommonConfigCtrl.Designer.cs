namespace Ralvero.VALVARIO.McIndicatorMakePlugin.Ctrls
{
    partial class EditCommonConfigCtrl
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditCommonConfigCtrl));
            this.pnlRoot = new System.Windows.Forms.Panel();
            this.pnlNotifys = new System.Windows.Forms.Panel();
            this.linerPanel17 = new Ralvero.Common.UI.LinerPanel();
            this.cbxNotifyCondType = new System.Windows.Forms.ComboBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.nbxNotifyCondValue = new Ralvero.Common.UI.NumericBox();
            this.label5 = new System.Windows.Forms.Label();
            this.linerPanel5 = new Ralvero.Common.UI.LinerPanel();
            this.cboNotiType = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.linerPanel10 = new Ralvero.Common.UI.LinerPanel();
            this.bbxNotifyEnabled = new Ralvero.Common.UI.BoolBox();
            this.caption2 = new Ralvero.Common.UI.Caption();
            this.pnlMinValidValue = new System.Windows.Forms.Panel();
            this.linerPanel4 = new Ralvero.Common.UI.LinerPanel();
            this.label4 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.numMinCutOffValue = new Ralvero.Common.UI.NumericBox();
            this.label1 = new System.Windows.Forms.Label();
            this.linerPanel6 = new Ralvero.Common.UI.LinerPanel();
            this.bolMinCutOffEnable = new Ralvero.Common.UI.BoolBox();
            this.label3 = new System.Windows.Forms.Label();
            this.capMin = new Ralvero.Common.UI.Caption();
            this.pnlAmpMulti = new Ralvero.Common.UI.LinerPanel();
            this.linerPanel2 = new Ralvero.Common.UI.LinerPanel();
            this.chkAggMin = new Ralvero.VALVARIO.KMLib.Controls.KmCheckBox();
            this.chkAggMax = new Ralvero.VALVARIO.KMLib.Controls.KmCheckBox();
            this.chkAggMean = new Ralvero.VALVARIO.KMLib.Controls.KmCheckBox();
            this.caption1 = new Ralvero.Common.UI.Caption();
            this.linerPanel1 = new Ralvero.Common.UI.LinerPanel();
            this.tbxIndicatorName = new System.Windows.Forms.TextBox();
            this.caption3 = new Ralvero.Common.UI.Caption();
            this.editor = new Ralvero.Common.UI.Editor(this.components);
            this.pnlRoot.SuspendLayout();
            this.pnlNotifys.SuspendLayout();
            this.linerPanel17.SuspendLayout();
            this.linerPanel5.SuspendLayout();
            this.linerPanel10.SuspendLayout();
            this.pnlMinValidValue.SuspendLayout();
            this.linerPanel4.SuspendLayout();
            this.linerPanel6.SuspendLayout();
            this.pnlAmpMulti.SuspendLayout();
            this.linerPanel2.SuspendLayout();
            this.linerPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlRoot
            // 
            this.pnlRoot.AutoScroll = true;
            this.pnlRoot.Controls.Add(this.pnlNotifys);
            this.pnlRoot.Controls.Add(this.linerPanel10);
            this.pnlRoot.Controls.Add(this.caption2);
            this.pnlRoot.Controls.Add(this.pnlMinValidValue);
            this.pnlRoot.Controls.Add(this.capMin);
            this.pnlRoot.Controls.Add(this.pnlAmpMulti);
            this.pnlRoot.Controls.Add(this.caption1);
            this.pnlRoot.Controls.Add(this.linerPanel1);
            this.pnlRoot.Controls.Add(this.caption3);
            this.pnlRoot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlRoot.Location = new System.Drawing.Point(0, 0);
            this.pnlRoot.Name = "pnlRoot";
            this.pnlRoot.Padding = new System.Windows.Forms.Padding(3);
            this.pnlRoot.Size = new System.Drawing.Size(659, 635);
            this.pnlRoot.TabIndex = 4;
            // 
            // pnlNotifys
            // 
            this.pnlNotifys.AutoSize = true;
            this.pnlNotifys.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlNotifys.Controls.Add(this.linerPanel17);
            this.pnlNotifys.Controls.Add(this.linerPanel5);
            this.pnlNotifys.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlNotifys.Location = new System.Drawing.Point(3, 466);
            this.pnlNotifys.Name = "pnlNotifys";
            this.pnlNotifys.Size = new System.Drawing.Size(653, 100);
            this.pnlNotifys.TabIndex = 4;
            // 
            // linerPanel17
            // 
            this.linerPanel17.Controls.Add(this.cbxNotifyCondType);
            this.linerPanel17.Controls.Add(this.panel1);
            this.linerPanel17.Controls.Add(this.nbxNotifyCondValue);
            this.linerPanel17.Controls.Add(this.label5);
            this.linerPanel17.Dock = System.Windows.Forms.DockStyle.Top;
            this.linerPanel17.Header.FontSize = 0F;
            this.linerPanel17.Header.ForeColor = System.Drawing.SystemColors.ControlText;
            this.linerPanel17.Header.Padding = new System.Windows.Forms.Padding(0, 0, 4, 0);
            this.linerPanel17.Header.Text = "";
            this.linerPanel17.Header.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linerPanel17.Header.Visible = false;
            this.linerPanel17.Header.Width = 150;
            this.linerPanel17.Location = new System.Drawing.Point(0, 50);
            this.linerPanel17.Name = "linerPanel17";
            this.linerPanel17.Size = new System.Drawing.Size(653, 50);
            this.linerPanel17.TabIndex = 7;
            this.linerPanel17.UnderlineColor = System.Drawing.SystemColors.ControlDark;
            this.linerPanel17.UnderlineVisible = false;
            // 
            // cbxNotifyCondType
            // 
            this.cbxNotifyCondType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxNotifyCondType.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cbxNotifyCondType.FormattingEnabled = true;
            this.linerPanel17.SetHorizontalDock(this.cbxNotifyCondType, Ralvero.Common.UI.LinerPanelHorizontalDock.Left);
            this.cbxNotifyCondType.Location = new System.Drawing.Point(300, 12);
            this.cbxNotifyCondType.Name = "cbxNotifyCondType";
            this.cbxNotifyCondType.Size = new System.Drawing.Size(170, 27);
            this.cbxNotifyCondType.TabIndex = 5;
            this.linerPanel17.SetVerticalDock(this.cbxNotifyCondType, Ralvero.Common.UI.LinerPanelVerticalDock.Center);
            this.cbxNotifyCondType.SelectedValueChanged += new System.EventHandler(this.ctrl_Change);
            this.cbxNotifyCondType.Validated += new System.EventHandler(this.ctrl_Change);
            // 
            // panel1
            // 
            this.linerPanel17.SetHorizontalDock(this.panel1, Ralvero.Common.UI.LinerPanelHorizontalDock.Left);
            this.panel1.Location = new System.Drawing.Point(290, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(10, 50);
            this.panel1.TabIndex = 7;
            this.linerPanel17.SetVerticalDock(this.panel1, Ralvero.Common.UI.LinerPanelVerticalDock.Center);
            // 
            // nbxNotifyCondValue
            // 
            this.nbxNotifyCondValue.CanInputText = true;
            this.nbxNotifyCondValue.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.linerPanel17.SetHorizontalDock(this.nbxNotifyCondValue, Ralvero.Common.UI.LinerPanelHorizontalDock.Left);
            this.nbxNotifyCondValue.Increment = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nbxNotifyCondValue.Location = new System.Drawing.Point(120, 12);
            this.nbxNotifyCondValue.Name = "nbxNotifyCondValue";
            this.nbxNotifyCondValue.Size = new System.Drawing.Size(170, 26);
            this.nbxNotifyCondValue.TabIndex = 6;
            this.nbxNotifyCondValue.Text = "0";
            this.nbxNotifyCondValue.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.linerPanel17.SetVerticalDock(this.nbxNotifyCondValue, Ralvero.Common.UI.LinerPanelVerticalDock.Center);
            this.nbxNotifyCondValue.ValueChanged += new System.EventHandler(this.ctrl_Change);
            this.nbxNotifyCondValue.Validated += new System.EventHandler(this.ctrl_Change);
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.linerPanel17.SetHorizontalDock(this.label5, Ralvero.Common.UI.LinerPanelHorizontalDock.Left);
            this.label5.Location = new System.Drawing.Point(0, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(120, 50);
            this.label5.TabIndex = 6;
            this.label5.Text = "||通知設定||";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linerPanel17.SetVerticalDock(this.label5, Ralvero.Common.UI.LinerPanelVerticalDock.Fill);
            // 
            // linerPanel5
            // 
            this.linerPanel5.Controls.Add(this.cboNotiType);
            this.linerPanel5.Controls.Add(this.label2);
            this.linerPanel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.linerPanel5.Header.FontSize = 0F;
            this.linerPanel5.Header.ForeColor = System.Drawing.SystemColors.ControlText;
            this.linerPanel5.Header.Padding = new System.Windows.Forms.Padding(0, 0, 4, 0);
            this.linerPanel5.Header.Text = "";
            this.linerPanel5.Header.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linerPanel5.Header.Visible = false;
            this.linerPanel5.Header.Width = 150;
            this.linerPanel5.Location = new System.Drawing.Point(0, 0);
            this.linerPanel5.Name = "linerPanel5";
            this.linerPanel5.Size = new System.Drawing.Size(653, 50);
            this.linerPanel5.TabIndex = 16;
            this.linerPanel5.UnderlineColor = System.Drawing.SystemColors.ControlDark;
            this.linerPanel5.UnderlineVisible = false;
            // 
            // cboNotiType
            // 
            this.cboNotiType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboNotiType.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cboNotiType.FormattingEnabled = true;
            this.linerPanel5.SetHorizontalDock(this.cboNotiType, Ralvero.Common.UI.LinerPanelHorizontalDock.Left);
            this.cboNotiType.Location = new System.Drawing.Point(120, 12);
            this.cboNotiType.Name = "cboNotiType";
            this.cboNotiType.Size = new System.Drawing.Size(170, 27);
            this.cboNotiType.TabIndex = 6;
            this.linerPanel5.SetVerticalDock(this.cboNotiType, Ralvero.Common.UI.LinerPanelVerticalDock.Center);
            this.cboNotiType.SelectionChangeCommitted += new System.EventHandler(this.ctrl_Change);
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.linerPanel5.SetHorizontalDock(this.label2, Ralvero.Common.UI.LinerPanelHorizontalDock.Left);
            this.label2.Location = new System.Drawing.Point(0, 5);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(120, 40);
            this.label2.TabIndex = 1;
            this.label2.Text = "||通知対象の値||";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linerPanel5.SetVerticalDock(this.label2, Ralvero.Common.UI.LinerPanelVerticalDock.Center);
            // 
            // linerPanel10
            // 
            this.linerPanel10.Controls.Add(this.bbxNotifyEnabled);
            this.linerPanel10.Dock = System.Windows.Forms.DockStyle.Top;
            this.linerPanel10.Header.FontSize = 0F;
            this.linerPanel10.Header.ForeColor = System.Drawing.SystemColors.ControlText;
            this.linerPanel10.Header.Padding = new System.Windows.Forms.Padding(0, 0, 4, 0);
            this.linerPanel10.Header.Text = "";
            this.linerPanel10.Header.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linerPanel10.Header.Visible = false;
            this.linerPanel10.Header.Width = 150;
            this.linerPanel10.Location = new System.Drawing.Point(3, 385);
            this.linerPanel10.Name = "linerPanel10";
            this.linerPanel10.Size = new System.Drawing.Size(653, 81);
            this.linerPanel10.TabIndex = 7;
            this.linerPanel10.UnderlineColor = System.Drawing.SystemColors.ControlDark;
            this.linerPanel10.UnderlineVisible = false;
            // 
            // bbxNotifyEnabled
            // 
            this.bbxNotifyEnabled.FalseText = "OFF";
            this.bbxNotifyEnabled.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.linerPanel10.SetHorizontalDock(this.bbxNotifyEnabled, Ralvero.Common.UI.LinerPanelHorizontalDock.Center);
            this.bbxNotifyEnabled.IsVertical = false;
            this.bbxNotifyEnabled.Location = new System.Drawing.Point(76, 0);
            this.bbxNotifyEnabled.Name = "bbxNotifyEnabled";
            this.bbxNotifyEnabled.ReversArrange = false;
            this.bbxNotifyEnabled.Size = new System.Drawing.Size(500, 81);
            this.bbxNotifyEnabled.Style = default(Ralvero.Common.UI.BoolBoxStyle);
            this.bbxNotifyEnabled.TabIndex = 5;
            this.bbxNotifyEnabled.TrueText = "ON";
            this.bbxNotifyEnabled.Value = true;
            this.linerPanel10.SetVerticalDock(this.bbxNotifyEnabled, Ralvero.Common.UI.LinerPanelVerticalDock.Fill);
            this.bbxNotifyEnabled.ValueChanged += new System.EventHandler(this.ctrl_Change);
            this.bbxNotifyEnabled.Validated += new System.EventHandler(this.ctrl_Change);
            // 
            // caption2
            // 
            this.caption2.CaptionBackColor = System.Drawing.Color.Empty;
            this.caption2.Dock = System.Windows.Forms.DockStyle.Top;
            this.caption2.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.caption2.Location = new System.Drawing.Point(3, 350);
            this.caption2.Name = "caption2";
            this.caption2.Size = new System.Drawing.Size(653, 35);
            this.caption2.Style = default(Ralvero.Common.UI.CaptionStyle);
            this.caption2.TabIndex = 12;
            this.caption2.TabStop = false;
            this.caption2.Text = "||通知||";
            // 
            // pnlMinValidValue
            // 
            this.pnlMinValidValue.AutoSize = true;
            this.pnlMinValidValue.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlMinValidValue.Controls.Add(this.linerPanel4);
            this.pnlMinValidValue.Controls.Add(this.linerPanel6);
            this.pnlMinValidValue.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlMinValidValue.Location = new System.Drawing.Point(3, 270);
            this.pnlMinValidValue.Name = "pnlMinValidValue";
            this.pnlMinValidValue.Size = new System.Drawing.Size(653, 80);
            this.pnlMinValidValue.TabIndex = 14;
            // 
            // linerPanel4
            // 
            this.linerPanel4.Controls.Add(this.label4);
            this.linerPanel4.Controls.Add(this.panel3);
            this.linerPanel4.Controls.Add(this.numMinCutOffValue);
            this.linerPanel4.Controls.Add(this.label1);
            this.linerPanel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.linerPanel4.Header.FontSize = 0F;
            this.linerPanel4.Header.ForeColor = System.Drawing.SystemColors.ControlText;
            this.linerPanel4.Header.Padding = new System.Windows.Forms.Padding(0, 0, 4, 0);
            this.linerPanel4.Header.Text = "";
            this.linerPanel4.Header.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linerPanel4.Header.Visible = false;
            this.linerPanel4.Header.Width = 150;
            this.linerPanel4.Location = new System.Drawing.Point(0, 40);
            this.linerPanel4.Name = "linerPanel4";
            this.linerPanel4.Size = new System.Drawing.Size(653, 40);
            this.linerPanel4.TabIndex = 13;
            this.linerPanel4.UnderlineColor = System.Drawing.SystemColors.ControlDark;
            this.linerPanel4.UnderlineVisible = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.linerPanel4.SetHorizontalDock(this.label4, Ralvero.Common.UI.LinerPanelHorizontalDock.Left);
            this.label4.Location = new System.Drawing.Point(270, 14);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(334, 13);
            this.label4.TabIndex = 8;
            this.label4.Text = "||*入力した値以下の値を最小値として記録しないようにします。||";
            this.linerPanel4.SetVerticalDock(this.label4, Ralvero.Common.UI.LinerPanelVerticalDock.Center);
            // 
            // panel3
            // 
            this.linerPanel4.SetHorizontalDock(this.panel3, Ralvero.Common.UI.LinerPanelHorizontalDock.Left);
            this.panel3.Location = new System.Drawing.Point(260, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(10, 40);
            this.panel3.TabIndex = 9;
            this.linerPanel4.SetVerticalDock(this.panel3, Ralvero.Common.UI.LinerPanelVerticalDock.Fill);
            // 
            // numMinCutOffValue
            // 
            this.numMinCutOffValue.CanInputText = true;
            this.numMinCutOffValue.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.linerPanel4.SetHorizontalDock(this.numMinCutOffValue, Ralvero.Common.UI.LinerPanelHorizontalDock.Left);
            this.numMinCutOffValue.Increment = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numMinCutOffValue.Location = new System.Drawing.Point(120, 7);
            this.numMinCutOffValue.Name = "numMinCutOffValue";
            this.numMinCutOffValue.Size = new System.Drawing.Size(140, 26);
            this.numMinCutOffValue.TabIndex = 7;
            this.numMinCutOffValue.Text = "0";
            this.numMinCutOffValue.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.linerPanel4.SetVerticalDock(this.numMinCutOffValue, Ralvero.Common.UI.LinerPanelVerticalDock.Center);
            this.numMinCutOffValue.Validated += new System.EventHandler(this.ctrl_Change);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.linerPanel4.SetHorizontalDock(this.label1, Ralvero.Common.UI.LinerPanelHorizontalDock.Left);
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(120, 40);
            this.label1.TabIndex = 10;
            this.label1.Text = "||除外値||";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linerPanel4.SetVerticalDock(this.label1, Ralvero.Common.UI.LinerPanelVerticalDock.Fill);
            // 
            // linerPanel6
            // 
            this.linerPanel6.Controls.Add(this.bolMinCutOffEnable);
            this.linerPanel6.Controls.Add(this.label3);
            this.linerPanel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.linerPanel6.Header.FontSize = 0F;
            this.linerPanel6.Header.ForeColor = System.Drawing.SystemColors.ControlText;
            this.linerPanel6.Header.Padding = new System.Windows.Forms.Padding(0, 0, 4, 0);
            this.linerPanel6.Header.Text = "";
            this.linerPanel6.Header.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linerPanel6.Header.Visible = false;
            this.linerPanel6.Header.Width = 150;
            this.linerPanel6.Location = new System.Drawing.Point(0, 0);
            this.linerPanel6.Name = "linerPanel6";
            this.linerPanel6.Size = new System.Drawing.Size(653, 40);
            this.linerPanel6.TabIndex = 15;
            this.linerPanel6.UnderlineColor = System.Drawing.SystemColors.ControlDark;
            this.linerPanel6.UnderlineVisible = false;
            // 
            // bolMinCutOffEnable
            // 
            this.bolMinCutOffEnable.FalseText = "||無効||";
            this.bolMinCutOffEnable.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.linerPanel6.SetHorizontalDock(this.bolMinCutOffEnable, Ralvero.Common.UI.LinerPanelHorizontalDock.Left);
            this.bolMinCutOffEnable.IsVertical = false;
            this.bolMinCutOffEnable.Location = new System.Drawing.Point(120, 0);
            this.bolMinCutOffEnable.Name = "bolMinCutOffEnable";
            this.bolMinCutOffEnable.ReversArrange = false;
            this.bolMinCutOffEnable.Size = new System.Drawing.Size(285, 40);
            this.bolMinCutOffEnable.Style = default(Ralvero.Common.UI.BoolBoxStyle);
            this.bolMinCutOffEnable.TabIndex = 6;
            this.bolMinCutOffEnable.TrueText = "||有効||";
            this.bolMinCutOffEnable.Value = true;
            this.linerPanel6.SetVerticalDock(this.bolMinCutOffEnable, Ralvero.Common.UI.LinerPanelVerticalDock.Fill);
            this.bolMinCutOffEnable.ValueChanged += new System.EventHandler(this.ctrl_Change);
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.linerPanel6.SetHorizontalDock(this.label3, Ralvero.Common.UI.LinerPanelHorizontalDock.Left);
            this.label3.Location = new System.Drawing.Point(0, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(120, 40);
            this.label3.TabIndex = 1;
            this.label3.Text = "||最小値除外設定||";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linerPanel6.SetVerticalDock(this.label3, Ralvero.Common.UI.LinerPanelVerticalDock.Center);
            // 
            // capMin
            // 
            this.capMin.CaptionBackColor = System.Drawing.Color.Empty;
            this.capMin.Dock = System.Windows.Forms.DockStyle.Top;
            this.capMin.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.capMin.Location = new System.Drawing.Point(3, 235);
            this.capMin.Name = "capMin";
            this.capMin.Size = new System.Drawing.Size(653, 35);
            this.capMin.Style = default(Ralvero.Common.UI.CaptionStyle);
            this.capMin.TabIndex = 15;
            this.capMin.TabStop = false;
            this.capMin.Text = "||最小値用設定||";
            // 
            // pnlAmpMulti
            // 
            this.pnlAmpMulti.Controls.Add(this.linerPanel2);
            this.pnlAmpMulti.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlAmpMulti.Header.FontSize = 0F;
            this.pnlAmpMulti.Header.ForeColor = System.Drawing.SystemColors.ControlText;
            this.pnlAmpMulti.Header.Padding = new System.Windows.Forms.Padding(0, 0, 4, 0);
            this.pnlAmpMulti.Header.Text = "";
            this.pnlAmpMulti.Header.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.pnlAmpMulti.Header.Visible = false;
            this.pnlAmpMulti.Header.Width = 150;
            this.pnlAmpMulti.Location = new System.Drawing.Point(3, 154);
            this.pnlAmpMulti.Name = "pnlAmpMulti";
            this.pnlAmpMulti.Size = new System.Drawing.Size(653, 81);
            this.pnlAmpMulti.TabIndex = 6;
            this.pnlAmpMulti.UnderlineColor = System.Drawing.SystemColors.ControlDark;
            this.pnlAmpMulti.UnderlineVisible = false;
            // 
            // linerPanel2
            // 
            this.linerPanel2.Controls.Add(this.chkAggMin);
            this.linerPanel2.Controls.Add(this.chkAggMax);
            this.linerPanel2.Controls.Add(this.chkAggMean);
            this.linerPanel2.Header.FontSize = 0F;
            this.linerPanel2.Header.ForeColor = System.Drawing.SystemColors.ControlText;
            this.linerPanel2.Header.Padding = new System.Windows.Forms.Padding(0, 0, 4, 0);
            this.linerPanel2.Header.Text = "";
            this.linerPanel2.Header.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linerPanel2.Header.Visible = false;
            this.linerPanel2.Header.Width = 150;
            this.pnlAmpMulti.SetHorizontalDock(this.linerPanel2, Ralvero.Common.UI.LinerPanelHorizontalDock.Center);
            this.linerPanel2.Location = new System.Drawing.Point(76, 23);
            this.linerPanel2.Name = "linerPanel2";
            this.linerPanel2.Size = new System.Drawing.Size(500, 35);
            this.linerPanel2.TabIndex = 4;
            this.linerPanel2.UnderlineColor = System.Drawing.SystemColors.ControlDark;
            this.linerPanel2.UnderlineVisible = false;
            this.pnlAmpMulti.SetVerticalDock(this.linerPanel2, Ralvero.Common.UI.LinerPanelVerticalDock.Center);
            // 
            // chkAggMin
            // 
            this.chkAggMin.AutoSize = true;
            this.chkAggMin.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkAggMin.BackgroundImage")));
            this.chkAggMin.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.chkAggMin.FillColor = System.Drawing.Color.Transparent;
            this.chkAggMin.FillColor2 = System.Drawing.Color.Transparent;
            this.chkAggMin.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.linerPanel2.SetHorizontalDock(this.chkAggMin, Ralvero.Common.UI.LinerPanelHorizontalDock.Center);
            this.chkAggMin.Location = new System.Drawing.Point(375, 0);
            this.chkAggMin.Name = "chkAggMin";
            this.chkAggMin.PressColorRate = 80;
            this.chkAggMin.Size = new System.Drawing.Size(82, 35);
            this.chkAggMin.Style = default(Ralvero.Common.UI.ButtonStyle);
            this.chkAggMin.TabIndex = 16;
            this.chkAggMin.Text = "||最小||";
            this.chkAggMin.UseVisualStyleBackColor = true;
            this.linerPanel2.SetVerticalDock(this.chkAggMin, Ralvero.Common.UI.LinerPanelVerticalDock.Fill);
            this.chkAggMin.CheckedChanged += new System.EventHandler(this.ctrl_Change);
            // 
            // chkAggMax
            // 
            this.chkAggMax.AutoSize = true;
            this.chkAggMax.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkAggMax.BackgroundImage")));
            this.chkAggMax.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.chkAggMax.FillColor = System.Drawing.Color.Transparent;
            this.chkAggMax.FillColor2 = System.Drawing.Color.Transparent;
            this.chkAggMax.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.linerPanel2.SetHorizontalDock(this.chkAggMax, Ralvero.Common.UI.LinerPanelHorizontalDock.Center);
            this.chkAggMax.Location = new System.Drawing.Point(208, 0);
            this.chkAggMax.Name = "chkAggMax";
            this.chkAggMax.PressColorRate = 80;
            this.chkAggMax.Size = new System.Drawing.Size(82, 35);
            this.chkAggMax.Style = default(Ralvero.Common.UI.ButtonStyle);
            this.chkAggMax.TabIndex = 15;
            this.chkAggMax.Text = "||最大||";
            this.chkAggMax.UseVisualStyleBackColor = true;
            this.linerPanel2.SetVerticalDock(this.chkAggMax, Ralvero.Common.UI.LinerPanelVerticalDock.Fill);
            this.chkAggMax.CheckedChanged += new System.EventHandler(this.ctrl_Change);
            // 
            // chkAggMean
            // 
            this.chkAggMean.AutoSize = true;
            this.chkAggMean.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkAggMean.BackgroundImage")));
            this.chkAggMean.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.chkAggMean.FillColor = System.Drawing.Color.Transparent;
            this.chkAggMean.FillColor2 = System.Drawing.Color.Transparent;
            this.chkAggMean.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.linerPanel2.SetHorizontalDock(this.chkAggMean, Ralvero.Common.UI.LinerPanelHorizontalDock.Center);
            this.chkAggMean.Location = new System.Drawing.Point(42, 0);
            this.chkAggMean.Name = "chkAggMean";
            this.chkAggMean.PressColorRate = 80;
            this.chkAggMean.Size = new System.Drawing.Size(82, 35);
            this.chkAggMean.Style = default(Ralvero.Common.UI.ButtonStyle);
            this.chkAggMean.TabIndex = 14;
            this.chkAggMean.Text = "||平均||";
            this.chkAggMean.UseVisualStyleBackColor = true;
            this.linerPanel2.SetVerticalDock(this.chkAggMean, Ralvero.Common.UI.LinerPanelVerticalDock.Fill);
            this.chkAggMean.CheckedChanged += new System.EventHandler(this.ctrl_Change);
            // 
            // caption1
            // 
            this.caption1.CaptionBackColor = System.Drawing.Color.Empty;
            this.caption1.Dock = System.Windows.Forms.DockStyle.Top;
            this.caption1.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.caption1.Location = new System.Drawing.Point(3, 119);
            this.caption1.Name = "caption1";
            this.caption1.Size = new System.Drawing.Size(653, 35);
            this.caption1.Style = default(Ralvero.Common.UI.CaptionStyle);
            this.caption1.TabIndex = 11;
            this.caption1.TabStop = false;
            this.caption1.Text = "||集計方法||";
            // 
            // linerPanel1
            // 
            this.linerPanel1.Controls.Add(this.tbxIndicatorName);
            this.linerPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.linerPanel1.Header.FontSize = 0F;
            this.linerPanel1.Header.ForeColor = System.Drawing.SystemColors.ControlText;
            this.linerPanel1.Header.Padding = new System.Windows.Forms.Padding(0, 0, 4, 0);
            this.linerPanel1.Header.Text = "";
            this.linerPanel1.Header.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linerPanel1.Header.Visible = false;
            this.linerPanel1.Header.Width = 150;
            this.linerPanel1.Location = new System.Drawing.Point(3, 38);
            this.linerPanel1.Name = "linerPanel1";
            this.linerPanel1.Size = new System.Drawing.Size(653, 81);
            this.linerPanel1.TabIndex = 0;
            this.linerPanel1.UnderlineColor = System.Drawing.SystemColors.ControlDark;
            this.linerPanel1.UnderlineVisible = false;
            // 
            // tbxIndicatorName
            // 
            this.tbxIndicatorName.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.linerPanel1.SetHorizontalDock(this.tbxIndicatorName, Ralvero.Common.UI.LinerPanelHorizontalDock.Center);
            this.tbxIndicatorName.Location = new System.Drawing.Point(76, 27);
            this.tbxIndicatorName.Name = "tbxIndicatorName";
            this.tbxIndicatorName.Size = new System.Drawing.Size(500, 26);
            this.tbxIndicatorName.TabIndex = 3;
            this.linerPanel1.SetVerticalDock(this.tbxIndicatorName, Ralvero.Common.UI.LinerPanelVerticalDock.Center);
            this.tbxIndicatorName.TextChanged += new System.EventHandler(this.ctrl_Change);
            this.tbxIndicatorName.Validated += new System.EventHandler(this.ctrl_Change);
            // 
            // caption3
            // 
            this.caption3.CaptionBackColor = System.Drawing.Color.Empty;
            this.caption3.Dock = System.Windows.Forms.DockStyle.Top;
            this.caption3.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.caption3.Location = new System.Drawing.Point(3, 3);
            this.caption3.Name = "caption3";
            this.caption3.Size = new System.Drawing.Size(653, 35);
            this.caption3.Style = default(Ralvero.Common.UI.CaptionStyle);
            this.caption3.TabIndex = 4;
            this.caption3.TabStop = false;
            this.caption3.Text = "||管理指標名称||";
            // 
            // editor
            // 
            this.editor.ConfigToCtl += new System.EventHandler(this.editor_ConfigToCtl);
            this.editor.CtlToConfig += new System.EventHandler(this.editor_CtlToConfig);
            this.editor.Validate += new System.EventHandler(this.editor_Validate);
            // 
            // EditCommonConfigCtrl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.pnlRoot);
            this.Name = "EditCommonConfigCtrl";
            this.Size = new System.Drawing.Size(659, 635);
            this.pnlRoot.ResumeLayout(false);
            this.pnlRoot.PerformLayout();
            this.pnlNotifys.ResumeLayout(false);
            this.linerPanel17.ResumeLayout(false);
            this.linerPanel17.PerformLayout();
            this.linerPanel5.ResumeLayout(false);
            this.linerPanel10.ResumeLayout(false);
            this.pnlMinValidValue.ResumeLayout(false);
            this.linerPanel4.ResumeLayout(false);
            this.linerPanel4.PerformLayout();
            this.linerPanel6.ResumeLayout(false);
            this.pnlAmpMulti.ResumeLayout(false);
            this.linerPanel2.ResumeLayout(false);
            this.linerPanel2.PerformLayout();
            this.linerPanel1.ResumeLayout(false);
            this.linerPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel pnlRoot;
        private System.Windows.Forms.Panel pnlNotifys;
        private Ralvero.Common.UI.LinerPanel linerPanel17;
        private Ralvero.Common.UI.LinerPanel linerPanel10;
        private Ralvero.Common.UI.LinerPanel pnlAmpMulti;
        private Ralvero.Common.UI.LinerPanel linerPanel1;
        private Ralvero.Common.UI.Caption caption3;
        private Ralvero.Common.UI.Caption caption1;
        private System.Windows.Forms.TextBox tbxIndicatorName;
        private Ralvero.Common.UI.BoolBox bbxNotifyEnabled;
        private Ralvero.Common.UI.Caption caption2;
        private Ralvero.Common.UI.NumericBox nbxNotifyCondValue;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ComboBox cbxNotifyCondType;
        private Ralvero.Common.UI.Editor editor;
        private Ralvero.Common.UI.LinerPanel linerPanel2;
        private Ralvero.Common.UI.LinerPanel linerPanel4;
        private System.Windows.Forms.Panel pnlMinValidValue;
        private Ralvero.Common.UI.NumericBox numMinCutOffValue;
        private Ralvero.Common.UI.LinerPanel linerPanel6;
        private Ralvero.Common.UI.Caption capMin;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel panel3;
        private Ralvero.Common.UI.BoolBox bolMinCutOffEnable;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private Ralvero.VALVARIO.KMLib.Controls.KmCheckBox chkAggMin;
        private Ralvero.VALVARIO.KMLib.Controls.KmCheckBox chkAggMax;
        private Ralvero.VALVARIO.KMLib.Controls.KmCheckBox chkAggMean;
        private Ralvero.Common.UI.LinerPanel linerPanel5;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cboNotiType;
        private System.Windows.Forms.Label label5;
    }
}
