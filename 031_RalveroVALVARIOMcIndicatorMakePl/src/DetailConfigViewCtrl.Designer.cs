namespace Ralvero.VALVARIO.McIndicatorMakePlugin.Ctrls
{
    partial class DetailConfigViewCtrl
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
            this.pnlRoot = new System.Windows.Forms.Panel();
            this.markDown = new Ralvero.Common.UI.MarkdownView();
            this.capProcessForAll = new Ralvero.Common.UI.Caption();
            this.pnlNotifys = new System.Windows.Forms.Panel();
            this.linerPanel17 = new Ralvero.Common.UI.LinerPanel();
            this.lblNotifyCond = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.linerPanel5 = new Ralvero.Common.UI.LinerPanel();
            this.lblNotifyType = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.linerPanel10 = new Ralvero.Common.UI.LinerPanel();
            this.lblNotifyEabled = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.lpMinCutoffValue = new Ralvero.Common.UI.LinerPanel();
            this.lblCutOffValue = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.pnlAmpMulti = new Ralvero.Common.UI.LinerPanel();
            this.lblAggregateType = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.pnlSensors = new System.Windows.Forms.Panel();
            this.linerPanel7 = new Ralvero.Common.UI.LinerPanel();
            this.lblSensorAggregateTarget = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.pnlProcesses = new System.Windows.Forms.Panel();
            this.linerPanel15 = new Ralvero.Common.UI.LinerPanel();
            this.lblTargetRow = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.linerPanel4 = new Ralvero.Common.UI.LinerPanel();
            this.lblTargetPrgNo = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.linerPanel6 = new Ralvero.Common.UI.LinerPanel();
            this.lblTargetValue = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.pnlPointPgConfig = new System.Windows.Forms.Panel();
            this.linerPanel3 = new Ralvero.Common.UI.LinerPanel();
            this.lblTargetData = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.linerPanel2 = new Ralvero.Common.UI.LinerPanel();
            this.lblMc = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.linerPanel1 = new Ralvero.Common.UI.LinerPanel();
            this.lblIndicatorName = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlCalcRange = new Ralvero.Common.UI.LinerPanel();
            this.lblCalcRange = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.pnlRoot.SuspendLayout();
            this.pnlNotifys.SuspendLayout();
            this.linerPanel17.SuspendLayout();
            this.linerPanel5.SuspendLayout();
            this.linerPanel10.SuspendLayout();
            this.lpMinCutoffValue.SuspendLayout();
            this.pnlAmpMulti.SuspendLayout();
            this.pnlSensors.SuspendLayout();
            this.linerPanel7.SuspendLayout();
            this.pnlProcesses.SuspendLayout();
            this.linerPanel15.SuspendLayout();
            this.linerPanel4.SuspendLayout();
            this.linerPanel6.SuspendLayout();
            this.pnlPointPgConfig.SuspendLayout();
            this.linerPanel3.SuspendLayout();
            this.linerPanel2.SuspendLayout();
            this.linerPanel1.SuspendLayout();
            this.pnlCalcRange.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlRoot
            // 
            this.pnlRoot.AutoScroll = true;
            this.pnlRoot.Controls.Add(this.markDown);
            this.pnlRoot.Controls.Add(this.capProcessForAll);
            this.pnlRoot.Controls.Add(this.pnlNotifys);
            this.pnlRoot.Controls.Add(this.linerPanel10);
            this.pnlRoot.Controls.Add(this.lpMinCutoffValue);
            this.pnlRoot.Controls.Add(this.pnlAmpMulti);
            this.pnlRoot.Controls.Add(this.pnlSensors);
            this.pnlRoot.Controls.Add(this.pnlProcesses);
            this.pnlRoot.Controls.Add(this.linerPanel6);
            this.pnlRoot.Controls.Add(this.pnlCalcRange);
            this.pnlRoot.Controls.Add(this.pnlPointPgConfig);
            this.pnlRoot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlRoot.Location = new System.Drawing.Point(0, 0);
            this.pnlRoot.Name = "pnlRoot";
            this.pnlRoot.Padding = new System.Windows.Forms.Padding(3);
            this.pnlRoot.Size = new System.Drawing.Size(305, 694);
            this.pnlRoot.TabIndex = 3;
            // 
            // markDown
            // 
            this.markDown.Dock = System.Windows.Forms.DockStyle.Fill;
            this.markDown.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.markDown.Location = new System.Drawing.Point(3, 581);
            this.markDown.Name = "markDown";
            this.markDown.ScrollBarsEnabled = true;
            this.markDown.Size = new System.Drawing.Size(299, 110);
            this.markDown.StyleSheet = "";
            this.markDown.TabIndex = 9;
            this.markDown.Text = "markdownView1";
            this.markDown.Zoom = 100;
            // 
            // capProcessForAll
            // 
            this.capProcessForAll.CaptionBackColor = System.Drawing.Color.Empty;
            this.capProcessForAll.Dock = System.Windows.Forms.DockStyle.Top;
            this.capProcessForAll.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.capProcessForAll.Location = new System.Drawing.Point(3, 551);
            this.capProcessForAll.Name = "capProcessForAll";
            this.capProcessForAll.Size = new System.Drawing.Size(299, 30);
            this.capProcessForAll.Style = Ralvero.Common.UI.CaptionStyle.Normal;
            this.capProcessForAll.TabIndex = 10;
            this.capProcessForAll.TabStop = false;
            this.capProcessForAll.Text = "||対象工程(品番:品名 or メインプログラム)||";
            // 
            // pnlNotifys
            // 
            this.pnlNotifys.AutoSize = true;
            this.pnlNotifys.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlNotifys.Controls.Add(this.linerPanel17);
            this.pnlNotifys.Controls.Add(this.linerPanel5);
            this.pnlNotifys.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlNotifys.Location = new System.Drawing.Point(3, 481);
            this.pnlNotifys.Name = "pnlNotifys";
            this.pnlNotifys.Size = new System.Drawing.Size(299, 70);
            this.pnlNotifys.TabIndex = 4;
            // 
            // linerPanel17
            // 
            this.linerPanel17.Controls.Add(this.lblNotifyCond);
            this.linerPanel17.Controls.Add(this.label25);
            this.linerPanel17.Dock = System.Windows.Forms.DockStyle.Top;
            this.linerPanel17.Header.FontSize = 0F;
            this.linerPanel17.Header.ForeColor = System.Drawing.SystemColors.ControlText;
            this.linerPanel17.Header.Padding = new System.Windows.Forms.Padding(0, 0, 4, 0);
            this.linerPanel17.Header.Text = "";
            this.linerPanel17.Header.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linerPanel17.Header.Visible = false;
            this.linerPanel17.Header.Width = 150;
            this.linerPanel17.Location = new System.Drawing.Point(0, 35);
            this.linerPanel17.Name = "linerPanel17";
            this.linerPanel17.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.linerPanel17.Size = new System.Drawing.Size(299, 35);
            this.linerPanel17.TabIndex = 7;
            this.linerPanel17.UnderlineColor = System.Drawing.SystemColors.ControlDark;
            this.linerPanel17.UnderlineVisible = true;
            // 
            // lblNotifyCond
            // 
            this.lblNotifyCond.AutoSize = true;
            this.lblNotifyCond.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.linerPanel17.SetHorizontalDock(this.lblNotifyCond, Ralvero.Common.UI.LinerPanelHorizontalDock.Left);
            this.lblNotifyCond.Location = new System.Drawing.Point(150, 10);
            this.lblNotifyCond.Name = "lblNotifyCond";
            this.lblNotifyCond.Size = new System.Drawing.Size(55, 15);
            this.lblNotifyCond.TabIndex = 4;
            this.lblNotifyCond.Text = "******";
            this.lblNotifyCond.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linerPanel17.SetVerticalDock(this.lblNotifyCond, Ralvero.Common.UI.LinerPanelVerticalDock.Center);
            // 
            // label25
            // 
            this.label25.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.linerPanel17.SetHorizontalDock(this.label25, Ralvero.Common.UI.LinerPanelHorizontalDock.Left);
            this.label25.Location = new System.Drawing.Point(0, 0);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(150, 34);
            this.label25.TabIndex = 0;
            this.label25.Text = "||通知条件||";
            this.label25.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linerPanel17.SetVerticalDock(this.label25, Ralvero.Common.UI.LinerPanelVerticalDock.Fill);
            // 
            // linerPanel5
            // 
            this.linerPanel5.Controls.Add(this.lblNotifyType);
            this.linerPanel5.Controls.Add(this.label5);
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
            this.linerPanel5.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.linerPanel5.Size = new System.Drawing.Size(299, 35);
            this.linerPanel5.TabIndex = 8;
            this.linerPanel5.UnderlineColor = System.Drawing.SystemColors.ControlDark;
            this.linerPanel5.UnderlineVisible = true;
            // 
            // lblNotifyType
            // 
            this.lblNotifyType.AutoSize = true;
            this.lblNotifyType.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.linerPanel5.SetHorizontalDock(this.lblNotifyType, Ralvero.Common.UI.LinerPanelHorizontalDock.Left);
            this.lblNotifyType.Location = new System.Drawing.Point(150, 10);
            this.lblNotifyType.Name = "lblNotifyType";
            this.lblNotifyType.Size = new System.Drawing.Size(55, 15);
            this.lblNotifyType.TabIndex = 4;
            this.lblNotifyType.Text = "******";
            this.lblNotifyType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linerPanel5.SetVerticalDock(this.lblNotifyType, Ralvero.Common.UI.LinerPanelVerticalDock.Center);
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.linerPanel5.SetHorizontalDock(this.label5, Ralvero.Common.UI.LinerPanelHorizontalDock.Left);
            this.label5.Location = new System.Drawing.Point(0, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(150, 34);
            this.label5.TabIndex = 0;
            this.label5.Text = "||通知対象値||";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linerPanel5.SetVerticalDock(this.label5, Ralvero.Common.UI.LinerPanelVerticalDock.Fill);
            // 
            // linerPanel10
            // 
            this.linerPanel10.Controls.Add(this.lblNotifyEabled);
            this.linerPanel10.Controls.Add(this.label15);
            this.linerPanel10.Dock = System.Windows.Forms.DockStyle.Top;
            this.linerPanel10.Header.FontSize = 0F;
            this.linerPanel10.Header.ForeColor = System.Drawing.SystemColors.ControlText;
            this.linerPanel10.Header.Padding = new System.Windows.Forms.Padding(0, 0, 4, 0);
            this.linerPanel10.Header.Text = "";
            this.linerPanel10.Header.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linerPanel10.Header.Visible = false;
            this.linerPanel10.Header.Width = 150;
            this.linerPanel10.Location = new System.Drawing.Point(3, 446);
            this.linerPanel10.Name = "linerPanel10";
            this.linerPanel10.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.linerPanel10.Size = new System.Drawing.Size(299, 35);
            this.linerPanel10.TabIndex = 7;
            this.linerPanel10.UnderlineColor = System.Drawing.SystemColors.ControlDark;
            this.linerPanel10.UnderlineVisible = true;
            // 
            // lblNotifyEabled
            // 
            this.lblNotifyEabled.AutoSize = true;
            this.lblNotifyEabled.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.linerPanel10.SetHorizontalDock(this.lblNotifyEabled, Ralvero.Common.UI.LinerPanelHorizontalDock.Left);
            this.lblNotifyEabled.Location = new System.Drawing.Point(150, 10);
            this.lblNotifyEabled.Name = "lblNotifyEabled";
            this.lblNotifyEabled.Size = new System.Drawing.Size(55, 15);
            this.lblNotifyEabled.TabIndex = 4;
            this.lblNotifyEabled.Text = "******";
            this.lblNotifyEabled.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linerPanel10.SetVerticalDock(this.lblNotifyEabled, Ralvero.Common.UI.LinerPanelVerticalDock.Center);
            // 
            // label15
            // 
            this.label15.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.linerPanel10.SetHorizontalDock(this.label15, Ralvero.Common.UI.LinerPanelHorizontalDock.Left);
            this.label15.Location = new System.Drawing.Point(0, 0);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(150, 34);
            this.label15.TabIndex = 0;
            this.label15.Text = "||通知設定||";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linerPanel10.SetVerticalDock(this.label15, Ralvero.Common.UI.LinerPanelVerticalDock.Fill);
            // 
            // lpMinCutoffValue
            // 
            this.lpMinCutoffValue.Controls.Add(this.lblCutOffValue);
            this.lpMinCutoffValue.Controls.Add(this.label3);
            this.lpMinCutoffValue.Dock = System.Windows.Forms.DockStyle.Top;
            this.lpMinCutoffValue.Header.FontSize = 0F;
            this.lpMinCutoffValue.Header.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lpMinCutoffValue.Header.Padding = new System.Windows.Forms.Padding(0, 0, 4, 0);
            this.lpMinCutoffValue.Header.Text = "";
            this.lpMinCutoffValue.Header.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lpMinCutoffValue.Header.Visible = false;
            this.lpMinCutoffValue.Header.Width = 150;
            this.lpMinCutoffValue.Location = new System.Drawing.Point(3, 412);
            this.lpMinCutoffValue.Name = "lpMinCutoffValue";
            this.lpMinCutoffValue.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.lpMinCutoffValue.Size = new System.Drawing.Size(299, 34);
            this.lpMinCutoffValue.TabIndex = 8;
            this.lpMinCutoffValue.UnderlineColor = System.Drawing.SystemColors.ControlDark;
            this.lpMinCutoffValue.UnderlineVisible = true;
            // 
            // lblCutOffValue
            // 
            this.lblCutOffValue.AutoSize = true;
            this.lblCutOffValue.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lpMinCutoffValue.SetHorizontalDock(this.lblCutOffValue, Ralvero.Common.UI.LinerPanelHorizontalDock.Left);
            this.lblCutOffValue.Location = new System.Drawing.Point(150, 9);
            this.lblCutOffValue.Name = "lblCutOffValue";
            this.lblCutOffValue.Size = new System.Drawing.Size(55, 15);
            this.lblCutOffValue.TabIndex = 4;
            this.lblCutOffValue.Text = "******";
            this.lblCutOffValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lpMinCutoffValue.SetVerticalDock(this.lblCutOffValue, Ralvero.Common.UI.LinerPanelVerticalDock.Center);
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lpMinCutoffValue.SetHorizontalDock(this.label3, Ralvero.Common.UI.LinerPanelHorizontalDock.Left);
            this.label3.Location = new System.Drawing.Point(0, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(150, 33);
            this.label3.TabIndex = 0;
            this.label3.Text = "||最小除外値||";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lpMinCutoffValue.SetVerticalDock(this.label3, Ralvero.Common.UI.LinerPanelVerticalDock.Fill);
            // 
            // pnlAmpMulti
            // 
            this.pnlAmpMulti.Controls.Add(this.lblAggregateType);
            this.pnlAmpMulti.Controls.Add(this.label16);
            this.pnlAmpMulti.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlAmpMulti.Header.FontSize = 0F;
            this.pnlAmpMulti.Header.ForeColor = System.Drawing.SystemColors.ControlText;
            this.pnlAmpMulti.Header.Padding = new System.Windows.Forms.Padding(0, 0, 4, 0);
            this.pnlAmpMulti.Header.Text = "";
            this.pnlAmpMulti.Header.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.pnlAmpMulti.Header.Visible = false;
            this.pnlAmpMulti.Header.Width = 150;
            this.pnlAmpMulti.Location = new System.Drawing.Point(3, 377);
            this.pnlAmpMulti.Name = "pnlAmpMulti";
            this.pnlAmpMulti.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.pnlAmpMulti.Size = new System.Drawing.Size(299, 35);
            this.pnlAmpMulti.TabIndex = 6;
            this.pnlAmpMulti.UnderlineColor = System.Drawing.SystemColors.ControlDark;
            this.pnlAmpMulti.UnderlineVisible = true;
            // 
            // lblAggregateType
            // 
            this.lblAggregateType.AutoSize = true;
            this.lblAggregateType.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.pnlAmpMulti.SetHorizontalDock(this.lblAggregateType, Ralvero.Common.UI.LinerPanelHorizontalDock.Left);
            this.lblAggregateType.Location = new System.Drawing.Point(150, 10);
            this.lblAggregateType.Name = "lblAggregateType";
            this.lblAggregateType.Size = new System.Drawing.Size(55, 15);
            this.lblAggregateType.TabIndex = 10;
            this.lblAggregateType.Text = "******";
            this.lblAggregateType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.pnlAmpMulti.SetVerticalDock(this.lblAggregateType, Ralvero.Common.UI.LinerPanelVerticalDock.Center);
            // 
            // label16
            // 
            this.label16.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.pnlAmpMulti.SetHorizontalDock(this.label16, Ralvero.Common.UI.LinerPanelHorizontalDock.Left);
            this.label16.Location = new System.Drawing.Point(0, 0);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(150, 34);
            this.label16.TabIndex = 9;
            this.label16.Text = "||指標集計方法||";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.pnlAmpMulti.SetVerticalDock(this.label16, Ralvero.Common.UI.LinerPanelVerticalDock.Fill);
            // 
            // pnlSensors
            // 
            this.pnlSensors.AutoSize = true;
            this.pnlSensors.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlSensors.Controls.Add(this.linerPanel7);
            this.pnlSensors.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSensors.Location = new System.Drawing.Point(3, 342);
            this.pnlSensors.Name = "pnlSensors";
            this.pnlSensors.Size = new System.Drawing.Size(299, 35);
            this.pnlSensors.TabIndex = 6;
            // 
            // linerPanel7
            // 
            this.linerPanel7.Controls.Add(this.lblSensorAggregateTarget);
            this.linerPanel7.Controls.Add(this.label20);
            this.linerPanel7.Dock = System.Windows.Forms.DockStyle.Top;
            this.linerPanel7.Header.FontSize = 0F;
            this.linerPanel7.Header.ForeColor = System.Drawing.SystemColors.ControlText;
            this.linerPanel7.Header.Padding = new System.Windows.Forms.Padding(0, 0, 4, 0);
            this.linerPanel7.Header.Text = "";
            this.linerPanel7.Header.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linerPanel7.Header.Visible = false;
            this.linerPanel7.Header.Width = 150;
            this.linerPanel7.Location = new System.Drawing.Point(0, 0);
            this.linerPanel7.Name = "linerPanel7";
            this.linerPanel7.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.linerPanel7.Size = new System.Drawing.Size(299, 35);
            this.linerPanel7.TabIndex = 6;
            this.linerPanel7.UnderlineColor = System.Drawing.SystemColors.ControlDark;
            this.linerPanel7.UnderlineVisible = true;
            // 
            // lblSensorAggregateTarget
            // 
            this.lblSensorAggregateTarget.AutoSize = true;
            this.lblSensorAggregateTarget.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.linerPanel7.SetHorizontalDock(this.lblSensorAggregateTarget, Ralvero.Common.UI.LinerPanelHorizontalDock.Left);
            this.lblSensorAggregateTarget.Location = new System.Drawing.Point(150, 10);
            this.lblSensorAggregateTarget.Name = "lblSensorAggregateTarget";
            this.lblSensorAggregateTarget.Size = new System.Drawing.Size(55, 15);
            this.lblSensorAggregateTarget.TabIndex = 4;
            this.lblSensorAggregateTarget.Text = "******";
            this.lblSensorAggregateTarget.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linerPanel7.SetVerticalDock(this.lblSensorAggregateTarget, Ralvero.Common.UI.LinerPanelVerticalDock.Center);
            // 
            // label20
            // 
            this.label20.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.linerPanel7.SetHorizontalDock(this.label20, Ralvero.Common.UI.LinerPanelHorizontalDock.Left);
            this.label20.Location = new System.Drawing.Point(0, 0);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(150, 34);
            this.label20.TabIndex = 0;
            this.label20.Text = "||センサー管理対象||";
            this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linerPanel7.SetVerticalDock(this.label20, Ralvero.Common.UI.LinerPanelVerticalDock.Fill);
            // 
            // pnlProcesses
            // 
            this.pnlProcesses.AutoSize = true;
            this.pnlProcesses.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlProcesses.Controls.Add(this.linerPanel15);
            this.pnlProcesses.Controls.Add(this.linerPanel4);
            this.pnlProcesses.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlProcesses.Location = new System.Drawing.Point(3, 272);
            this.pnlProcesses.Name = "pnlProcesses";
            this.pnlProcesses.Size = new System.Drawing.Size(299, 70);
            this.pnlProcesses.TabIndex = 1;
            // 
            // linerPanel15
            // 
            this.linerPanel15.Controls.Add(this.lblTargetRow);
            this.linerPanel15.Controls.Add(this.label21);
            this.linerPanel15.Dock = System.Windows.Forms.DockStyle.Top;
            this.linerPanel15.Header.FontSize = 0F;
            this.linerPanel15.Header.ForeColor = System.Drawing.SystemColors.ControlText;
            this.linerPanel15.Header.Padding = new System.Windows.Forms.Padding(0, 0, 4, 0);
            this.linerPanel15.Header.Text = "";
            this.linerPanel15.Header.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linerPanel15.Header.Visible = false;
            this.linerPanel15.Header.Width = 150;
            this.linerPanel15.Location = new System.Drawing.Point(0, 35);
            this.linerPanel15.Name = "linerPanel15";
            this.linerPanel15.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.linerPanel15.Size = new System.Drawing.Size(299, 35);
            this.linerPanel15.TabIndex = 5;
            this.linerPanel15.UnderlineColor = System.Drawing.SystemColors.ControlDark;
            this.linerPanel15.UnderlineVisible = true;
            // 
            // lblTargetRow
            // 
            this.lblTargetRow.AutoSize = true;
            this.lblTargetRow.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.linerPanel15.SetHorizontalDock(this.lblTargetRow, Ralvero.Common.UI.LinerPanelHorizontalDock.Left);
            this.lblTargetRow.Location = new System.Drawing.Point(150, 10);
            this.lblTargetRow.Name = "lblTargetRow";
            this.lblTargetRow.Size = new System.Drawing.Size(55, 15);
            this.lblTargetRow.TabIndex = 4;
            this.lblTargetRow.Text = "******";
            this.lblTargetRow.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linerPanel15.SetVerticalDock(this.lblTargetRow, Ralvero.Common.UI.LinerPanelVerticalDock.Center);
            // 
            // label21
            // 
            this.label21.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.linerPanel15.SetHorizontalDock(this.label21, Ralvero.Common.UI.LinerPanelHorizontalDock.Left);
            this.label21.Location = new System.Drawing.Point(0, 0);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(150, 34);
            this.label21.TabIndex = 0;
            this.label21.Text = "||対象行||";
            this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linerPanel15.SetVerticalDock(this.label21, Ralvero.Common.UI.LinerPanelVerticalDock.Fill);
            // 
            // linerPanel4
            // 
            this.linerPanel4.Controls.Add(this.lblTargetPrgNo);
            this.linerPanel4.Controls.Add(this.label8);
            this.linerPanel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.linerPanel4.Header.FontSize = 0F;
            this.linerPanel4.Header.ForeColor = System.Drawing.SystemColors.ControlText;
            this.linerPanel4.Header.Padding = new System.Windows.Forms.Padding(0, 0, 4, 0);
            this.linerPanel4.Header.Text = "";
            this.linerPanel4.Header.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linerPanel4.Header.Visible = false;
            this.linerPanel4.Header.Width = 150;
            this.linerPanel4.Location = new System.Drawing.Point(0, 0);
            this.linerPanel4.Name = "linerPanel4";
            this.linerPanel4.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.linerPanel4.Size = new System.Drawing.Size(299, 35);
            this.linerPanel4.TabIndex = 1;
            this.linerPanel4.UnderlineColor = System.Drawing.SystemColors.ControlDark;
            this.linerPanel4.UnderlineVisible = true;
            // 
            // lblTargetPrgNo
            // 
            this.lblTargetPrgNo.AutoSize = true;
            this.lblTargetPrgNo.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.linerPanel4.SetHorizontalDock(this.lblTargetPrgNo, Ralvero.Common.UI.LinerPanelHorizontalDock.Left);
            this.lblTargetPrgNo.Location = new System.Drawing.Point(150, 10);
            this.lblTargetPrgNo.Name = "lblTargetPrgNo";
            this.lblTargetPrgNo.Size = new System.Drawing.Size(55, 15);
            this.lblTargetPrgNo.TabIndex = 4;
            this.lblTargetPrgNo.Text = "******";
            this.lblTargetPrgNo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linerPanel4.SetVerticalDock(this.lblTargetPrgNo, Ralvero.Common.UI.LinerPanelVerticalDock.Center);
            // 
            // label8
            // 
            this.label8.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.linerPanel4.SetHorizontalDock(this.label8, Ralvero.Common.UI.LinerPanelHorizontalDock.Left);
            this.label8.Location = new System.Drawing.Point(0, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(150, 34);
            this.label8.TabIndex = 0;
            this.label8.Text = "||対象プログラム番号||";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linerPanel4.SetVerticalDock(this.label8, Ralvero.Common.UI.LinerPanelVerticalDock.Fill);
            // 
            // linerPanel6
            // 
            this.linerPanel6.Controls.Add(this.lblTargetValue);
            this.linerPanel6.Controls.Add(this.label14);
            this.linerPanel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.linerPanel6.Header.FontSize = 0F;
            this.linerPanel6.Header.ForeColor = System.Drawing.SystemColors.ControlText;
            this.linerPanel6.Header.Padding = new System.Windows.Forms.Padding(0, 0, 4, 0);
            this.linerPanel6.Header.Text = "";
            this.linerPanel6.Header.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linerPanel6.Header.Visible = false;
            this.linerPanel6.Header.Width = 150;
            this.linerPanel6.Location = new System.Drawing.Point(3, 238);
            this.linerPanel6.Name = "linerPanel6";
            this.linerPanel6.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.linerPanel6.Size = new System.Drawing.Size(299, 34);
            this.linerPanel6.TabIndex = 1;
            this.linerPanel6.UnderlineColor = System.Drawing.SystemColors.ControlDark;
            this.linerPanel6.UnderlineVisible = true;
            // 
            // lblTargetValue
            // 
            this.lblTargetValue.AutoSize = true;
            this.lblTargetValue.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.linerPanel6.SetHorizontalDock(this.lblTargetValue, Ralvero.Common.UI.LinerPanelHorizontalDock.Left);
            this.lblTargetValue.Location = new System.Drawing.Point(150, 9);
            this.lblTargetValue.Name = "lblTargetValue";
            this.lblTargetValue.Size = new System.Drawing.Size(55, 15);
            this.lblTargetValue.TabIndex = 4;
            this.lblTargetValue.Text = "******";
            this.lblTargetValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linerPanel6.SetVerticalDock(this.lblTargetValue, Ralvero.Common.UI.LinerPanelVerticalDock.Center);
            // 
            // label14
            // 
            this.label14.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.linerPanel6.SetHorizontalDock(this.label14, Ralvero.Common.UI.LinerPanelHorizontalDock.Left);
            this.label14.Location = new System.Drawing.Point(0, 0);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(150, 33);
            this.label14.TabIndex = 0;
            this.label14.Text = "||対象値||";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linerPanel6.SetVerticalDock(this.label14, Ralvero.Common.UI.LinerPanelVerticalDock.Fill);
            // 
            // pnlPointPgConfig
            // 
            this.pnlPointPgConfig.AutoSize = true;
            this.pnlPointPgConfig.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlPointPgConfig.Controls.Add(this.linerPanel3);
            this.pnlPointPgConfig.Controls.Add(this.linerPanel2);
            this.pnlPointPgConfig.Controls.Add(this.linerPanel1);
            this.pnlPointPgConfig.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlPointPgConfig.Location = new System.Drawing.Point(3, 3);
            this.pnlPointPgConfig.Name = "pnlPointPgConfig";
            this.pnlPointPgConfig.Size = new System.Drawing.Size(299, 200);
            this.pnlPointPgConfig.TabIndex = 0;
            // 
            // linerPanel3
            // 
            this.linerPanel3.Controls.Add(this.lblTargetData);
            this.linerPanel3.Controls.Add(this.label6);
            this.linerPanel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.linerPanel3.Header.FontSize = 0F;
            this.linerPanel3.Header.ForeColor = System.Drawing.SystemColors.ControlText;
            this.linerPanel3.Header.Padding = new System.Windows.Forms.Padding(0, 0, 4, 0);
            this.linerPanel3.Header.Text = "";
            this.linerPanel3.Header.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linerPanel3.Header.Visible = false;
            this.linerPanel3.Header.Width = 150;
            this.linerPanel3.Location = new System.Drawing.Point(0, 165);
            this.linerPanel3.Name = "linerPanel3";
            this.linerPanel3.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.linerPanel3.Size = new System.Drawing.Size(299, 35);
            this.linerPanel3.TabIndex = 2;
            this.linerPanel3.UnderlineColor = System.Drawing.SystemColors.ControlDark;
            this.linerPanel3.UnderlineVisible = true;
            // 
            // lblTargetData
            // 
            this.lblTargetData.AutoSize = true;
            this.lblTargetData.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.linerPanel3.SetHorizontalDock(this.lblTargetData, Ralvero.Common.UI.LinerPanelHorizontalDock.Left);
            this.lblTargetData.Location = new System.Drawing.Point(150, 10);
            this.lblTargetData.Name = "lblTargetData";
            this.lblTargetData.Size = new System.Drawing.Size(55, 15);
            this.lblTargetData.TabIndex = 4;
            this.lblTargetData.Text = "******";
            this.lblTargetData.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linerPanel3.SetVerticalDock(this.lblTargetData, Ralvero.Common.UI.LinerPanelVerticalDock.Center);
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.linerPanel3.SetHorizontalDock(this.label6, Ralvero.Common.UI.LinerPanelHorizontalDock.Left);
            this.label6.Location = new System.Drawing.Point(0, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(150, 34);
            this.label6.TabIndex = 0;
            this.label6.Text = "||対象データ||";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linerPanel3.SetVerticalDock(this.label6, Ralvero.Common.UI.LinerPanelVerticalDock.Fill);
            // 
            // linerPanel2
            // 
            this.linerPanel2.Controls.Add(this.lblMc);
            this.linerPanel2.Controls.Add(this.label4);
            this.linerPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.linerPanel2.Header.FontSize = 0F;
            this.linerPanel2.Header.ForeColor = System.Drawing.SystemColors.ControlText;
            this.linerPanel2.Header.Padding = new System.Windows.Forms.Padding(0, 0, 4, 0);
            this.linerPanel2.Header.Text = "";
            this.linerPanel2.Header.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linerPanel2.Header.Visible = false;
            this.linerPanel2.Header.Width = 150;
            this.linerPanel2.Location = new System.Drawing.Point(0, 35);
            this.linerPanel2.Name = "linerPanel2";
            this.linerPanel2.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.linerPanel2.Size = new System.Drawing.Size(299, 130);
            this.linerPanel2.TabIndex = 1;
            this.linerPanel2.UnderlineColor = System.Drawing.SystemColors.ControlDark;
            this.linerPanel2.UnderlineVisible = true;
            // 
            // lblMc
            // 
            this.lblMc.AutoSize = true;
            this.lblMc.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.linerPanel2.SetHorizontalDock(this.lblMc, Ralvero.Common.UI.LinerPanelHorizontalDock.Left);
            this.lblMc.Location = new System.Drawing.Point(150, 57);
            this.lblMc.Name = "lblMc";
            this.lblMc.Size = new System.Drawing.Size(55, 15);
            this.lblMc.TabIndex = 3;
            this.lblMc.Text = "******";
            this.lblMc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linerPanel2.SetVerticalDock(this.lblMc, Ralvero.Common.UI.LinerPanelVerticalDock.Center);
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.linerPanel2.SetHorizontalDock(this.label4, Ralvero.Common.UI.LinerPanelHorizontalDock.Left);
            this.label4.Location = new System.Drawing.Point(0, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(150, 129);
            this.label4.TabIndex = 0;
            this.label4.Text = "||対象設備||";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linerPanel2.SetVerticalDock(this.label4, Ralvero.Common.UI.LinerPanelVerticalDock.Fill);
            // 
            // linerPanel1
            // 
            this.linerPanel1.Controls.Add(this.lblIndicatorName);
            this.linerPanel1.Controls.Add(this.label1);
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
            this.linerPanel1.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.linerPanel1.Size = new System.Drawing.Size(299, 35);
            this.linerPanel1.TabIndex = 0;
            this.linerPanel1.UnderlineColor = System.Drawing.SystemColors.ControlDark;
            this.linerPanel1.UnderlineVisible = true;
            // 
            // lblIndicatorName
            // 
            this.lblIndicatorName.AutoSize = true;
            this.lblIndicatorName.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.linerPanel1.SetHorizontalDock(this.lblIndicatorName, Ralvero.Common.UI.LinerPanelHorizontalDock.Left);
            this.lblIndicatorName.Location = new System.Drawing.Point(150, 10);
            this.lblIndicatorName.Name = "lblIndicatorName";
            this.lblIndicatorName.Size = new System.Drawing.Size(55, 15);
            this.lblIndicatorName.TabIndex = 2;
            this.lblIndicatorName.Text = "******";
            this.lblIndicatorName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linerPanel1.SetVerticalDock(this.lblIndicatorName, Ralvero.Common.UI.LinerPanelVerticalDock.Center);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.linerPanel1.SetHorizontalDock(this.label1, Ralvero.Common.UI.LinerPanelHorizontalDock.Left);
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(150, 34);
            this.label1.TabIndex = 0;
            this.label1.Text = "||管理指標名||";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linerPanel1.SetVerticalDock(this.label1, Ralvero.Common.UI.LinerPanelVerticalDock.Fill);
            // 
            // pnlCalcRange
            // 
            this.pnlCalcRange.Controls.Add(this.lblCalcRange);
            this.pnlCalcRange.Controls.Add(this.label7);
            this.pnlCalcRange.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlCalcRange.Header.FontSize = 0F;
            this.pnlCalcRange.Header.ForeColor = System.Drawing.SystemColors.ControlText;
            this.pnlCalcRange.Header.Padding = new System.Windows.Forms.Padding(0, 0, 4, 0);
            this.pnlCalcRange.Header.Text = "";
            this.pnlCalcRange.Header.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.pnlCalcRange.Header.Visible = false;
            this.pnlCalcRange.Header.Width = 150;
            this.pnlCalcRange.Location = new System.Drawing.Point(3, 203);
            this.pnlCalcRange.Name = "pnlCalcRange";
            this.pnlCalcRange.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.pnlCalcRange.Size = new System.Drawing.Size(299, 35);
            this.pnlCalcRange.TabIndex = 11;
            this.pnlCalcRange.UnderlineColor = System.Drawing.SystemColors.ControlDark;
            this.pnlCalcRange.UnderlineVisible = true;
            // 
            // lblCalcRange
            // 
            this.lblCalcRange.AutoSize = true;
            this.lblCalcRange.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.pnlCalcRange.SetHorizontalDock(this.lblCalcRange, Ralvero.Common.UI.LinerPanelHorizontalDock.Left);
            this.lblCalcRange.Location = new System.Drawing.Point(150, 10);
            this.lblCalcRange.Name = "lblCalcRange";
            this.lblCalcRange.Size = new System.Drawing.Size(55, 15);
            this.lblCalcRange.TabIndex = 4;
            this.lblCalcRange.Text = "******";
            this.lblCalcRange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.pnlCalcRange.SetVerticalDock(this.lblCalcRange, Ralvero.Common.UI.LinerPanelVerticalDock.Center);
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.pnlCalcRange.SetHorizontalDock(this.label7, Ralvero.Common.UI.LinerPanelHorizontalDock.Left);
            this.label7.Location = new System.Drawing.Point(0, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(150, 34);
            this.label7.TabIndex = 0;
            this.label7.Text = "||計算範囲||";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.pnlCalcRange.SetVerticalDock(this.label7, Ralvero.Common.UI.LinerPanelVerticalDock.Fill);
            // 
            // DetailConfigViewCtrl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.pnlRoot);
            this.Name = "DetailConfigViewCtrl";
            this.Size = new System.Drawing.Size(305, 694);
            this.pnlRoot.ResumeLayout(false);
            this.pnlRoot.PerformLayout();
            this.pnlNotifys.ResumeLayout(false);
            this.linerPanel17.ResumeLayout(false);
            this.linerPanel17.PerformLayout();
            this.linerPanel5.ResumeLayout(false);
            this.linerPanel5.PerformLayout();
            this.linerPanel10.ResumeLayout(false);
            this.linerPanel10.PerformLayout();
            this.lpMinCutoffValue.ResumeLayout(false);
            this.lpMinCutoffValue.PerformLayout();
            this.pnlAmpMulti.ResumeLayout(false);
            this.pnlAmpMulti.PerformLayout();
            this.pnlSensors.ResumeLayout(false);
            this.linerPanel7.ResumeLayout(false);
            this.linerPanel7.PerformLayout();
            this.pnlProcesses.ResumeLayout(false);
            this.linerPanel15.ResumeLayout(false);
            this.linerPanel15.PerformLayout();
            this.linerPanel4.ResumeLayout(false);
            this.linerPanel4.PerformLayout();
            this.linerPanel6.ResumeLayout(false);
            this.linerPanel6.PerformLayout();
            this.pnlPointPgConfig.ResumeLayout(false);
            this.linerPanel3.ResumeLayout(false);
            this.linerPanel3.PerformLayout();
            this.linerPanel2.ResumeLayout(false);
            this.linerPanel2.PerformLayout();
            this.linerPanel1.ResumeLayout(false);
            this.linerPanel1.PerformLayout();
            this.pnlCalcRange.ResumeLayout(false);
            this.pnlCalcRange.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlRoot;
        private System.Windows.Forms.Panel pnlNotifys;
        private Ralvero.Common.UI.LinerPanel linerPanel17;
        private Ralvero.Common.UI.LinerPanel linerPanel10;
        private System.Windows.Forms.Label label15;
        private Ralvero.Common.UI.LinerPanel pnlAmpMulti;
        private Ralvero.Common.UI.LinerPanel linerPanel15;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Panel pnlProcesses;
        private Ralvero.Common.UI.LinerPanel linerPanel4;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Panel pnlPointPgConfig;
        private Ralvero.Common.UI.LinerPanel linerPanel3;
        private System.Windows.Forms.Label label6;
        private Ralvero.Common.UI.LinerPanel linerPanel2;
        private Ralvero.Common.UI.LinerPanel linerPanel1;
        private System.Windows.Forms.Label lblIndicatorName;
        private Ralvero.Common.UI.LinerPanel linerPanel6;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label lblMc;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label lblNotifyCond;
        private System.Windows.Forms.Label lblNotifyEabled;
        private System.Windows.Forms.Label lblAggregateType;
        private System.Windows.Forms.Label lblTargetValue;
        private System.Windows.Forms.Label lblTargetRow;
        private System.Windows.Forms.Label lblTargetPrgNo;
        private System.Windows.Forms.Label lblTargetData;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel pnlSensors;
        private Ralvero.Common.UI.LinerPanel linerPanel7;
        private System.Windows.Forms.Label lblSensorAggregateTarget;
        private System.Windows.Forms.Label label20;
        private Ralvero.Common.UI.LinerPanel lpMinCutoffValue;
        private System.Windows.Forms.Label lblCutOffValue;
        private System.Windows.Forms.Label label3;
        private Ralvero.Common.UI.LinerPanel linerPanel5;
        private System.Windows.Forms.Label lblNotifyType;
        private System.Windows.Forms.Label label5;
        private Ralvero.Common.UI.MarkdownView markDown;
        private Ralvero.Common.UI.Caption capProcessForAll;
        private Ralvero.Common.UI.LinerPanel pnlCalcRange;
        private System.Windows.Forms.Label lblCalcRange;
        private System.Windows.Forms.Label label7;
    }
}
