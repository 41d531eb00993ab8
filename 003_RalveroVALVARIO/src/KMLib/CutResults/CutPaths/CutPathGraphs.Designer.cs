namespace Ralvero.VALVARIO.KMLib.CutResults.CutPaths
{
    public partial class CutPathGraphs
    {
        /// <summary>
        ///     デザイナ サポートに必要なメソッドです。このメソッドの内容をコード エディタで
        ///     変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CutPathGraphs));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            Ralvero.Common.UI.DataGridViewMouseOverCellStyle dataGridViewMouseOverCellStyle1 = new Ralvero.Common.UI.DataGridViewMouseOverCellStyle();
            Ralvero.Common.UI.DataGridViewSortOption dataGridViewSortOption1 = new Ralvero.Common.UI.DataGridViewSortOption();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.linerPanel1 = new Ralvero.Common.UI.LinerPanel();
            this.linerPanelToolBar = new Ralvero.Common.UI.LinerPanel();
            this.linerPanelMoveToOrigin = new Ralvero.Common.UI.LinerPanel();
            this.pnlWorkBoxScale = new Ralvero.Common.UI.LinerPanel();
            this.tBarWorkBoxScale = new Ralvero.Common.UI.TrackBarEx();
            this.label2 = new System.Windows.Forms.Label();
            this.chkVisibleWorkBox = new Ralvero.VALVARIO.KMLib.Controls.KmCheckBox();
            this.linerPanel3 = new Ralvero.Common.UI.LinerPanel();
            this.cboOrigin = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnMoveToOrigin = new Ralvero.VALVARIO.KMLib.Controls.KmButton();
            this.btnCancelMoveToOrigin = new Ralvero.VALVARIO.KMLib.Controls.KmButton();
            this.btnOkMoveToOrigin = new Ralvero.VALVARIO.KMLib.Controls.KmButton();
            this.linerPanelEditWorkModelPosition = new Ralvero.Common.UI.LinerPanel();
            this.btnStartMoveToOrigin = new Ralvero.VALVARIO.KMLib.Controls.KmButton();
            this.pnlAdjustWay = new Ralvero.Common.UI.LinerPanel();
            this.rdoEditingByMouse = new Ralvero.VALVARIO.KMLib.Controls.KmRadioButton();
            this.panel6 = new System.Windows.Forms.Panel();
            this.rdoEditingByNumeric = new Ralvero.VALVARIO.KMLib.Controls.KmRadioButton();
            this.panel7 = new System.Windows.Forms.Panel();
            this.btnCancelEditingWorkPosition = new Ralvero.VALVARIO.KMLib.Controls.KmButton();
            this.btnConfirmEditingWorkPosition = new Ralvero.VALVARIO.KMLib.Controls.KmButton();
            this.btnStartEditingWorkPosition = new Ralvero.VALVARIO.KMLib.Controls.KmButton();
            this.btnReadWorkModel = new Ralvero.VALVARIO.KMLib.Controls.KmButton();
            this.panel3 = new System.Windows.Forms.Panel();
            this.pnlSelectTrend = new Ralvero.Common.UI.LinerPanel();
            this.cboSelectTrend = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.linerPanelAxisB = new Ralvero.Common.UI.LinerPanel();
            this.cboDisplayAxisBValue = new System.Windows.Forms.ComboBox();
            this.labelEx1 = new System.Windows.Forms.Label();
            this.pnlPlayPause = new Ralvero.Common.UI.LinerPanel();
            this.btnPlayPause = new Ralvero.VALVARIO.KMLib.Controls.KmButton();
            this.chkMovieMode = new Ralvero.VALVARIO.KMLib.Controls.KmCheckBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblDescriptionMove = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.legendView = new Ralvero.Common.UI.LegendView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblCoordinate = new System.Windows.Forms.Label();
            this.pnlGraphs = new Ralvero.Common.UI.DoubleBufferPanel();
            this.graph3D = new ThreeDimension.CutPath3DGraph();
            this.colorBar = new Ralvero.Common.UI.ColorBar();
            this.pnlAdjuster = new System.Windows.Forms.Panel();
            this.linerPanel7 = new Ralvero.Common.UI.LinerPanel();
            this.chkAdjustShowBbox = new Ralvero.VALVARIO.KMLib.Controls.KmCheckBox();
            this.linerPanel10 = new Ralvero.Common.UI.LinerPanel();
            this.btnAdjustAngleZPlus = new Ralvero.VALVARIO.KMLib.Controls.KmButton();
            this.btnAdjustAngleZMinus = new Ralvero.VALVARIO.KMLib.Controls.KmButton();
            this.label16 = new System.Windows.Forms.Label();
            this.numAdjustAngleZ = new Ralvero.Common.UI.NumericBox();
            this.linerPanel11 = new Ralvero.Common.UI.LinerPanel();
            this.btnAdjustMoveZPlus = new Ralvero.VALVARIO.KMLib.Controls.KmButton();
            this.btnAdjustMoveZMinus = new Ralvero.VALVARIO.KMLib.Controls.KmButton();
            this.label18 = new System.Windows.Forms.Label();
            this.numAdjustMoveZ = new Ralvero.Common.UI.NumericBox();
            this.capAdjustZ = new Ralvero.Common.UI.Caption();
            this.linerPanel9 = new Ralvero.Common.UI.LinerPanel();
            this.btnAdjustAngleYPlus = new Ralvero.VALVARIO.KMLib.Controls.KmButton();
            this.btnAdjustAngleYMinus = new Ralvero.VALVARIO.KMLib.Controls.KmButton();
            this.label14 = new System.Windows.Forms.Label();
            this.numAdjustAngleY = new Ralvero.Common.UI.NumericBox();
            this.linerPanel8 = new Ralvero.Common.UI.LinerPanel();
            this.btnAdjustMoveYPlus = new Ralvero.VALVARIO.KMLib.Controls.KmButton();
            this.btnAdjustMoveYMinus = new Ralvero.VALVARIO.KMLib.Controls.KmButton();
            this.label12 = new System.Windows.Forms.Label();
            this.numAdjustMoveY = new Ralvero.Common.UI.NumericBox();
            this.capAdjustY = new Ralvero.Common.UI.Caption();
            this.linerPanel5 = new Ralvero.Common.UI.LinerPanel();
            this.btnAdjustAngleXPlus = new Ralvero.VALVARIO.KMLib.Controls.KmButton();
            this.btnAdjustAngleXMinus = new Ralvero.VALVARIO.KMLib.Controls.KmButton();
            this.label7 = new System.Windows.Forms.Label();
            this.numAdjustAngleX = new Ralvero.Common.UI.NumericBox();
            this.linerPanel2 = new Ralvero.Common.UI.LinerPanel();
            this.btnAdjustMoveXPlus = new Ralvero.VALVARIO.KMLib.Controls.KmButton();
            this.btnAdjustMoveXMinus = new Ralvero.VALVARIO.KMLib.Controls.KmButton();
            this.label10 = new System.Windows.Forms.Label();
            this.numAdjustMoveX = new Ralvero.Common.UI.NumericBox();
            this.capAdjustX = new Ralvero.Common.UI.Caption();
            this.linerPanel4 = new Ralvero.Common.UI.LinerPanel();
            this.panelEx1 = new Ralvero.Common.UI.PanelEx();
            this.tmrRefreshForMovie = new System.Windows.Forms.Timer(this.components);
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.dgvInfo = new Ralvero.VALVARIO.KMLib.Controls.KmDataGridView();
            this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSubName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.linerPanel1.SuspendLayout();
            this.linerPanelToolBar.SuspendLayout();
            this.linerPanelMoveToOrigin.SuspendLayout();
            this.pnlWorkBoxScale.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tBarWorkBoxScale)).BeginInit();
            this.linerPanel3.SuspendLayout();
            this.linerPanelEditWorkModelPosition.SuspendLayout();
            this.pnlAdjustWay.SuspendLayout();
            this.pnlSelectTrend.SuspendLayout();
            this.linerPanelAxisB.SuspendLayout();
            this.pnlPlayPause.SuspendLayout();
            this.pnlGraphs.SuspendLayout();
            this.pnlAdjuster.SuspendLayout();
            this.linerPanel7.SuspendLayout();
            this.linerPanel10.SuspendLayout();
            this.linerPanel11.SuspendLayout();
            this.linerPanel9.SuspendLayout();
            this.linerPanel8.SuspendLayout();
            this.linerPanel5.SuspendLayout();
            this.linerPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvInfo)).BeginInit();
            this.SuspendLayout();
            // 
            // linerPanel1
            // 
            this.linerPanel1.BackColor = System.Drawing.Color.Transparent;
            this.linerPanel1.Controls.Add(this.linerPanelToolBar);
            this.linerPanel1.Controls.Add(this.lblDescriptionMove);
            this.linerPanel1.Controls.Add(this.panel4);
            this.linerPanel1.Controls.Add(this.legendView);
            this.linerPanel1.Controls.Add(this.panel1);
            this.linerPanel1.Controls.Add(this.lblCoordinate);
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
            this.linerPanel1.Size = new System.Drawing.Size(1737, 35);
            this.linerPanel1.TabIndex = 4;
            this.linerPanel1.UnderlineColor = System.Drawing.SystemColors.ControlDark;
            this.linerPanel1.UnderlineVisible = false;
            // 
            // linerPanelToolBar
            // 
            this.linerPanelToolBar.BackColor = System.Drawing.Color.Transparent;
            this.linerPanelToolBar.Controls.Add(this.linerPanelMoveToOrigin);
            this.linerPanelToolBar.Controls.Add(this.linerPanelEditWorkModelPosition);
            this.linerPanelToolBar.Controls.Add(this.btnStartEditingWorkPosition);
            this.linerPanelToolBar.Controls.Add(this.btnReadWorkModel);
            this.linerPanelToolBar.Controls.Add(this.panel3);
            this.linerPanelToolBar.Controls.Add(this.pnlSelectTrend);
            this.linerPanelToolBar.Controls.Add(this.linerPanelAxisB);
            this.linerPanelToolBar.Controls.Add(this.pnlPlayPause);
            this.linerPanelToolBar.Controls.Add(this.chkMovieMode);
            this.linerPanelToolBar.Controls.Add(this.panel2);
            this.linerPanelToolBar.Header.FontSize = 0F;
            this.linerPanelToolBar.Header.ForeColor = System.Drawing.SystemColors.ControlText;
            this.linerPanelToolBar.Header.Padding = new System.Windows.Forms.Padding(0, 0, 4, 0);
            this.linerPanelToolBar.Header.Text = "";
            this.linerPanelToolBar.Header.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linerPanelToolBar.Header.Visible = false;
            this.linerPanelToolBar.Header.Width = 150;
            this.linerPanel1.SetHorizontalDock(this.linerPanelToolBar, Ralvero.Common.UI.LinerPanelHorizontalDock.Center);
            this.linerPanelToolBar.Location = new System.Drawing.Point(850, 1);
            this.linerPanelToolBar.Name = "linerPanelToolBar";
            this.linerPanelToolBar.Padding = new System.Windows.Forms.Padding(1);
            this.linerPanelToolBar.Size = new System.Drawing.Size(2261, 33);
            this.linerPanelToolBar.TabIndex = 3;
            this.linerPanelToolBar.UnderlineColor = System.Drawing.SystemColors.ControlDark;
            this.linerPanelToolBar.UnderlineVisible = false;
            this.linerPanel1.SetVerticalDock(this.linerPanelToolBar, Ralvero.Common.UI.LinerPanelVerticalDock.Center);
            // 
            // linerPanelMoveToOrigin
            // 
            this.linerPanelMoveToOrigin.AutoSize = true;
            this.linerPanelMoveToOrigin.BackColor = System.Drawing.Color.Transparent;
            this.linerPanelMoveToOrigin.Controls.Add(this.pnlWorkBoxScale);
            this.linerPanelMoveToOrigin.Controls.Add(this.chkVisibleWorkBox);
            this.linerPanelMoveToOrigin.Controls.Add(this.linerPanel3);
            this.linerPanelMoveToOrigin.Controls.Add(this.btnMoveToOrigin);
            this.linerPanelMoveToOrigin.Controls.Add(this.btnCancelMoveToOrigin);
            this.linerPanelMoveToOrigin.Controls.Add(this.btnOkMoveToOrigin);
            this.linerPanelMoveToOrigin.Header.FontSize = 0F;
            this.linerPanelMoveToOrigin.Header.ForeColor = System.Drawing.SystemColors.ControlText;
            this.linerPanelMoveToOrigin.Header.Padding = new System.Windows.Forms.Padding(0, 0, 4, 0);
            this.linerPanelMoveToOrigin.Header.Text = "";
            this.linerPanelMoveToOrigin.Header.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linerPanelMoveToOrigin.Header.Visible = false;
            this.linerPanelMoveToOrigin.Header.Width = 150;
            this.linerPanelToolBar.SetHorizontalDock(this.linerPanelMoveToOrigin, Ralvero.Common.UI.LinerPanelHorizontalDock.Center);
            this.linerPanelMoveToOrigin.Location = new System.Drawing.Point(1215, 1);
            this.linerPanelMoveToOrigin.Margin = new System.Windows.Forms.Padding(0);
            this.linerPanelMoveToOrigin.Name = "linerPanelMoveToOrigin";
            this.linerPanelMoveToOrigin.Size = new System.Drawing.Size(830, 31);
            this.linerPanelMoveToOrigin.TabIndex = 5;
            this.linerPanelMoveToOrigin.UnderlineColor = System.Drawing.SystemColors.ControlDark;
            this.linerPanelMoveToOrigin.UnderlineVisible = false;
            this.linerPanelToolBar.SetVerticalDock(this.linerPanelMoveToOrigin, Ralvero.Common.UI.LinerPanelVerticalDock.Center);
            // 
            // pnlWorkBoxScale
            // 
            this.pnlWorkBoxScale.AutoSize = true;
            this.pnlWorkBoxScale.BackColor = System.Drawing.Color.Transparent;
            this.pnlWorkBoxScale.Controls.Add(this.tBarWorkBoxScale);
            this.pnlWorkBoxScale.Controls.Add(this.label2);
            this.pnlWorkBoxScale.Header.FontSize = 0F;
            this.pnlWorkBoxScale.Header.ForeColor = System.Drawing.SystemColors.ControlText;
            this.pnlWorkBoxScale.Header.Padding = new System.Windows.Forms.Padding(0, 0, 4, 0);
            this.pnlWorkBoxScale.Header.Text = "";
            this.pnlWorkBoxScale.Header.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.pnlWorkBoxScale.Header.Visible = false;
            this.pnlWorkBoxScale.Header.Width = 0;
            this.linerPanelMoveToOrigin.SetHorizontalDock(this.pnlWorkBoxScale, Ralvero.Common.UI.LinerPanelHorizontalDock.Center);
            this.pnlWorkBoxScale.Location = new System.Drawing.Point(544, 0);
            this.pnlWorkBoxScale.Name = "pnlWorkBoxScale";
            this.pnlWorkBoxScale.Padding = new System.Windows.Forms.Padding(1);
            this.pnlWorkBoxScale.Size = new System.Drawing.Size(283, 31);
            this.pnlWorkBoxScale.TabIndex = 7;
            this.pnlWorkBoxScale.UnderlineColor = System.Drawing.SystemColors.ControlDark;
            this.pnlWorkBoxScale.UnderlineVisible = false;
            this.linerPanelMoveToOrigin.SetVerticalDock(this.pnlWorkBoxScale, Ralvero.Common.UI.LinerPanelVerticalDock.Center);
            // 
            // tBarWorkBoxScale
            // 
            this.tBarWorkBoxScale.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.pnlWorkBoxScale.SetHorizontalDock(this.tBarWorkBoxScale, Ralvero.Common.UI.LinerPanelHorizontalDock.Center);
            this.tBarWorkBoxScale.Location = new System.Drawing.Point(93, 1);
            this.tBarWorkBoxScale.Maximum = 210;
            this.tBarWorkBoxScale.Minimum = 10;
            this.tBarWorkBoxScale.Name = "tBarWorkBoxScale";
            this.tBarWorkBoxScale.ScaledLargeChange = 5;
            this.tBarWorkBoxScale.ScaledMaximum = 210;
            this.tBarWorkBoxScale.ScaledMinimum = 10;
            this.tBarWorkBoxScale.ScaledSmallChange = 1;
            this.tBarWorkBoxScale.ScaledTickFrequency = 50;
            this.tBarWorkBoxScale.ScaledValue = 100;
            this.tBarWorkBoxScale.ScalingRate = 1;
            this.tBarWorkBoxScale.Size = new System.Drawing.Size(150, 45);
            this.tBarWorkBoxScale.TabIndex = 5;
            this.tBarWorkBoxScale.TickFrequency = 50;
            this.tBarWorkBoxScale.Value = 100;
            this.pnlWorkBoxScale.SetVerticalDock(this.tBarWorkBoxScale, Ralvero.Common.UI.LinerPanelVerticalDock.Center);
            this.tBarWorkBoxScale.Scroll += new System.EventHandler(this.tBarWorkBoxScale_Scroll);
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.pnlWorkBoxScale.SetHorizontalDock(this.label2, Ralvero.Common.UI.LinerPanelHorizontalDock.Center);
            this.label2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label2.Location = new System.Drawing.Point(1, 1);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(92, 29);
            this.label2.TabIndex = 0;
            this.label2.Text = "||ボックスサイズ||";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.pnlWorkBoxScale.SetVerticalDock(this.label2, Ralvero.Common.UI.LinerPanelVerticalDock.Center);
            // 
            // chkVisibleWorkBox
            // 
            this.chkVisibleWorkBox.AutoSize = true;
            this.chkVisibleWorkBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkVisibleWorkBox.BackgroundImage")));
            this.chkVisibleWorkBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.chkVisibleWorkBox.FillColor = System.Drawing.Color.Transparent;
            this.chkVisibleWorkBox.FillColor2 = System.Drawing.Color.Transparent;
            this.linerPanelMoveToOrigin.SetHorizontalDock(this.chkVisibleWorkBox, Ralvero.Common.UI.LinerPanelHorizontalDock.Center);
            this.chkVisibleWorkBox.Location = new System.Drawing.Point(450, 0);
            this.chkVisibleWorkBox.Name = "chkVisibleWorkBox";
            this.chkVisibleWorkBox.PressColorRate = 80;
            this.chkVisibleWorkBox.Size = new System.Drawing.Size(94, 31);
            this.chkVisibleWorkBox.Style = Ralvero.Common.UI.ButtonStyle.Flat;
            this.chkVisibleWorkBox.TabIndex = 5;
            this.chkVisibleWorkBox.Text = "||ボックス表示||";
            this.chkVisibleWorkBox.UseVisualStyleBackColor = true;
            this.linerPanelMoveToOrigin.SetVerticalDock(this.chkVisibleWorkBox, Ralvero.Common.UI.LinerPanelVerticalDock.Center);
            this.chkVisibleWorkBox.CheckedChanged += new System.EventHandler(this.chkVisibleWorkBox_CheckedChanged);
            // 
            // linerPanel3
            // 
            this.linerPanel3.AutoSize = true;
            this.linerPanel3.BackColor = System.Drawing.Color.Transparent;
            this.linerPanel3.Controls.Add(this.cboOrigin);
            this.linerPanel3.Controls.Add(this.label1);
            this.linerPanel3.Header.FontSize = 0F;
            this.linerPanel3.Header.ForeColor = System.Drawing.SystemColors.ControlText;
            this.linerPanel3.Header.Padding = new System.Windows.Forms.Padding(0, 0, 4, 0);
            this.linerPanel3.Header.Text = "";
            this.linerPanel3.Header.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linerPanel3.Header.Visible = false;
            this.linerPanel3.Header.Width = 150;
            this.linerPanelMoveToOrigin.SetHorizontalDock(this.linerPanel3, Ralvero.Common.UI.LinerPanelHorizontalDock.Center);
            this.linerPanel3.Location = new System.Drawing.Point(270, 0);
            this.linerPanel3.Name = "linerPanel3";
            this.linerPanel3.Padding = new System.Windows.Forms.Padding(1);
            this.linerPanel3.Size = new System.Drawing.Size(180, 31);
            this.linerPanel3.TabIndex = 6;
            this.linerPanel3.UnderlineColor = System.Drawing.SystemColors.ControlDark;
            this.linerPanel3.UnderlineVisible = false;
            this.linerPanelMoveToOrigin.SetVerticalDock(this.linerPanel3, Ralvero.Common.UI.LinerPanelVerticalDock.Center);
            // 
            // cboOrigin
            // 
            this.cboOrigin.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboOrigin.FormattingEnabled = true;
            this.linerPanel3.SetHorizontalDock(this.cboOrigin, Ralvero.Common.UI.LinerPanelHorizontalDock.Center);
            this.cboOrigin.Location = new System.Drawing.Point(93, 5);
            this.cboOrigin.Name = "cboOrigin";
            this.cboOrigin.Size = new System.Drawing.Size(82, 20);
            this.cboOrigin.TabIndex = 1;
            this.linerPanel3.SetVerticalDock(this.cboOrigin, Ralvero.Common.UI.LinerPanelVerticalDock.Center);
            this.cboOrigin.SelectedIndexChanged += new System.EventHandler(this.cboOrigin_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.linerPanel3.SetHorizontalDock(this.label1, Ralvero.Common.UI.LinerPanelHorizontalDock.Center);
            this.label1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label1.Location = new System.Drawing.Point(1, 1);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(92, 29);
            this.label1.TabIndex = 0;
            this.label1.Text = "||移動先原点||";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.linerPanel3.SetVerticalDock(this.label1, Ralvero.Common.UI.LinerPanelVerticalDock.Center);
            // 
            // btnMoveToOrigin
            // 
            this.btnMoveToOrigin.AutoSize = true;
            this.btnMoveToOrigin.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnMoveToOrigin.BackgroundImage")));
            this.btnMoveToOrigin.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnMoveToOrigin.BackgroundSize = 0;
            this.btnMoveToOrigin.DisabledImage = null;
            this.btnMoveToOrigin.EnabledImage = null;
            this.btnMoveToOrigin.FillColor = System.Drawing.Color.Transparent;
            this.btnMoveToOrigin.FillColor2 = System.Drawing.Color.Transparent;
            this.linerPanelMoveToOrigin.SetHorizontalDock(this.btnMoveToOrigin, Ralvero.Common.UI.LinerPanelHorizontalDock.Center);
            this.btnMoveToOrigin.Location = new System.Drawing.Point(180, 0);
            this.btnMoveToOrigin.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.btnMoveToOrigin.Name = "btnMoveToOrigin";
            this.btnMoveToOrigin.Size = new System.Drawing.Size(90, 31);
            this.btnMoveToOrigin.Style = Ralvero.Common.UI.ButtonStyle.Flat;
            this.btnMoveToOrigin.TabIndex = 4;
            this.btnMoveToOrigin.Text = "||移動||";
            this.btnMoveToOrigin.UseVisualStyleBackColor = true;
            this.linerPanelMoveToOrigin.SetVerticalDock(this.btnMoveToOrigin, Ralvero.Common.UI.LinerPanelVerticalDock.Center);
            this.btnMoveToOrigin.Click += new System.EventHandler(this.btnMoveToOrigin_Click);
            // 
            // btnCancelMoveToOrigin
            // 
            this.btnCancelMoveToOrigin.AutoSize = true;
            this.btnCancelMoveToOrigin.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCancelMoveToOrigin.BackgroundImage")));
            this.btnCancelMoveToOrigin.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCancelMoveToOrigin.BackgroundSize = 0;
            this.btnCancelMoveToOrigin.DisabledImage = null;
            this.btnCancelMoveToOrigin.EnabledImage = null;
            this.btnCancelMoveToOrigin.FillColor = System.Drawing.Color.Transparent;
            this.btnCancelMoveToOrigin.FillColor2 = System.Drawing.Color.Transparent;
            this.linerPanelMoveToOrigin.SetHorizontalDock(this.btnCancelMoveToOrigin, Ralvero.Common.UI.LinerPanelHorizontalDock.Center);
            this.btnCancelMoveToOrigin.Location = new System.Drawing.Point(90, 0);
            this.btnCancelMoveToOrigin.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.btnCancelMoveToOrigin.Name = "btnCancelMoveToOrigin";
            this.btnCancelMoveToOrigin.Size = new System.Drawing.Size(90, 31);
            this.btnCancelMoveToOrigin.Style = Ralvero.Common.UI.ButtonStyle.Flat;
            this.btnCancelMoveToOrigin.TabIndex = 3;
            this.btnCancelMoveToOrigin.Text = "||キャンセル||";
            this.btnCancelMoveToOrigin.UseVisualStyleBackColor = true;
            this.linerPanelMoveToOrigin.SetVerticalDock(this.btnCancelMoveToOrigin, Ralvero.Common.UI.LinerPanelVerticalDock.Center);
            this.btnCancelMoveToOrigin.Click += new System.EventHandler(this.btnCancelMoveToOrigin_Click);
            // 
            // btnOkMoveToOrigin
            // 
            this.btnOkMoveToOrigin.AutoSize = true;
            this.btnOkMoveToOrigin.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnOkMoveToOrigin.BackgroundImage")));
            this.btnOkMoveToOrigin.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnOkMoveToOrigin.BackgroundSize = 0;
            this.btnOkMoveToOrigin.DisabledImage = null;
            this.btnOkMoveToOrigin.EnabledImage = null;
            this.btnOkMoveToOrigin.FillColor = System.Drawing.Color.Transparent;
            this.btnOkMoveToOrigin.FillColor2 = System.Drawing.Color.Transparent;
            this.linerPanelMoveToOrigin.SetHorizontalDock(this.btnOkMoveToOrigin, Ralvero.Common.UI.LinerPanelHorizontalDock.Center);
            this.btnOkMoveToOrigin.Location = new System.Drawing.Point(0, 0);
            this.btnOkMoveToOrigin.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.btnOkMoveToOrigin.Name = "btnOkMoveToOrigin";
            this.btnOkMoveToOrigin.Size = new System.Drawing.Size(90, 31);
            this.btnOkMoveToOrigin.Style = Ralvero.Common.UI.ButtonStyle.Flat;
            this.btnOkMoveToOrigin.TabIndex = 2;
            this.btnOkMoveToOrigin.Text = "OK";
            this.btnOkMoveToOrigin.UseVisualStyleBackColor = true;
            this.linerPanelMoveToOrigin.SetVerticalDock(this.btnOkMoveToOrigin, Ralvero.Common.UI.LinerPanelVerticalDock.Center);
            this.btnOkMoveToOrigin.Click += new System.EventHandler(this.btnOkMoveToOrigin_Click);
            // 
            // linerPanelEditWorkModelPosition
            // 
            this.linerPanelEditWorkModelPosition.AutoSize = true;
            this.linerPanelEditWorkModelPosition.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.linerPanelEditWorkModelPosition.BackColor = System.Drawing.Color.Transparent;
            this.linerPanelEditWorkModelPosition.Controls.Add(this.btnStartMoveToOrigin);
            this.linerPanelEditWorkModelPosition.Controls.Add(this.pnlAdjustWay);
            this.linerPanelEditWorkModelPosition.Controls.Add(this.btnCancelEditingWorkPosition);
            this.linerPanelEditWorkModelPosition.Controls.Add(this.btnConfirmEditingWorkPosition);
            this.linerPanelEditWorkModelPosition.Header.FontSize = 0F;
            this.linerPanelEditWorkModelPosition.Header.ForeColor = System.Drawing.SystemColors.ControlText;
            this.linerPanelEditWorkModelPosition.Header.Padding = new System.Windows.Forms.Padding(0, 0, 4, 0);
            this.linerPanelEditWorkModelPosition.Header.Text = "";
            this.linerPanelEditWorkModelPosition.Header.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linerPanelEditWorkModelPosition.Header.Visible = false;
            this.linerPanelEditWorkModelPosition.Header.Width = 150;
            this.linerPanelToolBar.SetHorizontalDock(this.linerPanelEditWorkModelPosition, Ralvero.Common.UI.LinerPanelHorizontalDock.Center);
            this.linerPanelEditWorkModelPosition.Location = new System.Drawing.Point(760, 1);
            this.linerPanelEditWorkModelPosition.Margin = new System.Windows.Forms.Padding(0);
            this.linerPanelEditWorkModelPosition.Name = "linerPanelEditWorkModelPosition";
            this.linerPanelEditWorkModelPosition.Size = new System.Drawing.Size(455, 31);
            this.linerPanelEditWorkModelPosition.TabIndex = 4;
            this.linerPanelEditWorkModelPosition.UnderlineColor = System.Drawing.SystemColors.ControlDark;
            this.linerPanelEditWorkModelPosition.UnderlineVisible = false;
            this.linerPanelToolBar.SetVerticalDock(this.linerPanelEditWorkModelPosition, Ralvero.Common.UI.LinerPanelVerticalDock.Center);
            // 
            // btnStartMoveToOrigin
            // 
            this.btnStartMoveToOrigin.AutoSize = true;
            this.btnStartMoveToOrigin.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnStartMoveToOrigin.BackgroundImage")));
            this.btnStartMoveToOrigin.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnStartMoveToOrigin.BackgroundSize = 0;
            this.btnStartMoveToOrigin.DisabledImage = null;
            this.btnStartMoveToOrigin.EnabledImage = null;
            this.btnStartMoveToOrigin.FillColor = System.Drawing.Color.Transparent;
            this.btnStartMoveToOrigin.FillColor2 = System.Drawing.Color.Transparent;
            this.linerPanelEditWorkModelPosition.SetHorizontalDock(this.btnStartMoveToOrigin, Ralvero.Common.UI.LinerPanelHorizontalDock.Center);
            this.btnStartMoveToOrigin.Location = new System.Drawing.Point(362, 0);
            this.btnStartMoveToOrigin.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.btnStartMoveToOrigin.Name = "btnStartMoveToOrigin";
            this.btnStartMoveToOrigin.Size = new System.Drawing.Size(90, 31);
            this.btnStartMoveToOrigin.Style = Ralvero.Common.UI.ButtonStyle.Flat;
            this.btnStartMoveToOrigin.TabIndex = 4;
            this.btnStartMoveToOrigin.Text = "||原点移動||";
            this.btnStartMoveToOrigin.UseVisualStyleBackColor = true;
            this.linerPanelEditWorkModelPosition.SetVerticalDock(this.btnStartMoveToOrigin, Ralvero.Common.UI.LinerPanelVerticalDock.Center);
            this.btnStartMoveToOrigin.Click += new System.EventHandler(this.btnStartMoveToOrigin_Click);
            // 
            // pnlAdjustWay
            // 
            this.pnlAdjustWay.AutoSize = true;
            this.pnlAdjustWay.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlAdjustWay.Controls.Add(this.rdoEditingByMouse);
            this.pnlAdjustWay.Controls.Add(this.panel6);
            this.pnlAdjustWay.Controls.Add(this.rdoEditingByNumeric);
            this.pnlAdjustWay.Controls.Add(this.panel7);
            this.pnlAdjustWay.Header.FontSize = 0F;
            this.pnlAdjustWay.Header.ForeColor = System.Drawing.SystemColors.ControlText;
            this.pnlAdjustWay.Header.Padding = new System.Windows.Forms.Padding(0, 0, 4, 0);
            this.pnlAdjustWay.Header.Text = "";
            this.pnlAdjustWay.Header.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.pnlAdjustWay.Header.Visible = false;
            this.pnlAdjustWay.Header.Width = 150;
            this.linerPanelEditWorkModelPosition.SetHorizontalDock(this.pnlAdjustWay, Ralvero.Common.UI.LinerPanelHorizontalDock.Center);
            this.pnlAdjustWay.Location = new System.Drawing.Point(180, 0);
            this.pnlAdjustWay.Name = "pnlAdjustWay";
            this.pnlAdjustWay.Size = new System.Drawing.Size(182, 31);
            this.pnlAdjustWay.TabIndex = 13;
            this.pnlAdjustWay.UnderlineColor = System.Drawing.SystemColors.ControlDark;
            this.pnlAdjustWay.UnderlineVisible = false;
            this.linerPanelEditWorkModelPosition.SetVerticalDock(this.pnlAdjustWay, Ralvero.Common.UI.LinerPanelVerticalDock.Center);
            // 
            // rdoEditingByMouse
            // 
            this.rdoEditingByMouse.AutoSize = true;
            this.pnlAdjustWay.SetHorizontalDock(this.rdoEditingByMouse, Ralvero.Common.UI.LinerPanelHorizontalDock.Center);
            this.rdoEditingByMouse.Location = new System.Drawing.Point(93, 0);
            this.rdoEditingByMouse.Name = "rdoEditingByMouse";
            this.rdoEditingByMouse.Size = new System.Drawing.Size(86, 31);
            this.rdoEditingByMouse.TabIndex = 18;
            this.rdoEditingByMouse.Text = "||マウス指示||";
            this.rdoEditingByMouse.UseVisualStyleBackColor = true;
            this.pnlAdjustWay.SetVerticalDock(this.rdoEditingByMouse, Ralvero.Common.UI.LinerPanelVerticalDock.Center);
            this.rdoEditingByMouse.CheckedChanged += new System.EventHandler(this.rdoEditingByMouse_CheckedChanged);
            // 
            // panel6
            // 
            this.pnlAdjustWay.SetHorizontalDock(this.panel6, Ralvero.Common.UI.LinerPanelHorizontalDock.Center);
            this.panel6.Location = new System.Drawing.Point(88, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(5, 31);
            this.panel6.TabIndex = 20;
            this.pnlAdjustWay.SetVerticalDock(this.panel6, Ralvero.Common.UI.LinerPanelVerticalDock.Center);
            // 
            // rdoEditingByNumeric
            // 
            this.rdoEditingByNumeric.AutoSize = true;
            this.rdoEditingByNumeric.Checked = true;
            this.pnlAdjustWay.SetHorizontalDock(this.rdoEditingByNumeric, Ralvero.Common.UI.LinerPanelHorizontalDock.Center);
            this.rdoEditingByNumeric.Location = new System.Drawing.Point(5, 0);
            this.rdoEditingByNumeric.Name = "rdoEditingByNumeric";
            this.rdoEditingByNumeric.Size = new System.Drawing.Size(83, 31);
            this.rdoEditingByNumeric.TabIndex = 19;
            this.rdoEditingByNumeric.TabStop = true;
            this.rdoEditingByNumeric.Text = "||数値指示||";
            this.rdoEditingByNumeric.UseVisualStyleBackColor = true;
            this.pnlAdjustWay.SetVerticalDock(this.rdoEditingByNumeric, Ralvero.Common.UI.LinerPanelVerticalDock.Center);
            this.rdoEditingByNumeric.CheckedChanged += new System.EventHandler(this.rdoEditingByNumeric_CheckedChanged);
            // 
            // panel7
            // 
            this.pnlAdjustWay.SetHorizontalDock(this.panel7, Ralvero.Common.UI.LinerPanelHorizontalDock.Center);
            this.panel7.Location = new System.Drawing.Point(0, 0);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(5, 31);
            this.panel7.TabIndex = 22;
            this.pnlAdjustWay.SetVerticalDock(this.panel7, Ralvero.Common.UI.LinerPanelVerticalDock.Center);
            // 
            // btnCancelEditingWorkPosition
            // 
            this.btnCancelEditingWorkPosition.AutoSize = true;
            this.btnCancelEditingWorkPosition.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCancelEditingWorkPosition.BackgroundImage")));
            this.btnCancelEditingWorkPosition.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCancelEditingWorkPosition.BackgroundSize = 0;
            this.btnCancelEditingWorkPosition.DisabledImage = null;
            this.btnCancelEditingWorkPosition.EnabledImage = null;
            this.btnCancelEditingWorkPosition.FillColor = System.Drawing.Color.Transparent;
            this.btnCancelEditingWorkPosition.FillColor2 = System.Drawing.Color.Transparent;
            this.linerPanelEditWorkModelPosition.SetHorizontalDock(this.btnCancelEditingWorkPosition, Ralvero.Common.UI.LinerPanelHorizontalDock.Center);
            this.btnCancelEditingWorkPosition.Location = new System.Drawing.Point(90, 0);
            this.btnCancelEditingWorkPosition.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.btnCancelEditingWorkPosition.Name = "btnCancelEditingWorkPosition";
            this.btnCancelEditingWorkPosition.Size = new System.Drawing.Size(90, 31);
            this.btnCancelEditingWorkPosition.Style = Ralvero.Common.UI.ButtonStyle.Flat;
            this.btnCancelEditingWorkPosition.TabIndex = 3;
            this.btnCancelEditingWorkPosition.Text = "||キャンセル||";
            this.btnCancelEditingWorkPosition.UseVisualStyleBackColor = true;
            this.linerPanelEditWorkModelPosition.SetVerticalDock(this.btnCancelEditingWorkPosition, Ralvero.Common.UI.LinerPanelVerticalDock.Center);
            this.btnCancelEditingWorkPosition.Click += new System.EventHandler(this.BtnCancelEditingWorkPosition_Click);
            // 
            // btnConfirmEditingWorkPosition
            // 
            this.btnConfirmEditingWorkPosition.AutoSize = true;
            this.btnConfirmEditingWorkPosition.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnConfirmEditingWorkPosition.BackgroundImage")));
            this.btnConfirmEditingWorkPosition.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnConfirmEditingWorkPosition.BackgroundSize = 0;
            this.btnConfirmEditingWorkPosition.DisabledImage = null;
            this.btnConfirmEditingWorkPosition.EnabledImage = null;
            this.btnConfirmEditingWorkPosition.FillColor = System.Drawing.Color.Transparent;
            this.btnConfirmEditingWorkPosition.FillColor2 = System.Drawing.Color.Transparent;
            this.linerPanelEditWorkModelPosition.SetHorizontalDock(this.btnConfirmEditingWorkPosition, Ralvero.Common.UI.LinerPanelHorizontalDock.Center);
            this.btnConfirmEditingWorkPosition.Location = new System.Drawing.Point(0, 0);
            this.btnConfirmEditingWorkPosition.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.btnConfirmEditingWorkPosition.Name = "btnConfirmEditingWorkPosition";
            this.btnConfirmEditingWorkPosition.Size = new System.Drawing.Size(90, 31);
            this.btnConfirmEditingWorkPosition.Style = Ralvero.Common.UI.ButtonStyle.Flat;
            this.btnConfirmEditingWorkPosition.TabIndex = 2;
            this.btnConfirmEditingWorkPosition.Text = "||編集を確定||";
            this.btnConfirmEditingWorkPosition.UseVisualStyleBackColor = true;
            this.linerPanelEditWorkModelPosition.SetVerticalDock(this.btnConfirmEditingWorkPosition, Ralvero.Common.UI.LinerPanelVerticalDock.Center);
            this.btnConfirmEditingWorkPosition.Click += new System.EventHandler(this.BtnConfirmEditingWorkPosition_Click);
            // 
            // btnStartEditingWorkPosition
            // 
            this.btnStartEditingWorkPosition.AutoSize = true;
            this.btnStartEditingWorkPosition.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnStartEditingWorkPosition.BackgroundImage")));
            this.btnStartEditingWorkPosition.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnStartEditingWorkPosition.BackgroundSize = 0;
            this.btnStartEditingWorkPosition.DisabledImage = null;
            this.btnStartEditingWorkPosition.EnabledImage = null;
            this.btnStartEditingWorkPosition.FillColor = System.Drawing.Color.Transparent;
            this.btnStartEditingWorkPosition.FillColor2 = System.Drawing.Color.Transparent;
            this.linerPanelToolBar.SetHorizontalDock(this.btnStartEditingWorkPosition, Ralvero.Common.UI.LinerPanelHorizontalDock.Center);
            this.btnStartEditingWorkPosition.Location = new System.Drawing.Point(670, 1);
            this.btnStartEditingWorkPosition.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.btnStartEditingWorkPosition.Name = "btnStartEditingWorkPosition";
            this.btnStartEditingWorkPosition.Size = new System.Drawing.Size(90, 31);
            this.btnStartEditingWorkPosition.Style = Ralvero.Common.UI.ButtonStyle.Flat;
            this.btnStartEditingWorkPosition.TabIndex = 1;
            this.btnStartEditingWorkPosition.Text = "||位置編集||";
            this.btnStartEditingWorkPosition.UseVisualStyleBackColor = true;
            this.linerPanelToolBar.SetVerticalDock(this.btnStartEditingWorkPosition, Ralvero.Common.UI.LinerPanelVerticalDock.Center);
            this.btnStartEditingWorkPosition.Click += new System.EventHandler(this.BtnStartEditingWorkPosition_Click);
            // 
            // btnReadWorkModel
            // 
            this.btnReadWorkModel.AutoSize = true;
            this.btnReadWorkModel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnReadWorkModel.BackgroundImage")));
            this.btnReadWorkModel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnReadWorkModel.BackgroundSize = 0;
            this.btnReadWorkModel.DisabledImage = null;
            this.btnReadWorkModel.EnabledImage = null;
            this.btnReadWorkModel.FillColor = System.Drawing.Color.Transparent;
            this.btnReadWorkModel.FillColor2 = System.Drawing.Color.Transparent;
            this.linerPanelToolBar.SetHorizontalDock(this.btnReadWorkModel, Ralvero.Common.UI.LinerPanelHorizontalDock.Center);
            this.btnReadWorkModel.Location = new System.Drawing.Point(580, 1);
            this.btnReadWorkModel.Name = "btnReadWorkModel";
            this.btnReadWorkModel.Size = new System.Drawing.Size(90, 31);
            this.btnReadWorkModel.Style = Ralvero.Common.UI.ButtonStyle.Flat;
            this.btnReadWorkModel.TabIndex = 0;
            this.btnReadWorkModel.Text = "||ワーク読込||";
            this.btnReadWorkModel.UseVisualStyleBackColor = true;
            this.linerPanelToolBar.SetVerticalDock(this.btnReadWorkModel, Ralvero.Common.UI.LinerPanelVerticalDock.Center);
            this.btnReadWorkModel.Click += new System.EventHandler(this.btnReadWorkModel_Click);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.Transparent;
            this.linerPanelToolBar.SetHorizontalDock(this.panel3, Ralvero.Common.UI.LinerPanelHorizontalDock.Center);
            this.panel3.Location = new System.Drawing.Point(564, 1);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(16, 31);
            this.panel3.TabIndex = 6;
            this.linerPanelToolBar.SetVerticalDock(this.panel3, Ralvero.Common.UI.LinerPanelVerticalDock.Center);
            // 
            // pnlSelectTrend
            // 
            this.pnlSelectTrend.AutoSize = true;
            this.pnlSelectTrend.Controls.Add(this.cboSelectTrend);
            this.pnlSelectTrend.Controls.Add(this.label3);
            this.pnlSelectTrend.Controls.Add(this.panel5);
            this.pnlSelectTrend.Header.FontSize = 0F;
            this.pnlSelectTrend.Header.ForeColor = System.Drawing.SystemColors.ControlText;
            this.pnlSelectTrend.Header.Padding = new System.Windows.Forms.Padding(0, 0, 4, 0);
            this.pnlSelectTrend.Header.Text = "";
            this.pnlSelectTrend.Header.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.pnlSelectTrend.Header.Visible = false;
            this.pnlSelectTrend.Header.Width = 150;
            this.linerPanelToolBar.SetHorizontalDock(this.pnlSelectTrend, Ralvero.Common.UI.LinerPanelHorizontalDock.Center);
            this.pnlSelectTrend.Location = new System.Drawing.Point(271, 1);
            this.pnlSelectTrend.Name = "pnlSelectTrend";
            this.pnlSelectTrend.Padding = new System.Windows.Forms.Padding(1);
            this.pnlSelectTrend.Size = new System.Drawing.Size(293, 31);
            this.pnlSelectTrend.TabIndex = 8;
            this.pnlSelectTrend.UnderlineColor = System.Drawing.SystemColors.ControlDark;
            this.pnlSelectTrend.UnderlineVisible = false;
            this.linerPanelToolBar.SetVerticalDock(this.pnlSelectTrend, Ralvero.Common.UI.LinerPanelVerticalDock.Center);
            this.pnlSelectTrend.Visible = false;
            // 
            // cboSelectTrend
            // 
            this.cboSelectTrend.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSelectTrend.FormattingEnabled = true;
            this.pnlSelectTrend.SetHorizontalDock(this.cboSelectTrend, Ralvero.Common.UI.LinerPanelHorizontalDock.Center);
            this.cboSelectTrend.Location = new System.Drawing.Point(89, 5);
            this.cboSelectTrend.Name = "cboSelectTrend";
            this.cboSelectTrend.Size = new System.Drawing.Size(200, 20);
            this.cboSelectTrend.TabIndex = 9;
            this.pnlSelectTrend.SetVerticalDock(this.cboSelectTrend, Ralvero.Common.UI.LinerPanelVerticalDock.Center);
            this.cboSelectTrend.SelectedIndexChanged += new System.EventHandler(this.cboSelectTrend_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.pnlSelectTrend.SetHorizontalDock(this.label3, Ralvero.Common.UI.LinerPanelHorizontalDock.Center);
            this.label3.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label3.Location = new System.Drawing.Point(9, 1);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(80, 29);
            this.label3.TabIndex = 12;
            this.label3.Text = "||表示データ||";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.pnlSelectTrend.SetVerticalDock(this.label3, Ralvero.Common.UI.LinerPanelVerticalDock.Center);
            // 
            // panel5
            // 
            this.pnlSelectTrend.SetHorizontalDock(this.panel5, Ralvero.Common.UI.LinerPanelHorizontalDock.Center);
            this.panel5.Location = new System.Drawing.Point(1, 1);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(8, 29);
            this.panel5.TabIndex = 11;
            this.pnlSelectTrend.SetVerticalDock(this.panel5, Ralvero.Common.UI.LinerPanelVerticalDock.Center);
            // 
            // linerPanelAxisB
            // 
            this.linerPanelAxisB.AutoSize = true;
            this.linerPanelAxisB.BackColor = System.Drawing.Color.Transparent;
            this.linerPanelAxisB.Controls.Add(this.cboDisplayAxisBValue);
            this.linerPanelAxisB.Controls.Add(this.labelEx1);
            this.linerPanelAxisB.Header.FontSize = 0F;
            this.linerPanelAxisB.Header.ForeColor = System.Drawing.SystemColors.ControlText;
            this.linerPanelAxisB.Header.Padding = new System.Windows.Forms.Padding(0, 0, 4, 0);
            this.linerPanelAxisB.Header.Text = "";
            this.linerPanelAxisB.Header.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linerPanelAxisB.Header.Visible = false;
            this.linerPanelAxisB.Header.Width = 150;
            this.linerPanelToolBar.SetHorizontalDock(this.linerPanelAxisB, Ralvero.Common.UI.LinerPanelHorizontalDock.Center);
            this.linerPanelAxisB.Location = new System.Drawing.Point(136, 1);
            this.linerPanelAxisB.Name = "linerPanelAxisB";
            this.linerPanelAxisB.Padding = new System.Windows.Forms.Padding(1);
            this.linerPanelAxisB.Size = new System.Drawing.Size(135, 31);
            this.linerPanelAxisB.TabIndex = 5;
            this.linerPanelAxisB.UnderlineColor = System.Drawing.SystemColors.ControlDark;
            this.linerPanelAxisB.UnderlineVisible = false;
            this.linerPanelToolBar.SetVerticalDock(this.linerPanelAxisB, Ralvero.Common.UI.LinerPanelVerticalDock.Center);
            // 
            // cboDisplayAxisBValue
            // 
            this.cboDisplayAxisBValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDisplayAxisBValue.FormattingEnabled = true;
            this.linerPanelAxisB.SetHorizontalDock(this.cboDisplayAxisBValue, Ralvero.Common.UI.LinerPanelHorizontalDock.Center);
            this.cboDisplayAxisBValue.Location = new System.Drawing.Point(60, 5);
            this.cboDisplayAxisBValue.Name = "cboDisplayAxisBValue";
            this.cboDisplayAxisBValue.Size = new System.Drawing.Size(71, 20);
            this.cboDisplayAxisBValue.TabIndex = 1;
            this.linerPanelAxisB.SetVerticalDock(this.cboDisplayAxisBValue, Ralvero.Common.UI.LinerPanelVerticalDock.Center);
            this.cboDisplayAxisBValue.SelectedIndexChanged += new System.EventHandler(this.cboDisplayAxisBValue_SelectedIndexChanged);
            // 
            // labelEx1
            // 
            this.labelEx1.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.linerPanelAxisB.SetHorizontalDock(this.labelEx1, Ralvero.Common.UI.LinerPanelHorizontalDock.Center);
            this.labelEx1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelEx1.Location = new System.Drawing.Point(1, 1);
            this.labelEx1.Name = "labelEx1";
            this.labelEx1.Size = new System.Drawing.Size(59, 29);
            this.labelEx1.TabIndex = 0;
            this.labelEx1.Text = "||B軸||";
            this.labelEx1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.linerPanelAxisB.SetVerticalDock(this.labelEx1, Ralvero.Common.UI.LinerPanelVerticalDock.Center);
            // 
            // pnlPlayPause
            // 
            this.pnlPlayPause.Controls.Add(this.btnPlayPause);
            this.pnlPlayPause.Header.FontSize = 0F;
            this.pnlPlayPause.Header.ForeColor = System.Drawing.SystemColors.ControlText;
            this.pnlPlayPause.Header.Padding = new System.Windows.Forms.Padding(0, 0, 4, 0);
            this.pnlPlayPause.Header.Text = "";
            this.pnlPlayPause.Header.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.pnlPlayPause.Header.Visible = false;
            this.pnlPlayPause.Header.Width = 150;
            this.linerPanelToolBar.SetHorizontalDock(this.pnlPlayPause, Ralvero.Common.UI.LinerPanelHorizontalDock.Center);
            this.pnlPlayPause.Location = new System.Drawing.Point(106, 1);
            this.pnlPlayPause.Name = "pnlPlayPause";
            this.pnlPlayPause.Padding = new System.Windows.Forms.Padding(1);
            this.pnlPlayPause.Size = new System.Drawing.Size(30, 31);
            this.pnlPlayPause.TabIndex = 0;
            this.pnlPlayPause.UnderlineColor = System.Drawing.SystemColors.ControlDark;
            this.pnlPlayPause.UnderlineVisible = false;
            this.linerPanelToolBar.SetVerticalDock(this.pnlPlayPause, Ralvero.Common.UI.LinerPanelVerticalDock.Center);
            // 
            // btnPlayPause
            // 
            this.btnPlayPause.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnPlayPause.BackgroundImage")));
            this.btnPlayPause.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnPlayPause.BackgroundSize = 0;
            this.btnPlayPause.DisabledImage = null;
            this.btnPlayPause.EnabledImage = null;
            this.btnPlayPause.FillColor = System.Drawing.Color.Transparent;
            this.btnPlayPause.FillColor2 = System.Drawing.Color.Transparent;
            this.pnlPlayPause.SetHorizontalDock(this.btnPlayPause, Ralvero.Common.UI.LinerPanelHorizontalDock.Left);
            this.btnPlayPause.Location = new System.Drawing.Point(1, 1);
            this.btnPlayPause.Name = "btnPlayPause";
            this.btnPlayPause.Size = new System.Drawing.Size(28, 29);
            this.btnPlayPause.Style = Ralvero.Common.UI.ButtonStyle.Flat;
            this.btnPlayPause.TabIndex = 6;
            this.btnPlayPause.UseVisualStyleBackColor = true;
            this.pnlPlayPause.SetVerticalDock(this.btnPlayPause, Ralvero.Common.UI.LinerPanelVerticalDock.Center);
            this.btnPlayPause.Click += new System.EventHandler(this.btnPlayPause_Click);
            // 
            // chkMovieMode
            // 
            this.chkMovieMode.AutoSize = true;
            this.chkMovieMode.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkMovieMode.BackgroundImage")));
            this.chkMovieMode.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.chkMovieMode.FillColor = System.Drawing.Color.Transparent;
            this.chkMovieMode.FillColor2 = System.Drawing.Color.Transparent;
            this.linerPanelToolBar.SetHorizontalDock(this.chkMovieMode, Ralvero.Common.UI.LinerPanelHorizontalDock.Center);
            this.chkMovieMode.Location = new System.Drawing.Point(9, 8);
            this.chkMovieMode.Name = "chkMovieMode";
            this.chkMovieMode.PressColorRate = 80;
            this.chkMovieMode.Size = new System.Drawing.Size(97, 16);
            this.chkMovieMode.Style = Ralvero.Common.UI.ButtonStyle.Flat;
            this.chkMovieMode.TabIndex = 4;
            this.chkMovieMode.Text = "||アニメーション||";
            this.chkMovieMode.UseVisualStyleBackColor = true;
            this.linerPanelToolBar.SetVerticalDock(this.chkMovieMode, Ralvero.Common.UI.LinerPanelVerticalDock.Center);
            this.chkMovieMode.CheckedChanged += new System.EventHandler(this.chkMovieMode_CheckedChanged);
            // 
            // panel2
            // 
            this.linerPanelToolBar.SetHorizontalDock(this.panel2, Ralvero.Common.UI.LinerPanelHorizontalDock.Center);
            this.panel2.Location = new System.Drawing.Point(1, 1);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(8, 31);
            this.panel2.TabIndex = 2;
            this.linerPanelToolBar.SetVerticalDock(this.panel2, Ralvero.Common.UI.LinerPanelVerticalDock.Center);
            // 
            // lblDescriptionMove
            // 
            this.lblDescriptionMove.AutoSize = true;
            this.lblDescriptionMove.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.linerPanel1.SetHorizontalDock(this.lblDescriptionMove, Ralvero.Common.UI.LinerPanelHorizontalDock.Left);
            this.lblDescriptionMove.Location = new System.Drawing.Point(539, 11);
            this.lblDescriptionMove.Name = "lblDescriptionMove";
            this.lblDescriptionMove.Size = new System.Drawing.Size(311, 12);
            this.lblDescriptionMove.TabIndex = 7;
            this.lblDescriptionMove.Text = "||ワークをクリックし、原点と一致させる基準点を選択してください。||";
            this.lblDescriptionMove.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linerPanel1.SetVerticalDock(this.lblDescriptionMove, Ralvero.Common.UI.LinerPanelVerticalDock.Center);
            this.lblDescriptionMove.Visible = false;
            // 
            // panel4
            // 
            this.linerPanel1.SetHorizontalDock(this.panel4, Ralvero.Common.UI.LinerPanelHorizontalDock.Center);
            this.panel4.Location = new System.Drawing.Point(523, 1);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(16, 33);
            this.panel4.TabIndex = 3;
            this.linerPanel1.SetVerticalDock(this.panel4, Ralvero.Common.UI.LinerPanelVerticalDock.Center);
            // 
            // legendView
            // 
            this.legendView.CanContainInvisibleSeries = false;
            this.legendView.CheckIsSwitchOnlyByGlyph = false;
            this.legendView.CheckVisible = false;
            this.legendView.ColorTextEnabled = false;
            this.legendView.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.legendView.HighlightForeColor = System.Drawing.Color.Empty;
            this.linerPanel1.SetHorizontalDock(this.legendView, Ralvero.Common.UI.LinerPanelHorizontalDock.Center);
            this.legendView.ItemAlignment = Ralvero.Common.UI.LegendItemAlignment.Center;
            this.legendView.ItemHeight = 30;
            this.legendView.ItemSeparatorSize = 1;
            this.legendView.ItemWidth = 100;
            this.legendView.Location = new System.Drawing.Point(123, 8);
            this.legendView.Margin = new System.Windows.Forms.Padding(0);
            this.legendView.MarkWidth = 20;
            this.legendView.MinimumSize = new System.Drawing.Size(1, 1);
            this.legendView.Name = "legendView";
            this.legendView.Size = new System.Drawing.Size(400, 18);
            this.legendView.TabIndex = 4;
            this.linerPanel1.SetVerticalDock(this.legendView, Ralvero.Common.UI.LinerPanelVerticalDock.Center);
            this.legendView.WordWrap = false;
            // 
            // panel1
            // 
            this.linerPanel1.SetHorizontalDock(this.panel1, Ralvero.Common.UI.LinerPanelHorizontalDock.Center);
            this.panel1.Location = new System.Drawing.Point(107, 1);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(16, 33);
            this.panel1.TabIndex = 2;
            this.linerPanel1.SetVerticalDock(this.panel1, Ralvero.Common.UI.LinerPanelVerticalDock.Center);
            // 
            // lblCoordinate
            // 
            this.lblCoordinate.AutoSize = true;
            this.lblCoordinate.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.linerPanel1.SetHorizontalDock(this.lblCoordinate, Ralvero.Common.UI.LinerPanelHorizontalDock.Center);
            this.lblCoordinate.Location = new System.Drawing.Point(1, 11);
            this.lblCoordinate.Name = "lblCoordinate";
            this.lblCoordinate.Size = new System.Drawing.Size(106, 12);
            this.lblCoordinate.TabIndex = 1;
            this.lblCoordinate.Text = "||切削パスの座標系||";
            this.lblCoordinate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linerPanel1.SetVerticalDock(this.lblCoordinate, Ralvero.Common.UI.LinerPanelVerticalDock.Center);
            // 
            // pnlGraphs
            // 
            this.pnlGraphs.CanChangeChildControlVisible = false;
            this.pnlGraphs.Controls.Add(this.graph3D);
            this.pnlGraphs.Controls.Add(this.colorBar);
            this.pnlGraphs.Controls.Add(this.pnlAdjuster);
            this.pnlGraphs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlGraphs.Fixed = false;
            this.pnlGraphs.Location = new System.Drawing.Point(270, 35);
            this.pnlGraphs.Name = "pnlGraphs";
            this.pnlGraphs.Size = new System.Drawing.Size(1467, 421);
            this.pnlGraphs.TabIndex = 3;
            // 
            // graph3D
            // 
            this.graph3D.Dock = System.Windows.Forms.DockStyle.Fill;
            this.graph3D.InitComp = false;
            this.graph3D.IsMoveToOriginMode = false;
            this.graph3D.IsSeparatedWindow = false;
            this.graph3D.IsShowAxisAlignedBoxInWorkEditing = true;
            this.graph3D.IsWorkEditingByMouse = false;
            this.graph3D.IsWorkEditingMode = false;
            this.graph3D.Location = new System.Drawing.Point(0, 0);
            this.graph3D.MinimumSize = new System.Drawing.Size(1, 0);
            this.graph3D.Name = "graph3D";
            this.graph3D.Size = new System.Drawing.Size(1167, 421);
            this.graph3D.TabIndex = 4;
            this.graph3D.XType = Ralvero.VALVARIO.KMLib.McAxisType.X;
            this.graph3D.YType = Ralvero.VALVARIO.KMLib.McAxisType.X;
            this.graph3D.ZType = Ralvero.VALVARIO.KMLib.McAxisType.X;
            // 
            // colorBar
            // 
            this.colorBar.Align = Ralvero.Common.Data.Way4.RightCenter;
            this.colorBar.BarMargin = 20;
            this.colorBar.Dock = System.Windows.Forms.DockStyle.Right;
            this.colorBar.FrameColor = System.Drawing.Color.Black;
            this.colorBar.GridColor = System.Drawing.Color.Black;
            this.colorBar.Location = new System.Drawing.Point(1167, 0);
            this.colorBar.Margin = new System.Windows.Forms.Padding(4);
            this.colorBar.MaxValue = 100D;
            this.colorBar.MinValue = 0D;
            this.colorBar.Name = "colorBar";
            this.colorBar.Size = new System.Drawing.Size(50, 421);
            this.colorBar.TabIndex = 5;
            this.colorBar.Title = "";
            // 
            // pnlAdjuster
            // 
            this.pnlAdjuster.BackColor = System.Drawing.SystemColors.ControlDark;
            this.pnlAdjuster.Controls.Add(this.linerPanel7);
            this.pnlAdjuster.Controls.Add(this.linerPanel10);
            this.pnlAdjuster.Controls.Add(this.linerPanel11);
            this.pnlAdjuster.Controls.Add(this.capAdjustZ);
            this.pnlAdjuster.Controls.Add(this.linerPanel9);
            this.pnlAdjuster.Controls.Add(this.linerPanel8);
            this.pnlAdjuster.Controls.Add(this.capAdjustY);
            this.pnlAdjuster.Controls.Add(this.linerPanel5);
            this.pnlAdjuster.Controls.Add(this.linerPanel2);
            this.pnlAdjuster.Controls.Add(this.capAdjustX);
            this.pnlAdjuster.Controls.Add(this.linerPanel4);
            this.pnlAdjuster.Controls.Add(this.panelEx1);
            this.pnlAdjuster.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlAdjuster.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.pnlAdjuster.Location = new System.Drawing.Point(1217, 0);
            this.pnlAdjuster.Name = "pnlAdjuster";
            this.pnlAdjuster.Padding = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.pnlAdjuster.Size = new System.Drawing.Size(250, 421);
            this.pnlAdjuster.TabIndex = 6;
            // 
            // linerPanel7
            // 
            this.linerPanel7.BackColor = System.Drawing.Color.Transparent;
            this.linerPanel7.Controls.Add(this.chkAdjustShowBbox);
            this.linerPanel7.Dock = System.Windows.Forms.DockStyle.Top;
            this.linerPanel7.Header.FontSize = 0F;
            this.linerPanel7.Header.ForeColor = System.Drawing.SystemColors.ControlText;
            this.linerPanel7.Header.Padding = new System.Windows.Forms.Padding(0, 0, 4, 0);
            this.linerPanel7.Header.Text = "";
            this.linerPanel7.Header.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linerPanel7.Header.Visible = false;
            this.linerPanel7.Header.Width = 150;
            this.linerPanel7.Location = new System.Drawing.Point(5, 254);
            this.linerPanel7.Name = "linerPanel7";
            this.linerPanel7.Padding = new System.Windows.Forms.Padding(1);
            this.linerPanel7.Size = new System.Drawing.Size(243, 71);
            this.linerPanel7.TabIndex = 20;
            this.linerPanel7.UnderlineColor = System.Drawing.SystemColors.ControlDark;
            this.linerPanel7.UnderlineVisible = false;
            // 
            // chkAdjustShowBbox
            // 
            this.chkAdjustShowBbox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkAdjustShowBbox.BackgroundImage")));
            this.chkAdjustShowBbox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.chkAdjustShowBbox.Checked = true;
            this.chkAdjustShowBbox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAdjustShowBbox.FillColor = System.Drawing.Color.Transparent;
            this.chkAdjustShowBbox.FillColor2 = System.Drawing.Color.Transparent;
            this.linerPanel7.SetHorizontalDock(this.chkAdjustShowBbox, Ralvero.Common.UI.LinerPanelHorizontalDock.Center);
            this.chkAdjustShowBbox.Location = new System.Drawing.Point(22, 8);
            this.chkAdjustShowBbox.MaximumSize = new System.Drawing.Size(220, 0);
            this.chkAdjustShowBbox.Name = "chkAdjustShowBbox";
            this.chkAdjustShowBbox.PressColorRate = 80;
            this.chkAdjustShowBbox.Size = new System.Drawing.Size(198, 55);
            this.chkAdjustShowBbox.Style = Ralvero.Common.UI.ButtonStyle.Flat;
            this.chkAdjustShowBbox.TabIndex = 19;
            this.chkAdjustShowBbox.Text = "||座標面に平行な囲み枠を表示||";
            this.chkAdjustShowBbox.UseVisualStyleBackColor = true;
            this.linerPanel7.SetVerticalDock(this.chkAdjustShowBbox, Ralvero.Common.UI.LinerPanelVerticalDock.Center);
            this.chkAdjustShowBbox.CheckedChanged += new System.EventHandler(this.chkAdjustShowBbox_CheckedChanged);
            // 
            // linerPanel10
            // 
            this.linerPanel10.AutoSize = true;
            this.linerPanel10.BackColor = System.Drawing.Color.Transparent;
            this.linerPanel10.Controls.Add(this.btnAdjustAngleZPlus);
            this.linerPanel10.Controls.Add(this.btnAdjustAngleZMinus);
            this.linerPanel10.Controls.Add(this.label16);
            this.linerPanel10.Controls.Add(this.numAdjustAngleZ);
            this.linerPanel10.Dock = System.Windows.Forms.DockStyle.Top;
            this.linerPanel10.Header.FontSize = 0F;
            this.linerPanel10.Header.ForeColor = System.Drawing.SystemColors.ControlText;
            this.linerPanel10.Header.Padding = new System.Windows.Forms.Padding(5, 0, 4, 0);
            this.linerPanel10.Header.Text = "||回転||";
            this.linerPanel10.Header.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linerPanel10.Header.Visible = true;
            this.linerPanel10.Header.Width = 60;
            this.linerPanel10.Location = new System.Drawing.Point(5, 227);
            this.linerPanel10.Name = "linerPanel10";
            this.linerPanel10.Padding = new System.Windows.Forms.Padding(1);
            this.linerPanel10.Size = new System.Drawing.Size(243, 27);
            this.linerPanel10.TabIndex = 25;
            this.linerPanel10.UnderlineColor = System.Drawing.SystemColors.ControlDark;
            this.linerPanel10.UnderlineVisible = false;
            // 
            // btnAdjustAngleZPlus
            // 
            this.btnAdjustAngleZPlus.AutoSize = true;
            this.btnAdjustAngleZPlus.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAdjustAngleZPlus.BackgroundImage")));
            this.btnAdjustAngleZPlus.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAdjustAngleZPlus.BackgroundSize = 0;
            this.btnAdjustAngleZPlus.DisabledImage = null;
            this.btnAdjustAngleZPlus.EnabledImage = null;
            this.btnAdjustAngleZPlus.FillColor = System.Drawing.Color.Transparent;
            this.btnAdjustAngleZPlus.FillColor2 = System.Drawing.Color.Transparent;
            this.linerPanel10.SetHorizontalDock(this.btnAdjustAngleZPlus, Ralvero.Common.UI.LinerPanelHorizontalDock.Right);
            this.btnAdjustAngleZPlus.Location = new System.Drawing.Point(152, 1);
            this.btnAdjustAngleZPlus.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.btnAdjustAngleZPlus.Name = "btnAdjustAngleZPlus";
            this.btnAdjustAngleZPlus.Size = new System.Drawing.Size(45, 25);
            this.btnAdjustAngleZPlus.Style = Ralvero.Common.UI.ButtonStyle.Flat;
            this.btnAdjustAngleZPlus.TabIndex = 4;
            this.btnAdjustAngleZPlus.Text = "||＋||";
            this.btnAdjustAngleZPlus.UseVisualStyleBackColor = true;
            this.linerPanel10.SetVerticalDock(this.btnAdjustAngleZPlus, Ralvero.Common.UI.LinerPanelVerticalDock.Center);
            this.btnAdjustAngleZPlus.Click += new System.EventHandler(this.btnAdjustAngleZp_Click);
            // 
            // btnAdjustAngleZMinus
            // 
            this.btnAdjustAngleZMinus.AutoSize = true;
            this.btnAdjustAngleZMinus.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAdjustAngleZMinus.BackgroundImage")));
            this.btnAdjustAngleZMinus.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAdjustAngleZMinus.BackgroundSize = 0;
            this.btnAdjustAngleZMinus.DisabledImage = null;
            this.btnAdjustAngleZMinus.EnabledImage = null;
            this.btnAdjustAngleZMinus.FillColor = System.Drawing.Color.Transparent;
            this.btnAdjustAngleZMinus.FillColor2 = System.Drawing.Color.Transparent;
            this.linerPanel10.SetHorizontalDock(this.btnAdjustAngleZMinus, Ralvero.Common.UI.LinerPanelHorizontalDock.Right);
            this.btnAdjustAngleZMinus.Location = new System.Drawing.Point(197, 1);
            this.btnAdjustAngleZMinus.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.btnAdjustAngleZMinus.Name = "btnAdjustAngleZMinus";
            this.btnAdjustAngleZMinus.Size = new System.Drawing.Size(45, 25);
            this.btnAdjustAngleZMinus.Style = Ralvero.Common.UI.ButtonStyle.Flat;
            this.btnAdjustAngleZMinus.TabIndex = 5;
            this.btnAdjustAngleZMinus.Text = "||－||";
            this.btnAdjustAngleZMinus.UseVisualStyleBackColor = true;
            this.linerPanel10.SetVerticalDock(this.btnAdjustAngleZMinus, Ralvero.Common.UI.LinerPanelVerticalDock.Center);
            this.btnAdjustAngleZMinus.Click += new System.EventHandler(this.btnAdjustAngleZm_Click);
            // 
            // label16
            // 
            this.linerPanel10.SetHorizontalDock(this.label16, Ralvero.Common.UI.LinerPanelHorizontalDock.Center);
            this.label16.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label16.Location = new System.Drawing.Point(112, 1);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(40, 25);
            this.label16.TabIndex = 2;
            this.label16.Text = "||度||";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linerPanel10.SetVerticalDock(this.label16, Ralvero.Common.UI.LinerPanelVerticalDock.Center);
            // 
            // numAdjustAngleZ
            // 
            this.linerPanel10.SetHorizontalDock(this.numAdjustAngleZ, Ralvero.Common.UI.LinerPanelHorizontalDock.Left);
            this.numAdjustAngleZ.Increment = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numAdjustAngleZ.Location = new System.Drawing.Point(61, 3);
            this.numAdjustAngleZ.Name = "numAdjustAngleZ";
            this.numAdjustAngleZ.Size = new System.Drawing.Size(51, 20);
            this.numAdjustAngleZ.TabIndex = 3;
            this.numAdjustAngleZ.Text = "22.5";
            this.numAdjustAngleZ.Value = new decimal(new int[] {
            225,
            0,
            0,
            65536});
            this.linerPanel10.SetVerticalDock(this.numAdjustAngleZ, Ralvero.Common.UI.LinerPanelVerticalDock.Center);
            // 
            // linerPanel11
            // 
            this.linerPanel11.AutoSize = true;
            this.linerPanel11.BackColor = System.Drawing.Color.Transparent;
            this.linerPanel11.Controls.Add(this.btnAdjustMoveZPlus);
            this.linerPanel11.Controls.Add(this.btnAdjustMoveZMinus);
            this.linerPanel11.Controls.Add(this.label18);
            this.linerPanel11.Controls.Add(this.numAdjustMoveZ);
            this.linerPanel11.Dock = System.Windows.Forms.DockStyle.Top;
            this.linerPanel11.Header.FontSize = 0F;
            this.linerPanel11.Header.ForeColor = System.Drawing.SystemColors.ControlText;
            this.linerPanel11.Header.Padding = new System.Windows.Forms.Padding(5, 0, 4, 0);
            this.linerPanel11.Header.Text = "||移動||";
            this.linerPanel11.Header.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linerPanel11.Header.Visible = true;
            this.linerPanel11.Header.Width = 60;
            this.linerPanel11.Location = new System.Drawing.Point(5, 200);
            this.linerPanel11.Name = "linerPanel11";
            this.linerPanel11.Padding = new System.Windows.Forms.Padding(1);
            this.linerPanel11.Size = new System.Drawing.Size(243, 27);
            this.linerPanel11.TabIndex = 26;
            this.linerPanel11.UnderlineColor = System.Drawing.SystemColors.ControlDark;
            this.linerPanel11.UnderlineVisible = false;
            // 
            // btnAdjustMoveZPlus
            // 
            this.btnAdjustMoveZPlus.AutoSize = true;
            this.btnAdjustMoveZPlus.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAdjustMoveZPlus.BackgroundImage")));
            this.btnAdjustMoveZPlus.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAdjustMoveZPlus.BackgroundSize = 0;
            this.btnAdjustMoveZPlus.DisabledImage = null;
            this.btnAdjustMoveZPlus.EnabledImage = null;
            this.btnAdjustMoveZPlus.FillColor = System.Drawing.Color.Transparent;
            this.btnAdjustMoveZPlus.FillColor2 = System.Drawing.Color.Transparent;
            this.linerPanel11.SetHorizontalDock(this.btnAdjustMoveZPlus, Ralvero.Common.UI.LinerPanelHorizontalDock.Right);
            this.btnAdjustMoveZPlus.Location = new System.Drawing.Point(152, 1);
            this.btnAdjustMoveZPlus.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.btnAdjustMoveZPlus.Name = "btnAdjustMoveZPlus";
            this.btnAdjustMoveZPlus.Size = new System.Drawing.Size(45, 25);
            this.btnAdjustMoveZPlus.Style = Ralvero.Common.UI.ButtonStyle.Flat;
            this.btnAdjustMoveZPlus.TabIndex = 4;
            this.btnAdjustMoveZPlus.Text = "||＋||";
            this.btnAdjustMoveZPlus.UseVisualStyleBackColor = true;
            this.linerPanel11.SetVerticalDock(this.btnAdjustMoveZPlus, Ralvero.Common.UI.LinerPanelVerticalDock.Center);
            this.btnAdjustMoveZPlus.Click += new System.EventHandler(this.btnAdjustMoveZp_Click);
            // 
            // btnAdjustMoveZMinus
            // 
            this.btnAdjustMoveZMinus.AutoSize = true;
            this.btnAdjustMoveZMinus.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAdjustMoveZMinus.BackgroundImage")));
            this.btnAdjustMoveZMinus.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAdjustMoveZMinus.BackgroundSize = 0;
            this.btnAdjustMoveZMinus.DisabledImage = null;
            this.btnAdjustMoveZMinus.EnabledImage = null;
            this.btnAdjustMoveZMinus.FillColor = System.Drawing.Color.Transparent;
            this.btnAdjustMoveZMinus.FillColor2 = System.Drawing.Color.Transparent;
            this.linerPanel11.SetHorizontalDock(this.btnAdjustMoveZMinus, Ralvero.Common.UI.LinerPanelHorizontalDock.Right);
            this.btnAdjustMoveZMinus.Location = new System.Drawing.Point(197, 1);
            this.btnAdjustMoveZMinus.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.btnAdjustMoveZMinus.Name = "btnAdjustMoveZMinus";
            this.btnAdjustMoveZMinus.Size = new System.Drawing.Size(45, 25);
            this.btnAdjustMoveZMinus.Style = Ralvero.Common.UI.ButtonStyle.Flat;
            this.btnAdjustMoveZMinus.TabIndex = 5;
            this.btnAdjustMoveZMinus.Text = "||－||";
            this.btnAdjustMoveZMinus.UseVisualStyleBackColor = true;
            this.linerPanel11.SetVerticalDock(this.btnAdjustMoveZMinus, Ralvero.Common.UI.LinerPanelVerticalDock.Center);
            this.btnAdjustMoveZMinus.Click += new System.EventHandler(this.btnAdjustMoveZm_Click);
            // 
            // label18
            // 
            this.linerPanel11.SetHorizontalDock(this.label18, Ralvero.Common.UI.LinerPanelHorizontalDock.Center);
            this.label18.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label18.Location = new System.Drawing.Point(112, 1);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(40, 25);
            this.label18.TabIndex = 2;
            this.label18.Text = "mm";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linerPanel11.SetVerticalDock(this.label18, Ralvero.Common.UI.LinerPanelVerticalDock.Center);
            // 
            // numAdjustMoveZ
            // 
            this.linerPanel11.SetHorizontalDock(this.numAdjustMoveZ, Ralvero.Common.UI.LinerPanelHorizontalDock.Left);
            this.numAdjustMoveZ.Increment = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numAdjustMoveZ.Location = new System.Drawing.Point(61, 3);
            this.numAdjustMoveZ.Name = "numAdjustMoveZ";
            this.numAdjustMoveZ.Size = new System.Drawing.Size(51, 20);
            this.numAdjustMoveZ.TabIndex = 3;
            this.numAdjustMoveZ.Text = "1";
            this.numAdjustMoveZ.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.linerPanel11.SetVerticalDock(this.numAdjustMoveZ, Ralvero.Common.UI.LinerPanelVerticalDock.Center);
            // 
            // capAdjustZ
            // 
            this.capAdjustZ.CaptionBackColor = System.Drawing.Color.Empty;
            this.capAdjustZ.Dock = System.Windows.Forms.DockStyle.Top;
            this.capAdjustZ.Location = new System.Drawing.Point(5, 170);
            this.capAdjustZ.Name = "capAdjustZ";
            this.capAdjustZ.Size = new System.Drawing.Size(243, 30);
            this.capAdjustZ.Style = Ralvero.Common.UI.CaptionStyle.Flat;
            this.capAdjustZ.TabIndex = 24;
            this.capAdjustZ.TabStop = false;
            this.capAdjustZ.Text = "||Z軸||";
            // 
            // linerPanel9
            // 
            this.linerPanel9.AutoSize = true;
            this.linerPanel9.BackColor = System.Drawing.Color.Transparent;
            this.linerPanel9.Controls.Add(this.btnAdjustAngleYPlus);
            this.linerPanel9.Controls.Add(this.btnAdjustAngleYMinus);
            this.linerPanel9.Controls.Add(this.label14);
            this.linerPanel9.Controls.Add(this.numAdjustAngleY);
            this.linerPanel9.Dock = System.Windows.Forms.DockStyle.Top;
            this.linerPanel9.Header.FontSize = 0F;
            this.linerPanel9.Header.ForeColor = System.Drawing.SystemColors.ControlText;
            this.linerPanel9.Header.Padding = new System.Windows.Forms.Padding(5, 0, 4, 0);
            this.linerPanel9.Header.Text = "||回転||";
            this.linerPanel9.Header.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linerPanel9.Header.Visible = true;
            this.linerPanel9.Header.Width = 60;
            this.linerPanel9.Location = new System.Drawing.Point(5, 143);
            this.linerPanel9.Name = "linerPanel9";
            this.linerPanel9.Padding = new System.Windows.Forms.Padding(1);
            this.linerPanel9.Size = new System.Drawing.Size(243, 27);
            this.linerPanel9.TabIndex = 23;
            this.linerPanel9.UnderlineColor = System.Drawing.SystemColors.ControlDark;
            this.linerPanel9.UnderlineVisible = false;
            // 
            // btnAdjustAngleYPlus
            // 
            this.btnAdjustAngleYPlus.AutoSize = true;
            this.btnAdjustAngleYPlus.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAdjustAngleYPlus.BackgroundImage")));
            this.btnAdjustAngleYPlus.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAdjustAngleYPlus.BackgroundSize = 0;
            this.btnAdjustAngleYPlus.DisabledImage = null;
            this.btnAdjustAngleYPlus.EnabledImage = null;
            this.btnAdjustAngleYPlus.FillColor = System.Drawing.Color.Transparent;
            this.btnAdjustAngleYPlus.FillColor2 = System.Drawing.Color.Transparent;
            this.linerPanel9.SetHorizontalDock(this.btnAdjustAngleYPlus, Ralvero.Common.UI.LinerPanelHorizontalDock.Right);
            this.btnAdjustAngleYPlus.Location = new System.Drawing.Point(152, 1);
            this.btnAdjustAngleYPlus.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.btnAdjustAngleYPlus.Name = "btnAdjustAngleYPlus";
            this.btnAdjustAngleYPlus.Size = new System.Drawing.Size(45, 25);
            this.btnAdjustAngleYPlus.Style = Ralvero.Common.UI.ButtonStyle.Flat;
            this.btnAdjustAngleYPlus.TabIndex = 4;
            this.btnAdjustAngleYPlus.Text = "||＋||";
            this.btnAdjustAngleYPlus.UseVisualStyleBackColor = true;
            this.linerPanel9.SetVerticalDock(this.btnAdjustAngleYPlus, Ralvero.Common.UI.LinerPanelVerticalDock.Center);
            this.btnAdjustAngleYPlus.Click += new System.EventHandler(this.btnAdjustAngleYp_Click);
            // 
            // btnAdjustAngleYMinus
            // 
            this.btnAdjustAngleYMinus.AutoSize = true;
            this.btnAdjustAngleYMinus.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAdjustAngleYMinus.BackgroundImage")));
            this.btnAdjustAngleYMinus.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAdjustAngleYMinus.BackgroundSize = 0;
            this.btnAdjustAngleYMinus.DisabledImage = null;
            this.btnAdjustAngleYMinus.EnabledImage = null;
            this.btnAdjustAngleYMinus.FillColor = System.Drawing.Color.Transparent;
            this.btnAdjustAngleYMinus.FillColor2 = System.Drawing.Color.Transparent;
            this.linerPanel9.SetHorizontalDock(this.btnAdjustAngleYMinus, Ralvero.Common.UI.LinerPanelHorizontalDock.Right);
            this.btnAdjustAngleYMinus.Location = new System.Drawing.Point(197, 1);
            this.btnAdjustAngleYMinus.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.btnAdjustAngleYMinus.Name = "btnAdjustAngleYMinus";
            this.btnAdjustAngleYMinus.Size = new System.Drawing.Size(45, 25);
            this.btnAdjustAngleYMinus.Style = Ralvero.Common.UI.ButtonStyle.Flat;
            this.btnAdjustAngleYMinus.TabIndex = 5;
            this.btnAdjustAngleYMinus.Text = "||－||";
            this.btnAdjustAngleYMinus.UseVisualStyleBackColor = true;
            this.linerPanel9.SetVerticalDock(this.btnAdjustAngleYMinus, Ralvero.Common.UI.LinerPanelVerticalDock.Center);
            this.btnAdjustAngleYMinus.Click += new System.EventHandler(this.btnAdjustAngleYm_Click);
            // 
            // label14
            // 
            this.linerPanel9.SetHorizontalDock(this.label14, Ralvero.Common.UI.LinerPanelHorizontalDock.Center);
            this.label14.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label14.Location = new System.Drawing.Point(112, 1);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(40, 25);
            this.label14.TabIndex = 2;
            this.label14.Text = "||度||";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linerPanel9.SetVerticalDock(this.label14, Ralvero.Common.UI.LinerPanelVerticalDock.Center);
            // 
            // numAdjustAngleY
            // 
            this.linerPanel9.SetHorizontalDock(this.numAdjustAngleY, Ralvero.Common.UI.LinerPanelHorizontalDock.Left);
            this.numAdjustAngleY.Increment = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numAdjustAngleY.Location = new System.Drawing.Point(61, 3);
            this.numAdjustAngleY.Name = "numAdjustAngleY";
            this.numAdjustAngleY.Size = new System.Drawing.Size(51, 20);
            this.numAdjustAngleY.TabIndex = 3;
            this.numAdjustAngleY.Text = "22.5";
            this.numAdjustAngleY.Value = new decimal(new int[] {
            225,
            0,
            0,
            65536});
            this.linerPanel9.SetVerticalDock(this.numAdjustAngleY, Ralvero.Common.UI.LinerPanelVerticalDock.Center);
            // 
            // linerPanel8
            // 
            this.linerPanel8.AutoSize = true;
            this.linerPanel8.BackColor = System.Drawing.Color.Transparent;
            this.linerPanel8.Controls.Add(this.btnAdjustMoveYPlus);
            this.linerPanel8.Controls.Add(this.btnAdjustMoveYMinus);
            this.linerPanel8.Controls.Add(this.label12);
            this.linerPanel8.Controls.Add(this.numAdjustMoveY);
            this.linerPanel8.Dock = System.Windows.Forms.DockStyle.Top;
            this.linerPanel8.Header.FontSize = 0F;
            this.linerPanel8.Header.ForeColor = System.Drawing.SystemColors.ControlText;
            this.linerPanel8.Header.Padding = new System.Windows.Forms.Padding(5, 0, 4, 0);
            this.linerPanel8.Header.Text = "||移動||";
            this.linerPanel8.Header.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linerPanel8.Header.Visible = true;
            this.linerPanel8.Header.Width = 60;
            this.linerPanel8.Location = new System.Drawing.Point(5, 116);
            this.linerPanel8.Name = "linerPanel8";
            this.linerPanel8.Padding = new System.Windows.Forms.Padding(1);
            this.linerPanel8.Size = new System.Drawing.Size(243, 27);
            this.linerPanel8.TabIndex = 22;
            this.linerPanel8.UnderlineColor = System.Drawing.SystemColors.ControlDark;
            this.linerPanel8.UnderlineVisible = false;
            // 
            // btnAdjustMoveYPlus
            // 
            this.btnAdjustMoveYPlus.AutoSize = true;
            this.btnAdjustMoveYPlus.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAdjustMoveYPlus.BackgroundImage")));
            this.btnAdjustMoveYPlus.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAdjustMoveYPlus.BackgroundSize = 0;
            this.btnAdjustMoveYPlus.DisabledImage = null;
            this.btnAdjustMoveYPlus.EnabledImage = null;
            this.btnAdjustMoveYPlus.FillColor = System.Drawing.Color.Transparent;
            this.btnAdjustMoveYPlus.FillColor2 = System.Drawing.Color.Transparent;
            this.linerPanel8.SetHorizontalDock(this.btnAdjustMoveYPlus, Ralvero.Common.UI.LinerPanelHorizontalDock.Right);
            this.btnAdjustMoveYPlus.Location = new System.Drawing.Point(152, 1);
            this.btnAdjustMoveYPlus.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.btnAdjustMoveYPlus.Name = "btnAdjustMoveYPlus";
            this.btnAdjustMoveYPlus.Size = new System.Drawing.Size(45, 25);
            this.btnAdjustMoveYPlus.Style = Ralvero.Common.UI.ButtonStyle.Flat;
            this.btnAdjustMoveYPlus.TabIndex = 4;
            this.btnAdjustMoveYPlus.Text = "||＋||";
            this.btnAdjustMoveYPlus.UseVisualStyleBackColor = true;
            this.linerPanel8.SetVerticalDock(this.btnAdjustMoveYPlus, Ralvero.Common.UI.LinerPanelVerticalDock.Center);
            this.btnAdjustMoveYPlus.Click += new System.EventHandler(this.btnAdjustMoveYp_Click);
            // 
            // btnAdjustMoveYMinus
            // 
            this.btnAdjustMoveYMinus.AutoSize = true;
            this.btnAdjustMoveYMinus.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAdjustMoveYMinus.BackgroundImage")));
            this.btnAdjustMoveYMinus.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAdjustMoveYMinus.BackgroundSize = 0;
            this.btnAdjustMoveYMinus.DisabledImage = null;
            this.btnAdjustMoveYMinus.EnabledImage = null;
            this.btnAdjustMoveYMinus.FillColor = System.Drawing.Color.Transparent;
            this.btnAdjustMoveYMinus.FillColor2 = System.Drawing.Color.Transparent;
            this.linerPanel8.SetHorizontalDock(this.btnAdjustMoveYMinus, Ralvero.Common.UI.LinerPanelHorizontalDock.Right);
            this.btnAdjustMoveYMinus.Location = new System.Drawing.Point(197, 1);
            this.btnAdjustMoveYMinus.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.btnAdjustMoveYMinus.Name = "btnAdjustMoveYMinus";
            this.btnAdjustMoveYMinus.Size = new System.Drawing.Size(45, 25);
            this.btnAdjustMoveYMinus.Style = Ralvero.Common.UI.ButtonStyle.Flat;
            this.btnAdjustMoveYMinus.TabIndex = 5;
            this.btnAdjustMoveYMinus.Text = "||－||";
            this.btnAdjustMoveYMinus.UseVisualStyleBackColor = true;
            this.linerPanel8.SetVerticalDock(this.btnAdjustMoveYMinus, Ralvero.Common.UI.LinerPanelVerticalDock.Center);
            this.btnAdjustMoveYMinus.Click += new System.EventHandler(this.btnAdjustMoveYm_Click);
            // 
            // label12
            // 
            this.linerPanel8.SetHorizontalDock(this.label12, Ralvero.Common.UI.LinerPanelHorizontalDock.Center);
            this.label12.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label12.Location = new System.Drawing.Point(112, 1);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(40, 25);
            this.label12.TabIndex = 2;
            this.label12.Text = "mm";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linerPanel8.SetVerticalDock(this.label12, Ralvero.Common.UI.LinerPanelVerticalDock.Center);
            // 
            // numAdjustMoveY
            // 
            this.linerPanel8.SetHorizontalDock(this.numAdjustMoveY, Ralvero.Common.UI.LinerPanelHorizontalDock.Left);
            this.numAdjustMoveY.Increment = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numAdjustMoveY.Location = new System.Drawing.Point(61, 3);
            this.numAdjustMoveY.Name = "numAdjustMoveY";
            this.numAdjustMoveY.Size = new System.Drawing.Size(51, 20);
            this.numAdjustMoveY.TabIndex = 3;
            this.numAdjustMoveY.Text = "1";
            this.numAdjustMoveY.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.linerPanel8.SetVerticalDock(this.numAdjustMoveY, Ralvero.Common.UI.LinerPanelVerticalDock.Center);
            // 
            // capAdjustY
            // 
            this.capAdjustY.CaptionBackColor = System.Drawing.Color.Empty;
            this.capAdjustY.Dock = System.Windows.Forms.DockStyle.Top;
            this.capAdjustY.Location = new System.Drawing.Point(5, 86);
            this.capAdjustY.Name = "capAdjustY";
            this.capAdjustY.Size = new System.Drawing.Size(243, 30);
            this.capAdjustY.Style = Ralvero.Common.UI.CaptionStyle.Flat;
            this.capAdjustY.TabIndex = 16;
            this.capAdjustY.TabStop = false;
            this.capAdjustY.Text = "||Y軸||";
            // 
            // linerPanel5
            // 
            this.linerPanel5.AutoSize = true;
            this.linerPanel5.BackColor = System.Drawing.Color.Transparent;
            this.linerPanel5.Controls.Add(this.btnAdjustAngleXPlus);
            this.linerPanel5.Controls.Add(this.btnAdjustAngleXMinus);
            this.linerPanel5.Controls.Add(this.label7);
            this.linerPanel5.Controls.Add(this.numAdjustAngleX);
            this.linerPanel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.linerPanel5.Header.FontSize = 0F;
            this.linerPanel5.Header.ForeColor = System.Drawing.SystemColors.ControlText;
            this.linerPanel5.Header.Padding = new System.Windows.Forms.Padding(5, 0, 4, 0);
            this.linerPanel5.Header.Text = "||回転||";
            this.linerPanel5.Header.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linerPanel5.Header.Visible = true;
            this.linerPanel5.Header.Width = 60;
            this.linerPanel5.Location = new System.Drawing.Point(5, 59);
            this.linerPanel5.Name = "linerPanel5";
            this.linerPanel5.Padding = new System.Windows.Forms.Padding(1);
            this.linerPanel5.Size = new System.Drawing.Size(243, 27);
            this.linerPanel5.TabIndex = 10;
            this.linerPanel5.UnderlineColor = System.Drawing.SystemColors.ControlDark;
            this.linerPanel5.UnderlineVisible = false;
            // 
            // btnAdjustAngleXPlus
            // 
            this.btnAdjustAngleXPlus.AutoSize = true;
            this.btnAdjustAngleXPlus.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAdjustAngleXPlus.BackgroundImage")));
            this.btnAdjustAngleXPlus.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAdjustAngleXPlus.BackgroundSize = 0;
            this.btnAdjustAngleXPlus.DisabledImage = null;
            this.btnAdjustAngleXPlus.EnabledImage = null;
            this.btnAdjustAngleXPlus.FillColor = System.Drawing.Color.Transparent;
            this.btnAdjustAngleXPlus.FillColor2 = System.Drawing.Color.Transparent;
            this.linerPanel5.SetHorizontalDock(this.btnAdjustAngleXPlus, Ralvero.Common.UI.LinerPanelHorizontalDock.Right);
            this.btnAdjustAngleXPlus.Location = new System.Drawing.Point(152, 1);
            this.btnAdjustAngleXPlus.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.btnAdjustAngleXPlus.Name = "btnAdjustAngleXPlus";
            this.btnAdjustAngleXPlus.Size = new System.Drawing.Size(45, 25);
            this.btnAdjustAngleXPlus.Style = Ralvero.Common.UI.ButtonStyle.Flat;
            this.btnAdjustAngleXPlus.TabIndex = 4;
            this.btnAdjustAngleXPlus.Text = "||＋||";
            this.btnAdjustAngleXPlus.UseVisualStyleBackColor = true;
            this.linerPanel5.SetVerticalDock(this.btnAdjustAngleXPlus, Ralvero.Common.UI.LinerPanelVerticalDock.Center);
            this.btnAdjustAngleXPlus.Click += new System.EventHandler(this.btnAdjustAngleXp_Click);
            // 
            // btnAdjustAngleXMinus
            // 
            this.btnAdjustAngleXMinus.AutoSize = true;
            this.btnAdjustAngleXMinus.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAdjustAngleXMinus.BackgroundImage")));
            this.btnAdjustAngleXMinus.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAdjustAngleXMinus.BackgroundSize = 0;
            this.btnAdjustAngleXMinus.DisabledImage = null;
            this.btnAdjustAngleXMinus.EnabledImage = null;
            this.btnAdjustAngleXMinus.FillColor = System.Drawing.Color.Transparent;
            this.btnAdjustAngleXMinus.FillColor2 = System.Drawing.Color.Transparent;
            this.linerPanel5.SetHorizontalDock(this.btnAdjustAngleXMinus, Ralvero.Common.UI.LinerPanelHorizontalDock.Right);
            this.btnAdjustAngleXMinus.Location = new System.Drawing.Point(197, 1);
            this.btnAdjustAngleXMinus.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.btnAdjustAngleXMinus.Name = "btnAdjustAngleXMinus";
            this.btnAdjustAngleXMinus.Size = new System.Drawing.Size(45, 25);
            this.btnAdjustAngleXMinus.Style = Ralvero.Common.UI.ButtonStyle.Flat;
            this.btnAdjustAngleXMinus.TabIndex = 5;
            this.btnAdjustAngleXMinus.Text = "||－||";
            this.btnAdjustAngleXMinus.UseVisualStyleBackColor = true;
            this.linerPanel5.SetVerticalDock(this.btnAdjustAngleXMinus, Ralvero.Common.UI.LinerPanelVerticalDock.Center);
            this.btnAdjustAngleXMinus.Click += new System.EventHandler(this.btnAdjustAngleXm_Click);
            // 
            // label7
            // 
            this.linerPanel5.SetHorizontalDock(this.label7, Ralvero.Common.UI.LinerPanelHorizontalDock.Center);
            this.label7.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label7.Location = new System.Drawing.Point(112, 1);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(40, 25);
            this.label7.TabIndex = 2;
            this.label7.Text = "||度||";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linerPanel5.SetVerticalDock(this.label7, Ralvero.Common.UI.LinerPanelVerticalDock.Center);
            // 
            // numAdjustAngleX
            // 
            this.linerPanel5.SetHorizontalDock(this.numAdjustAngleX, Ralvero.Common.UI.LinerPanelHorizontalDock.Left);
            this.numAdjustAngleX.Increment = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numAdjustAngleX.Location = new System.Drawing.Point(61, 3);
            this.numAdjustAngleX.Name = "numAdjustAngleX";
            this.numAdjustAngleX.Size = new System.Drawing.Size(51, 20);
            this.numAdjustAngleX.TabIndex = 3;
            this.numAdjustAngleX.Text = "22.5";
            this.numAdjustAngleX.Value = new decimal(new int[] {
            225,
            0,
            0,
            65536});
            this.linerPanel5.SetVerticalDock(this.numAdjustAngleX, Ralvero.Common.UI.LinerPanelVerticalDock.Center);
            // 
            // linerPanel2
            // 
            this.linerPanel2.AutoSize = true;
            this.linerPanel2.BackColor = System.Drawing.Color.Transparent;
            this.linerPanel2.Controls.Add(this.btnAdjustMoveXPlus);
            this.linerPanel2.Controls.Add(this.btnAdjustMoveXMinus);
            this.linerPanel2.Controls.Add(this.label10);
            this.linerPanel2.Controls.Add(this.numAdjustMoveX);
            this.linerPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.linerPanel2.Header.FontSize = 0F;
            this.linerPanel2.Header.ForeColor = System.Drawing.SystemColors.ControlText;
            this.linerPanel2.Header.Padding = new System.Windows.Forms.Padding(5, 0, 4, 0);
            this.linerPanel2.Header.Text = "||移動||";
            this.linerPanel2.Header.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linerPanel2.Header.Visible = true;
            this.linerPanel2.Header.Width = 60;
            this.linerPanel2.Location = new System.Drawing.Point(5, 32);
            this.linerPanel2.Name = "linerPanel2";
            this.linerPanel2.Padding = new System.Windows.Forms.Padding(1);
            this.linerPanel2.Size = new System.Drawing.Size(243, 27);
            this.linerPanel2.TabIndex = 21;
            this.linerPanel2.UnderlineColor = System.Drawing.SystemColors.ControlDark;
            this.linerPanel2.UnderlineVisible = false;
            // 
            // btnAdjustMoveXPlus
            // 
            this.btnAdjustMoveXPlus.AutoSize = true;
            this.btnAdjustMoveXPlus.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAdjustMoveXPlus.BackgroundImage")));
            this.btnAdjustMoveXPlus.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAdjustMoveXPlus.BackgroundSize = 0;
            this.btnAdjustMoveXPlus.DisabledImage = null;
            this.btnAdjustMoveXPlus.EnabledImage = null;
            this.btnAdjustMoveXPlus.FillColor = System.Drawing.Color.Transparent;
            this.btnAdjustMoveXPlus.FillColor2 = System.Drawing.Color.Transparent;
            this.linerPanel2.SetHorizontalDock(this.btnAdjustMoveXPlus, Ralvero.Common.UI.LinerPanelHorizontalDock.Right);
            this.btnAdjustMoveXPlus.Location = new System.Drawing.Point(152, 1);
            this.btnAdjustMoveXPlus.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.btnAdjustMoveXPlus.Name = "btnAdjustMoveXPlus";
            this.btnAdjustMoveXPlus.Size = new System.Drawing.Size(45, 25);
            this.btnAdjustMoveXPlus.Style = Ralvero.Common.UI.ButtonStyle.Flat;
            this.btnAdjustMoveXPlus.TabIndex = 4;
            this.btnAdjustMoveXPlus.Text = "||＋||";
            this.btnAdjustMoveXPlus.UseVisualStyleBackColor = true;
            this.linerPanel2.SetVerticalDock(this.btnAdjustMoveXPlus, Ralvero.Common.UI.LinerPanelVerticalDock.Center);
            this.btnAdjustMoveXPlus.Click += new System.EventHandler(this.btnAdjustMoveXp_Click);
            // 
            // btnAdjustMoveXMinus
            // 
            this.btnAdjustMoveXMinus.AutoSize = true;
            this.btnAdjustMoveXMinus.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAdjustMoveXMinus.BackgroundImage")));
            this.btnAdjustMoveXMinus.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAdjustMoveXMinus.BackgroundSize = 0;
            this.btnAdjustMoveXMinus.DisabledImage = null;
            this.btnAdjustMoveXMinus.EnabledImage = null;
            this.btnAdjustMoveXMinus.FillColor = System.Drawing.Color.Transparent;
            this.btnAdjustMoveXMinus.FillColor2 = System.Drawing.Color.Transparent;
            this.linerPanel2.SetHorizontalDock(this.btnAdjustMoveXMinus, Ralvero.Common.UI.LinerPanelHorizontalDock.Right);
            this.btnAdjustMoveXMinus.Location = new System.Drawing.Point(197, 1);
            this.btnAdjustMoveXMinus.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.btnAdjustMoveXMinus.Name = "btnAdjustMoveXMinus";
            this.btnAdjustMoveXMinus.Size = new System.Drawing.Size(45, 25);
            this.btnAdjustMoveXMinus.Style = Ralvero.Common.UI.ButtonStyle.Flat;
            this.btnAdjustMoveXMinus.TabIndex = 5;
            this.btnAdjustMoveXMinus.Text = "||－||";
            this.btnAdjustMoveXMinus.UseVisualStyleBackColor = true;
            this.linerPanel2.SetVerticalDock(this.btnAdjustMoveXMinus, Ralvero.Common.UI.LinerPanelVerticalDock.Center);
            this.btnAdjustMoveXMinus.Click += new System.EventHandler(this.btnAdjustMoveXm_Click);
            // 
            // label10
            // 
            this.linerPanel2.SetHorizontalDock(this.label10, Ralvero.Common.UI.LinerPanelHorizontalDock.Center);
            this.label10.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label10.Location = new System.Drawing.Point(112, 1);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(40, 25);
            this.label10.TabIndex = 2;
            this.label10.Text = "mm";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linerPanel2.SetVerticalDock(this.label10, Ralvero.Common.UI.LinerPanelVerticalDock.Center);
            // 
            // numAdjustMoveX
            // 
            this.linerPanel2.SetHorizontalDock(this.numAdjustMoveX, Ralvero.Common.UI.LinerPanelHorizontalDock.Left);
            this.numAdjustMoveX.Increment = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numAdjustMoveX.Location = new System.Drawing.Point(61, 3);
            this.numAdjustMoveX.Name = "numAdjustMoveX";
            this.numAdjustMoveX.Size = new System.Drawing.Size(51, 20);
            this.numAdjustMoveX.TabIndex = 3;
            this.numAdjustMoveX.Text = "1";
            this.numAdjustMoveX.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.linerPanel2.SetVerticalDock(this.numAdjustMoveX, Ralvero.Common.UI.LinerPanelVerticalDock.Center);
            // 
            // capAdjustX
            // 
            this.capAdjustX.CaptionBackColor = System.Drawing.Color.Empty;
            this.capAdjustX.Dock = System.Windows.Forms.DockStyle.Top;
            this.capAdjustX.Location = new System.Drawing.Point(5, 2);
            this.capAdjustX.Name = "capAdjustX";
            this.capAdjustX.Size = new System.Drawing.Size(243, 30);
            this.capAdjustX.Style = Ralvero.Common.UI.CaptionStyle.Flat;
            this.capAdjustX.TabIndex = 15;
            this.capAdjustX.TabStop = false;
            this.capAdjustX.Text = "||X軸||";
            // 
            // linerPanel4
            // 
            this.linerPanel4.AutoSize = true;
            this.linerPanel4.BackColor = System.Drawing.Color.Transparent;
            this.linerPanel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.linerPanel4.Header.FontSize = 0F;
            this.linerPanel4.Header.ForeColor = System.Drawing.SystemColors.ControlText;
            this.linerPanel4.Header.Padding = new System.Windows.Forms.Padding(0, 0, 4, 0);
            this.linerPanel4.Header.Text = "";
            this.linerPanel4.Header.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linerPanel4.Header.Visible = false;
            this.linerPanel4.Header.Width = 150;
            this.linerPanel4.Location = new System.Drawing.Point(5, 0);
            this.linerPanel4.Name = "linerPanel4";
            this.linerPanel4.Padding = new System.Windows.Forms.Padding(1);
            this.linerPanel4.Size = new System.Drawing.Size(243, 2);
            this.linerPanel4.TabIndex = 8;
            this.linerPanel4.UnderlineColor = System.Drawing.SystemColors.ControlDark;
            this.linerPanel4.UnderlineVisible = false;
            // 
            // panelEx1
            // 
            this.panelEx1.AutoScrollControlIntoView = true;
            this.panelEx1.BackColor = System.Drawing.Color.Transparent;
            this.panelEx1.BorderColor = System.Drawing.Color.Black;
            this.panelEx1.BorderStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.panelEx1.BorderWidth = 0;
            this.panelEx1.Curvature = 0;
            this.panelEx1.Cutting = 0;
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEx1.FillColor = System.Drawing.Color.Transparent;
            this.panelEx1.FillColor2 = System.Drawing.Color.Transparent;
            this.panelEx1.FillColor2Position = 0.5F;
            this.panelEx1.FillColor3 = System.Drawing.Color.Empty;
            this.panelEx1.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.panelEx1.Location = new System.Drawing.Point(2, 0);
            this.panelEx1.MouseDownBackColor = System.Drawing.Color.Empty;
            this.panelEx1.MouseOverBackColor = System.Drawing.Color.Empty;
            this.panelEx1.MouseWheelEnabled = true;
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.SeparatorColor = System.Drawing.SystemColors.ControlDarkDark;
            this.panelEx1.SeparatorWidth = 1;
            this.panelEx1.ShowHSeparator = false;
            this.panelEx1.ShowVSeparator = true;
            this.panelEx1.Size = new System.Drawing.Size(3, 421);
            this.panelEx1.TabIndex = 18;
            this.panelEx1.UseCurvatureLeftBottom = true;
            this.panelEx1.UseCurvatureLeftTop = true;
            this.panelEx1.UseCurvatureRightBottom = true;
            this.panelEx1.UseCurvatureRightTop = true;
            this.panelEx1.UseCuttingLeftBottom = true;
            this.panelEx1.UseCuttingLeftTop = true;
            this.panelEx1.UseCuttingRightBottom = true;
            this.panelEx1.UseCuttingRightTop = true;
            this.panelEx1.Visible = false;
            // 
            // tmrRefreshForMovie
            // 
            this.tmrRefreshForMovie.Enabled = true;
            this.tmrRefreshForMovie.Tick += new System.EventHandler(this.tmrRefreshForMovie_Tick);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewTextBoxColumn1.FillWeight = 156.044F;
            this.dataGridViewTextBoxColumn1.HeaderText = "";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.HeaderText = "";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn2.Width = 18;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn3.FillWeight = 43.95604F;
            this.dataGridViewTextBoxColumn3.HeaderText = "";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(61, 4);
            // 
            // dgvInfo
            // 
            this.dgvInfo.AllowUserToAddRows = false;
            this.dgvInfo.AllowUserToDeleteRows = false;
            this.dgvInfo.AllowUserToResizeColumns = false;
            this.dgvInfo.AllowUserToResizeRows = false;
            this.dgvInfo.BorderColor = System.Drawing.SystemColors.ControlDarkDark;
            this.dgvInfo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvInfo.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.dgvInfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvInfo.ColumnHeadersVisible = false;
            this.dgvInfo.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colName,
            this.colSubName,
            this.colValue});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvInfo.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvInfo.Dock = System.Windows.Forms.DockStyle.Left;
            this.dgvInfo.DoubleBuffered = true;
            this.dgvInfo.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.dgvInfo.HideSelection = false;
            this.dgvInfo.Location = new System.Drawing.Point(0, 35);
            dataGridViewMouseOverCellStyle1.BackColor = System.Drawing.Color.Empty;
            dataGridViewMouseOverCellStyle1.ColumnFrozenIgnore = false;
            dataGridViewMouseOverCellStyle1.ForeColor = System.Drawing.Color.Empty;
            dataGridViewMouseOverCellStyle1.RowFrozenIgnore = false;
            dataGridViewMouseOverCellStyle1.SelectionBackColor = System.Drawing.Color.Empty;
            dataGridViewMouseOverCellStyle1.SelectionForeColor = System.Drawing.Color.Empty;
            dataGridViewMouseOverCellStyle1.Target = Ralvero.Common.UI.DataGridViewMouseOverCellStyleTarget.Cell;
            this.dgvInfo.MouseOverCellStyle = dataGridViewMouseOverCellStyle1;
            this.dgvInfo.MultiSelect = false;
            this.dgvInfo.Name = "dgvInfo";
            this.dgvInfo.ReadOnlyCellSkip = false;
            this.dgvInfo.RowHeadersVisible = false;
            this.dgvInfo.RowTemplate.Height = 20;
            this.dgvInfo.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgvInfo.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvInfo.ShowCellErrors = false;
            this.dgvInfo.ShowCellToolTips = false;
            this.dgvInfo.ShowEditingIcon = false;
            this.dgvInfo.ShowRowErrors = false;
            this.dgvInfo.Size = new System.Drawing.Size(270, 421);
            dataGridViewSortOption1.ValueEmptyIsLast = false;
            this.dgvInfo.SortOption = dataGridViewSortOption1;
            this.dgvInfo.TabIndex = 18;
            this.dgvInfo.UseEditMenu = false;
            this.dgvInfo.VisualStyle = Ralvero.VALVARIO.KMLib.Controls.DataGridViewVisualStyle.Alternateness;
            // 
            // colName
            // 
            this.colName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colName.DefaultCellStyle = dataGridViewCellStyle3;
            this.colName.FillWeight = 156.044F;
            this.colName.HeaderText = "";
            this.colName.Name = "colName";
            this.colName.ReadOnly = true;
            this.colName.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colSubName
            // 
            this.colSubName.HeaderText = "";
            this.colSubName.Name = "colSubName";
            this.colSubName.ReadOnly = true;
            this.colSubName.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colSubName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colSubName.Width = 18;
            // 
            // colValue
            // 
            this.colValue.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colValue.FillWeight = 43.95604F;
            this.colValue.HeaderText = "";
            this.colValue.Name = "colValue";
            this.colValue.ReadOnly = true;
            this.colValue.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // CutPathGraphs
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.pnlGraphs);
            this.Controls.Add(this.dgvInfo);
            this.Controls.Add(this.linerPanel1);
            this.Name = "CutPathGraphs";
            this.Size = new System.Drawing.Size(1737, 456);
            this.linerPanel1.ResumeLayout(false);
            this.linerPanel1.PerformLayout();
            this.linerPanelToolBar.ResumeLayout(false);
            this.linerPanelToolBar.PerformLayout();
            this.linerPanelMoveToOrigin.ResumeLayout(false);
            this.linerPanelMoveToOrigin.PerformLayout();
            this.pnlWorkBoxScale.ResumeLayout(false);
            this.pnlWorkBoxScale.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tBarWorkBoxScale)).EndInit();
            this.linerPanel3.ResumeLayout(false);
            this.linerPanelEditWorkModelPosition.ResumeLayout(false);
            this.linerPanelEditWorkModelPosition.PerformLayout();
            this.pnlAdjustWay.ResumeLayout(false);
            this.pnlAdjustWay.PerformLayout();
            this.pnlSelectTrend.ResumeLayout(false);
            this.linerPanelAxisB.ResumeLayout(false);
            this.pnlPlayPause.ResumeLayout(false);
            this.pnlGraphs.ResumeLayout(false);
            this.pnlAdjuster.ResumeLayout(false);
            this.pnlAdjuster.PerformLayout();
            this.linerPanel7.ResumeLayout(false);
            this.linerPanel10.ResumeLayout(false);
            this.linerPanel10.PerformLayout();
            this.linerPanel11.ResumeLayout(false);
            this.linerPanel11.PerformLayout();
            this.linerPanel9.ResumeLayout(false);
            this.linerPanel9.PerformLayout();
            this.linerPanel8.ResumeLayout(false);
            this.linerPanel8.PerformLayout();
            this.linerPanel5.ResumeLayout(false);
            this.linerPanel5.PerformLayout();
            this.linerPanel2.ResumeLayout(false);
            this.linerPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvInfo)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
