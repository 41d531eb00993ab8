namespace Ralvero.VALVARIO.KMLib.TimeBasedMaintenances {
    using Ralvero.Common.UI;
    using Ralvero.VALVARIO.KMLib.Controls;

    partial class McMaintenanceItemCtrl {

        #region コンポーネント デザイナーで生成されたコード

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            Ralvero.Common.UI.DataGridViewMouseOverCellStyle dataGridViewMouseOverCellStyle2 = new    Ralvero.Common.UI.DataGridViewMouseOverCellStyle();
            Ralvero.Common.UI.DataGridViewSortOption dataGridViewSortOption2 = new Ralvero.Common.UI.DataGridViewSortOption();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(McMaintenanceItemCtrl));
            this.pnlConfirmItems = new Ralvero.Common.UI.PanelEx();
            this.linerPanel9 = new Ralvero.Common.UI.LinerPanel();
            this.dgvConfirmItems = new KmDataGridView();
            this.clmItemNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmItemNameView = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmItemNameEdit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmInputContentView = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmInputContentEdit = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.panelEx5 = new Ralvero.Common.UI.PanelEx();
            this.pnlGraph = new Ralvero.Common.UI.PanelEx();
            this.ctrlMcMaintenanceGraph = new McMaintenanceGraphCtrl();
            this.panelEx10 = new Ralvero.Common.UI.PanelEx();
            this.pnlDocuments = new Ralvero.Common.UI.PanelEx();
            this.linerPanel12 = new Ralvero.Common.UI.LinerPanel();
            this.panel24 = new System.Windows.Forms.Panel();
            this.lblReportTemplates = new Ralvero.Common.UI.LabelEx();
            this.labelEx41 = new Ralvero.Common.UI.LabelEx();
            this.panel25 = new System.Windows.Forms.Panel();
            this.lblManuals = new Ralvero.Common.UI.LabelEx();
            this.labelEx43 = new Ralvero.Common.UI.LabelEx();
            this.panel26 = new System.Windows.Forms.Panel();
            this.linerPanel16 = new Ralvero.Common.UI.LinerPanel();
            this.btnDocuments = new KmButton();
            this.panelEx8 = new Ralvero.Common.UI.PanelEx();
            this.pnlStaffAndTime = new Ralvero.Common.UI.PanelEx();
            this.linerPanel11 = new Ralvero.Common.UI.LinerPanel();
            this.panel18 = new System.Windows.Forms.Panel();
            this.linerPanel15 = new Ralvero.Common.UI.LinerPanel();
            this.nbxPlannedManHours = new Ralvero.Common.UI.NumericBox();
            this.labelEx33 = new Ralvero.Common.UI.LabelEx();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel19 = new System.Windows.Forms.Panel();
            this.pnlStaffMailAddress = new Ralvero.Common.UI.LinerPanel();
            this.labelEx7 = new Ralvero.Common.UI.LabelEx();
            this.tbxStaffMailAddressDomain = new System.Windows.Forms.TextBox();
            this.tbxStaffMailAddressBody = new System.Windows.Forms.TextBox();
            this.lblStaffMailAddress = new Ralvero.Common.UI.LabelEx();
            this.labelEx35 = new Ralvero.Common.UI.LabelEx();
            this.panelEx7 = new Ralvero.Common.UI.PanelEx();
            this.pnlPeriod = new Ralvero.Common.UI.PanelEx();
            this.linerPanel2 = new Ralvero.Common.UI.LinerPanel();
            this.panel13 = new System.Windows.Forms.Panel();
            this.pnlCycles = new Ralvero.Common.UI.LinerPanel();
            this.panel28 = new System.Windows.Forms.Panel();
            this.labelEx5 = new Ralvero.Common.UI.LabelEx();
            this.rbCycleUnitDay = new KmRadioButton();
            this.rbCycleUnitMonth = new KmRadioButton();
            this.labelEx4 = new Ralvero.Common.UI.LabelEx();
            this.panel27 = new System.Windows.Forms.Panel();
            this.nbxCycle = new Ralvero.Common.UI.NumericBox();
            this.lblCycleWithUnit = new Ralvero.Common.UI.LabelEx();
            this.labelEx23 = new Ralvero.Common.UI.LabelEx();
            this.panel7 = new System.Windows.Forms.Panel();
            this.panel14 = new System.Windows.Forms.Panel();
            this.pnlLblsFromToDate = new Ralvero.Common.UI.LinerPanel();
            this.btnClearToDate = new KmButton();
            this.btnToDate = new KmButton();
            this.lblToDate = new Ralvero.Common.UI.LabelEx();
            this.labelEx10 = new Ralvero.Common.UI.LabelEx();
            this.btnFromDate = new KmButton();
            this.lblFromDate = new Ralvero.Common.UI.LabelEx();
            this.labelEx25 = new Ralvero.Common.UI.LabelEx();
            this.panelEx6 = new Ralvero.Common.UI.PanelEx();
            this.pnlMaintenance = new Ralvero.Common.UI.PanelEx();
            this.pnlContent = new Ralvero.Common.UI.LinerPanel();
            this.panel21 = new System.Windows.Forms.Panel();
            this.tbxContent = new System.Windows.Forms.TextBox();
            this.panel20 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.linerPanel3 = new Ralvero.Common.UI.LinerPanel();
            this.panel12 = new   System.Windows.Forms.Panel();
            this.tbxMaintenanceName = new System.Windows.Forms.TextBox();
            this.labelEx1 = new Ralvero.Common.UI.LabelEx();
            this.panelEx4 = new Ralvero.Common.UI.PanelEx();
            this.pnlMcParts = new Ralvero.Common.UI.PanelEx();
            this.linerPanel10 = new Ralvero.Common.UI.LinerPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.labelEx6 = new Ralvero.Common.UI.LabelEx();
            this.tbxMcPartsNo = new System.Windows.Forms.TextBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.labelEx8 = new Ralvero.Common.UI.LabelEx();
            this.tbxMcPartsMaker = new System.Windows.Forms.TextBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.labelEx12 = new Ralvero.Common.UI.LabelEx();
            this.tbxMcPartsName = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.labelEx15 = new Ralvero.Common.UI.LabelEx();
            this.panelEx3 = new Ralvero.Common.UI.PanelEx();
            this.pnlImpactLevel = new Ralvero.Common.UI.PanelEx();
            this.linerPanel1 = new Ralvero.Common.UI.LinerPanel();
            this.lblImpactLevel = new Ralvero.Common.UI.LabelEx();
            this.cbxImpactLevel = new System.Windows.Forms.ComboBox();
            this.labelEx2 = new Ralvero.Common.UI.LabelEx();
            this.panelEx2 = new Ralvero.Common.UI.PanelEx();
            this.pnlHeader = new Ralvero.Common.UI.PanelEx();
            this.linerPanel4 = new Ralvero.Common.UI.LinerPanel();
            this.pnlInspectionType = new System.Windows.Forms.Panel();
            this.lblInspectionType = new Ralvero.Common.UI.LabelEx();
            this.labelEx9 = new Ralvero.Common.UI.LabelEx();
            this.panel9 = new System.Windows.Forms.Panel();
            this.lblMcId = new Ralvero.Common.UI.LabelEx();
            this.labelEx11 = new Ralvero.Common.UI.LabelEx();
            this.panel10 = new System.Windows.Forms.Panel();
            this.lblMaintenanceId = new Ralvero.Common.UI.LabelEx();
            this.labelEx13 = new Ralvero.Common.UI.LabelEx();
            this.panelEx1 = new Ralvero.Common.UI.PanelEx();
            this.editor = new Ralvero.Common.UI.Editor(this.components);
            this.pnlConfirmItems.SuspendLayout();
            this.linerPanel9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvConfirmItems)).BeginInit();
            this.pnlGraph.SuspendLayout();
            this.pnlDocuments.SuspendLayout();
            this.linerPanel12.SuspendLayout();
            this.panel24.SuspendLayout();
            this.panel25.SuspendLayout();
            this.panel26.SuspendLayout();
            this.linerPanel16.SuspendLayout();
            this.pnlStaffAndTime.SuspendLayout();
            this.linerPanel11.SuspendLayout();
            this.panel18.SuspendLayout();
            this.linerPanel15.SuspendLayout();
            this.panel19.SuspendLayout();
            this.pnlStaffMailAddress.SuspendLayout();
            this.pnlPeriod.SuspendLayout();
            this.linerPanel2.SuspendLayout();
            this.panel13.SuspendLayout();
            this.pnlCycles.SuspendLayout();
            this.panel14.SuspendLayout();
            this.pnlLblsFromToDate.SuspendLayout();
            this.pnlMaintenance.SuspendLayout();
            this.pnlContent.SuspendLayout();
            this.panel21.SuspendLayout();
            this.panel20.SuspendLayout();
            this.linerPanel3.SuspendLayout();
            this.pnlMcParts.SuspendLayout();
            this.linerPanel10.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pnlImpactLevel.SuspendLayout();
            this.linerPanel1.SuspendLayout();
            this.pnlHeader.SuspendLayout();
            this.linerPanel4.SuspendLayout();
            this.pnlInspectionType.SuspendLayout();
            this.panel9.SuspendLayout();
            this.panel10.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlConfirmItems
            // 
            this.pnlConfirmItems.AutoScrollControlIntoView = true;
            this.pnlConfirmItems.AutoSize = true;
            this.pnlConfirmItems.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlConfirmItems.BackColor = System.Drawing.Color.Transparent;
            this.pnlConfirmItems.BorderColor = System.Drawing.Color.Black;
            this.pnlConfirmItems.BorderStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.pnlConfirmItems.BorderWidth = 0;
            this.pnlConfirmItems.Controls.Add(this.linerPanel9);
            this.pnlConfirmItems.Controls.Add(this.panelEx5);
            this.pnlConfirmItems.Curvature = 0;
            this.pnlConfirmItems.Cutting = 0;
            this.pnlConfirmItems.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlConfirmItems.FillColor = System.Drawing.Color.Transparent;
            this.pnlConfirmItems.FillColor2 = System.Drawing.Color.Transparent;
            this.pnlConfirmItems.FillColor2Position = 0.5F;
            this.pnlConfirmItems.FillColor3 = System.Drawing.Color.Empty;
            this.pnlConfirmItems.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.pnlConfirmItems.Location = new System.Drawing.Point(0, 740);
            this.pnlConfirmItems.MouseDownBackColor = System.Drawing.Color.Empty;
            this.pnlConfirmItems.MouseOverBackColor = System.Drawing.Color.Empty;
            this.pnlConfirmItems.MouseWheelEnabled = true;
            this.pnlConfirmItems.Name = "pnlConfirmItems";
            this.pnlConfirmItems.SeparatorColor = System.Drawing.SystemColors.ControlDark;
            this.pnlConfirmItems.SeparatorWidth = 1;
            this.pnlConfirmItems.ShowHSeparator = false;
            this.pnlConfirmItems.ShowVSeparator = false;
            this.pnlConfirmItems.Size = new System.Drawing.Size(600, 58);
            this.pnlConfirmItems.TabIndex = 4;
            this.pnlConfirmItems.UseCurvatureLeftBottom = true;
            this.pnlConfirmItems.UseCurvatureLeftTop = true;
            this.pnlConfirmItems.UseCurvatureRightBottom = true;
            this.pnlConfirmItems.UseCurvatureRightTop = true;
            this.pnlConfirmItems.UseCuttingLeftBottom = true;
            this.pnlConfirmItems.UseCuttingLeftTop = true;
            this.pnlConfirmItems.UseCuttingRightBottom = true;
            this.pnlConfirmItems.UseCuttingRightTop = true;
            // 
            // linerPanel9
            // 
            this.linerPanel9.AutoSize = true;
            this.linerPanel9.Controls.Add(this.dgvConfirmItems);
            this.linerPanel9.Dock = System.Windows.Forms.DockStyle.Top;
            this.linerPanel9.Header.FontSize = 0F;
            this.linerPanel9.Header.ForeColor = System.Drawing.SystemColors.ControlText;
            this.linerPanel9.Header.Padding = new System.Windows.Forms.Padding(0, 0, 4, 0);
            this.linerPanel9.Header.Text = "";
            this.linerPanel9.Header.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linerPanel9.Header.Visible = false;
            this.linerPanel9.Header.Width = 150;
            this.linerPanel9.Location = new System.Drawing.Point(0, 5);
            this.linerPanel9.Name = "linerPanel9";
            this.linerPanel9.Padding = new System.Windows.Forms.Padding(10, 5, 10, 5);
            this.linerPanel9.Size = new System.Drawing.Size(600, 53);
            this.linerPanel9.TabIndex = 26;
            this.linerPanel9.UnderlineColor = System.Drawing.SystemColors.ControlDark;
            this.linerPanel9.UnderlineVisible = false;
            // 
            // dgvConfirmItems
            // 
            this.dgvConfirmItems.AllowUserToAddRows = false;
            this.dgvConfirmItems.AllowUserToDeleteRows = false;
            this.dgvConfirmItems.AllowUserToResizeColumns = false;
            this.dgvConfirmItems.AllowUserToResizeRows = false;
            this.dgvConfirmItems.BorderColor = System.Drawing.SystemColors.ControlDarkDark;
            this.dgvConfirmItems.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.dgvConfirmItems.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvConfirmItems.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmItemNo,
            this.clmItemNameView,
            this.clmItemNameEdit,
            this.clmInputContentView,
            this.clmInputContentEdit});
            this.dgvConfirmItems.DoubleBuffered = true;
            this.dgvConfirmItems.HideSelection = false;
            this.linerPanel9.SetHorizontalDock(this.dgvConfirmItems, Ralvero.Common.UI.LinerPanelHorizontalDock.Fill);
            this.dgvConfirmItems.Location = new System.Drawing.Point(10, 5);
            dataGridViewMouseOverCellStyle2.BackColor = System.Drawing.Color.Empty;
            dataGridViewMouseOverCellStyle2.ColumnFrozenIgnore = false;
            dataGridViewMouseOverCellStyle2.ForeColor = System.Drawing.Color.Empty;
            dataGridViewMouseOverCellStyle2.RowFrozenIgnore = false;
            dataGridViewMouseOverCellStyle2.SelectionBackColor = System.Drawing.Color.Empty;
            dataGridViewMouseOverCellStyle2.SelectionForeColor = System.Drawing.Color.Empty;
            dataGridViewMouseOverCellStyle2.Target = Ralvero.Common.UI.DataGridViewMouseOverCellStyleTarget.Cell;
            this.dgvConfirmItems.MouseOverCellStyle = dataGridViewMouseOverCellStyle2;
            this.dgvConfirmItems.MultiSelect = false;
            this.dgvConfirmItems.Name = "dgvConfirmItems";
            this.dgvConfirmItems.ReadOnlyCellSkip = false;
            this.dgvConfirmItems.RowHeadersVisible = false;
            this.dgvConfirmItems.RowTemplate.Height = 21;
            this.dgvConfirmItems.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgvConfirmItems.Size = new System.Drawing.Size(580, 40);
            dataGridViewSortOption2.ValueEmptyIsLast = false;
            this.dgvConfirmItems.SortOption = dataGridViewSortOption2;
            this.dgvConfirmItems.TabIndex = 1;
            this.dgvConfirmItems.UseEditMenu = false;
            this.linerPanel9.SetVerticalDock(this.dgvConfirmItems, Ralvero.Common.UI.LinerPanelVerticalDock.Top);
            this.dgvConfirmItems.VisualStyle = Ralvero.VALVARIO.KMLib.Controls.DataGridViewVisualStyle.Alternateness;
            this.dgvConfirmItems.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvConfirmItems_CellValidated);
            // 
            // clmItemNo
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.clmItemNo.DefaultCellStyle = dataGridViewCellStyle5;
            this.clmItemNo.HeaderText = "No";
            this.clmItemNo.Name = "clmItemNo";
            this.clmItemNo.ReadOnly = true;
            this.clmItemNo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clmItemNo.Width = 30;
            // 
            // clmItemNameView
            // 
            this.clmItemNameView.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.clmItemNameView.HeaderText = "||確認項目名称||";
            this.clmItemNameView.Name = "clmItemNameView";
            this.clmItemNameView.ReadOnly = true;
            this.clmItemNameView.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clmItemNameEdit
            // 
            this.clmItemNameEdit.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.clmItemNameEdit.HeaderText = "||確認項目名称||";
            this.clmItemNameEdit.Name = "clmItemNameEdit";
            this.clmItemNameEdit.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clmInputContentView
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.clmInputContentView.DefaultCellStyle = dataGridViewCellStyle6;
            this.clmInputContentView.HeaderText = "||入力内容||";
            this.clmInputContentView.Name = "clmInputContentView";
            this.clmInputContentView.ReadOnly = true;
            this.clmInputContentView.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clmInputContentView.Width = 150;
            // 
            // clmInputContentEdit
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.clmInputContentEdit.DefaultCellStyle = dataGridViewCellStyle7;
            this.clmInputContentEdit.HeaderText = "||入力内容||";
            this.clmInputContentEdit.Name = "clmInputContentEdit";
            this.clmInputContentEdit.Width = 150;
            // 
            // panelEx5
            // 
            this.panelEx5.AutoScrollControlIntoView = true;
            this.panelEx5.BackColor = System.Drawing.Color.Transparent;
            this.panelEx5.BorderColor = System.Drawing.Color.Black;
            this.panelEx5.BorderStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.panelEx5.BorderWidth = 0;
            this.panelEx5.Curvature = 0;
            this.panelEx5.Cutting = 0;
            this.panelEx5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx5.FillColor = System.Drawing.Color.Transparent;
            this.panelEx5.FillColor2 = System.Drawing.Color.Transparent;
            this.panelEx5.FillColor2Position = 0.5F;
            this.panelEx5.FillColor3 = System.Drawing.Color.Empty;
            this.panelEx5.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.panelEx5.Location = new System.Drawing.Point(0, 0);
            this.panelEx5.MouseDownBackColor = System.Drawing.Color.Empty;
            this.panelEx5.MouseOverBackColor = System.Drawing.Color.Empty;
            this.panelEx5.MouseWheelEnabled = true;
            this.panelEx5.Name = "panelEx5";
            this.panelEx5.SeparatorColor = System.Drawing.SystemColors.ControlDark;
            this.panelEx5.SeparatorWidth = 1;
            this.panelEx5.ShowHSeparator = true;
            this.panelEx5.ShowVSeparator = false;
            this.panelEx5.Size = new System.Drawing.Size(600, 5);
            this.panelEx5.TabIndex = 24;
            this.panelEx5.UseCurvatureLeftBottom = true;
            this.panelEx5.UseCurvatureLeftTop = true;
            this.panelEx5.UseCurvatureRightBottom = true;
            this.panelEx5.UseCurvatureRightTop = true;
            this.panelEx5.UseCuttingLeftBottom = true;
            this.panelEx5.UseCuttingLeftTop = true;
            this.panelEx5.UseCuttingRightBottom = true;
            this.panelEx5.UseCuttingRightTop = true;
            // 
            // pnlGraph
            // 
            this.pnlGraph.AutoScrollControlIntoView = true;
            this.pnlGraph.AutoSize = true;
            this.pnlGraph.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlGraph.BackColor = System.Drawing.Color.Transparent;
            this.pnlGraph.BorderColor = System.Drawing.Color.Black;
            this.pnlGraph.BorderStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.pnlGraph.BorderWidth = 0;
            this.pnlGraph.Controls.Add(this.ctrlMcMaintenanceGraph);
            this.pnlGraph.Controls.Add(this.panelEx10);
            this.pnlGraph.Curvature = 0;
            this.pnlGraph.Cutting = 0;
            this.pnlGraph.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlGraph.FillColor = System.Drawing.Color.Transparent;
            this.pnlGraph.FillColor2 = System.Drawing.Color.Transparent;
            this.pnlGraph.FillColor2Position = 0.5F;
            this.pnlGraph.FillColor3 = System.Drawing.Color.Empty;
            this.pnlGraph.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.pnlGraph.Location = new System.Drawing.Point(0, 385);
            this.pnlGraph.MouseDownBackColor = System.Drawing.Color.Empty;
            this.pnlGraph.MouseOverBackColor = System.Drawing.Color.Empty;
            this.pnlGraph.MouseWheelEnabled = true;
            this.pnlGraph.Name = "pnlGraph";
            this.pnlGraph.SeparatorColor = System.Drawing.SystemColors.ControlDark;
            this.pnlGraph.SeparatorWidth = 1;
            this.pnlGraph.ShowHSeparator = false;
            this.pnlGraph.ShowVSeparator = false;
            this.pnlGraph.Size = new System.Drawing.Size(600, 355);
            this.pnlGraph.TabIndex = 4;
            this.pnlGraph.UseCurvatureLeftBottom = true;
            this.pnlGraph.UseCurvatureLeftTop = true;
            this.pnlGraph.UseCurvatureRightBottom = true;
            this.pnlGraph.UseCurvatureRightTop = true;
            this.pnlGraph.UseCuttingLeftBottom = true;
            this.pnlGraph.UseCuttingLeftTop = true;
            this.pnlGraph.UseCuttingRightBottom = true;
            this.pnlGraph.UseCuttingRightTop = true;
            // 
            // ctrlMcMaintenanceGraph
            // 
            this.ctrlMcMaintenanceGraph.AutoSize = true;
            this.ctrlMcMaintenanceGraph.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ctrlMcMaintenanceGraph.Dock = System.Windows.Forms.DockStyle.Top;
            this.ctrlMcMaintenanceGraph.Location = new System.Drawing.Point(0, 5);
            this.ctrlMcMaintenanceGraph.MinimumSize = new System.Drawing.Size(600, 0);
            this.ctrlMcMaintenanceGraph.Name = "ctrlMcMaintenanceGraph";
            this.ctrlMcMaintenanceGraph.Size = new System.Drawing.Size(600, 350);
            this.ctrlMcMaintenanceGraph.TabIndex = 5;
            // 
            // panelEx10
            // 
            this.panelEx10.AutoScrollControlIntoView = true;
            this.panelEx10.BackColor = System.Drawing.Color.Transparent;
            this.panelEx10.BorderColor = System.Drawing.Color.Black;
            this.panelEx10.BorderStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.panelEx10.BorderWidth = 0;
            this.panelEx10.Curvature = 0;
            this.panelEx10.Cutting = 0;
            this.panelEx10.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx10.FillColor = System.Drawing.Color.Transparent;
            this.panelEx10.FillColor2 = System.Drawing.Color.Transparent;
            this.panelEx10.FillColor2Position = 0.5F;
            this.panelEx10.FillColor3 = System.Drawing.Color.Empty;
            this.panelEx10.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.panelEx10.Location = new System.Drawing.Point(0, 0);
            this.panelEx10.MouseDownBackColor = System.Drawing.Color.Empty;
            this.panelEx10.MouseOverBackColor = System.Drawing.Color.Empty;
            this.panelEx10.MouseWheelEnabled = true;
            this.panelEx10.Name = "panelEx10";
            this.panelEx10.SeparatorColor = System.Drawing.SystemColors.ControlDark;
            this.panelEx10.SeparatorWidth = 1;
            this.panelEx10.ShowHSeparator = true;
            this.panelEx10.ShowVSeparator = false;
            this.panelEx10.Size = new System.Drawing.Size(600, 5);
            this.panelEx10.TabIndex = 25;
            this.panelEx10.UseCurvatureLeftBottom = true;
            this.panelEx10.UseCurvatureLeftTop = true;
            this.panelEx10.UseCurvatureRightBottom = true;
            this.panelEx10.UseCurvatureRightTop = true;
            this.panelEx10.UseCuttingLeftBottom = true;
            this.panelEx10.UseCuttingLeftTop = true;
            this.panelEx10.UseCuttingRightBottom = true;
            this.panelEx10.UseCuttingRightTop = true;
            // 
            // pnlDocuments
            // 
            this.pnlDocuments.AutoScrollControlIntoView = true;
            this.pnlDocuments.AutoSize = true;
            this.pnlDocuments.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlDocuments.BackColor = System.Drawing.Color.Transparent;
            this.pnlDocuments.BorderColor = System.Drawing.Color.Black;
            this.pnlDocuments.BorderStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.pnlDocuments.BorderWidth = 0;
            this.pnlDocuments.Controls.Add(this.linerPanel12);
            this.pnlDocuments.Controls.Add(this.panelEx8);
            this.pnlDocuments.Curvature = 0;
            this.pnlDocuments.Cutting = 0;
            this.pnlDocuments.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlDocuments.FillColor = System.Drawing.Color.Transparent;
            this.pnlDocuments.FillColor2 = System.Drawing.Color.Transparent;
            this.pnlDocuments.FillColor2Position = 0.5F;
            this.pnlDocuments.FillColor3 = System.Drawing.Color.Empty;
            this.pnlDocuments.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.pnlDocuments.Location = new System.Drawing.Point(0, 342);
            this.pnlDocuments.MouseDownBackColor = System.Drawing.Color.Empty;
            this.pnlDocuments.MouseOverBackColor = System.Drawing.Color.Empty;
            this.pnlDocuments.MouseWheelEnabled = true;
            this.pnlDocuments.Name = "pnlDocuments";
            this.pnlDocuments.SeparatorColor = System.Drawing.SystemColors.ControlDark;
            this.pnlDocuments.SeparatorWidth = 1;
            this.pnlDocuments.ShowHSeparator = false;
            this.pnlDocuments.ShowVSeparator = false;
            this.pnlDocuments.Size = new System.Drawing.Size(600, 43);
            this.pnlDocuments.TabIndex = 4;
            this.pnlDocuments.UseCurvatureLeftBottom = true;
            this.pnlDocuments.UseCurvatureLeftTop = true;
            this.pnlDocuments.UseCurvatureRightBottom = true;
            this.pnlDocuments.UseCurvatureRightTop = true;
            this.pnlDocuments.UseCuttingLeftBottom = true;
            this.pnlDocuments.UseCuttingLeftTop = true;
            this.pnlDocuments.UseCuttingRightBottom = true;
            this.pnlDocuments.UseCuttingRightTop = true;
            // 
            // linerPanel12
            // 
            this.linerPanel12.Controls.Add(this.panel24);
            this.linerPanel12.Controls.Add(this.panel25);
            this.linerPanel12.Controls.Add(this.panel26);
            this.linerPanel12.Dock = System.Windows.Forms.DockStyle.Top;
            this.linerPanel12.Header.FontSize = 0F;
            this.linerPanel12.Header.ForeColor = System.Drawing.SystemColors.ControlText;
            this.linerPanel12.Header.Padding = new System.Windows.Forms.Padding(0, 0, 4, 0);
            this.linerPanel12.Header.Text = "";
            this.linerPanel12.Header.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linerPanel12.Header.Visible = false;
            this.linerPanel12.Header.Width = 150;
            this.linerPanel12.Location = new System.Drawing.Point(0, 5);
            this.linerPanel12.Name = "linerPanel12";
            this.linerPanel12.Size = new System.Drawing.Size(600, 38);
            this.linerPanel12.TabIndex = 14;
            this.linerPanel12.UnderlineColor = System.Drawing.SystemColors.ControlDark;
            this.linerPanel12.UnderlineVisible = false;
            // 
            // panel24
            // 
            this.panel24.Controls.Add(this.lblReportTemplates);
            this.panel24.Controls.Add(this.labelEx41);
            this.linerPanel12.SetHorizontalDock(this.panel24, Ralvero.Common.UI.LinerPanelHorizontalDock.Fill);
            this.panel24.Location = new System.Drawing.Point(242, 0);
            this.panel24.Name = "panel24";
            this.panel24.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.panel24.Size = new System.Drawing.Size(243, 38);
            this.panel24.TabIndex = 2;
            this.linerPanel12.SetVerticalDock(this.panel24, Ralvero.Common.UI.LinerPanelVerticalDock.Fill);
            // 
            // lblReportTemplates
            // 
            this.lblReportTemplates.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblReportTemplates.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblReportTemplates.ForeColor2 = System.Drawing.Color.Empty;
            this.lblReportTemplates.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.lblReportTemplates.Location = new System.Drawing.Point(0, 20);
            this.lblReportTemplates.Name = "lblReportTemplates";
            this.lblReportTemplates.ShadowColor = System.Drawing.Color.Empty;
            this.lblReportTemplates.ShadowOffset = new System.Drawing.Point(4, 4);
            this.lblReportTemplates.Size = new System.Drawing.Size(238, 18);
            this.lblReportTemplates.TabIndex = 1;
            this.lblReportTemplates.Text = "***";
            this.lblReportTemplates.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblReportTemplates.WordWrap = false;
            // 
            // labelEx41
            // 
            this.labelEx41.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelEx41.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelEx41.ForeColor2 = System.Drawing.Color.Empty;
            this.labelEx41.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.labelEx41.Location = new System.Drawing.Point(0, 0);
            this.labelEx41.Name = "labelEx41";
            this.labelEx41.ShadowColor = System.Drawing.Color.Empty;
            this.labelEx41.ShadowOffset = new System.Drawing.Point(4, 4);
            this.labelEx41.Size = new System.Drawing.Size(238, 20);
            this.labelEx41.TabIndex = 0;
            this.labelEx41.Text = "||報告書テンプレート||";
            this.labelEx41.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelEx41.WordWrap = false;
            // 
            // panel25
            // 
            this.panel25.Controls.Add(this.lblManuals);
            this.panel25.Controls.Add(this.labelEx43);
            this.linerPanel12.SetHorizontalDock(this.panel25, Ralvero.Common.UI.LinerPanelHorizontalDock.Fill);
            this.panel25.Location = new System.Drawing.Point(0, 0);
            this.panel25.Name = "panel25";
            this.panel25.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.panel25.Size = new System.Drawing.Size(242, 38);
            this.panel25.TabIndex = 1;
            this.linerPanel12.SetVerticalDock(this.panel25, Ralvero.Common.UI.LinerPanelVerticalDock.Fill);
            // 
            // lblManuals
            // 
            this.lblManuals.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblManuals.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblManuals.ForeColor2 = System.Drawing.Color.Empty;
            this.lblManuals.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.lblManuals.Location = new System.Drawing.Point(0, 20);
            this.lblManuals.Name = "lblManuals";
            this.lblManuals.ShadowColor = System.Drawing.Color.Empty;
            this.lblManuals.ShadowOffset = new System.Drawing.Point(4, 4);
            this.lblManuals.Size = new System.Drawing.Size(237, 18);
            this.lblManuals.TabIndex = 1;
            this.lblManuals.Text = "***";
            this.lblManuals.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblManuals.WordWrap = false;
            // 
            // labelEx43
            // 
            this.labelEx43.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelEx43.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelEx43.ForeColor2 = System.Drawing.Color.Empty;
            this.labelEx43.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.labelEx43.Location = new System.Drawing.Point(0, 0);
            this.labelEx43.Name = "labelEx43";
            this.labelEx43.ShadowColor = System.Drawing.Color.Empty;
            this.labelEx43.ShadowOffset = new System.Drawing.Point(4, 4);
            this.labelEx43.Size = new System.Drawing.Size(237, 20);
            this.labelEx43.TabIndex = 0;
            this.labelEx43.Text = "||マニュアルファイル||";
            this.labelEx43.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelEx43.WordWrap = false;
            // 
            // panel26
            // 
            this.panel26.Controls.Add(this.linerPanel16);
            this.linerPanel12.SetHorizontalDock(this.panel26, Ralvero.Common.UI.LinerPanelHorizontalDock.Right);
            this.panel26.Location = new System.Drawing.Point(485, 0);
            this.panel26.Name = "panel26";
            this.panel26.Size = new System.Drawing.Size(115, 38);
            this.panel26.TabIndex = 0;
            this.linerPanel12.SetVerticalDock(this.panel26, Ralvero.Common.UI.LinerPanelVerticalDock.Fill);
            // 
            // linerPanel16
            // 
            this.linerPanel16.Controls.Add(this.btnDocuments);
            this.linerPanel16.Dock = System.Windows.Forms.DockStyle.Fill;
            this.linerPanel16.Header.FontSize = 0F;
            this.linerPanel16.Header.ForeColor = System.Drawing.SystemColors.ControlText;
            this.linerPanel16.Header.Padding = new System.Windows.Forms.Padding(0, 0, 4, 0);
            this.linerPanel16.Header.Text = "";
            this.linerPanel16.Header.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linerPanel16.Header.Visible = false;
            this.linerPanel16.Header.Width = 150;
            this.linerPanel16.Location = new System.Drawing.Point(0, 0);
            this.linerPanel16.Name = "linerPanel16";
            this.linerPanel16.Size = new System.Drawing.Size(115, 38);
            this.linerPanel16.TabIndex = 3;
            this.linerPanel16.UnderlineColor = System.Drawing.SystemColors.ControlDark;
            this.linerPanel16.UnderlineVisible = false;
            // 
            // btnDocuments
            // 
            this.btnDocuments.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnDocuments.BackgroundImage")));
            this.btnDocuments.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnDocuments.BackgroundSize = 0;
            this.btnDocuments.DisabledImage = null;
            this.btnDocuments.EnabledImage = null;
            this.btnDocuments.FillColor = System.Drawing.Color.Transparent;
            this.btnDocuments.FillColor2 = System.Drawing.Color.Transparent;
            this.linerPanel16.SetHorizontalDock(this.btnDocuments, Ralvero.Common.UI.LinerPanelHorizontalDock.Center);
            this.btnDocuments.Location = new System.Drawing.Point(7, 4);
            this.btnDocuments.Name = "btnDocuments";
            this.btnDocuments.Size = new System.Drawing.Size(100, 30);
            this.btnDocuments.Style = Ralvero.Common.UI.ButtonStyle.Normal;
            this.btnDocuments.TabIndex = 2;
            this.btnDocuments.Text = "||資料登録||";
            this.btnDocuments.UseVisualStyleBackColor = true;
            this.linerPanel16.SetVerticalDock(this.btnDocuments, Ralvero.Common.UI.LinerPanelVerticalDock.Center);
            this.btnDocuments.Click += new System.EventHandler(this.btnDocuments_Click);
            // 
            // panelEx8
            // 
            this.panelEx8.AutoScrollControlIntoView = true;
            this.panelEx8.BackColor = System.Drawing.Color.Transparent;
            this.panelEx8.BorderColor = System.Drawing.Color.Black;
            this.panelEx8.BorderStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.panelEx8.BorderWidth = 0;
            this.panelEx8.Curvature = 0;
            this.panelEx8.Cutting = 0;
            this.panelEx8.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx8.FillColor = System.Drawing.Color.Transparent;
            this.panelEx8.FillColor2 = System.Drawing.Color.Transparent;
            this.panelEx8.FillColor2Position = 0.5F;
            this.panelEx8.FillColor3 = System.Drawing.Color.Empty;
            this.panelEx8.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.panelEx8.Location = new System.Drawing.Point(0, 0);
            this.panelEx8.MouseDownBackColor = System.Drawing.Color.Empty;
            this.panelEx8.MouseOverBackColor = System.Drawing.Color.Empty;
            this.panelEx8.MouseWheelEnabled = true;
            this.panelEx8.Name = "panelEx8";
            this.panelEx8.SeparatorColor = System.Drawing.SystemColors.ControlDark;
            this.panelEx8.SeparatorWidth = 1;
            this.panelEx8.ShowHSeparator = true;
            this.panelEx8.ShowVSeparator = false;
            this.panelEx8.Size = new System.Drawing.Size(600, 5);
            this.panelEx8.TabIndex = 22;
            this.panelEx8.UseCurvatureLeftBottom = true;
            this.panelEx8.UseCurvatureLeftTop = true;
            this.panelEx8.UseCurvatureRightBottom = true;
            this.panelEx8.UseCurvatureRightTop = true;
            this.panelEx8.UseCuttingLeftBottom = true;
            this.panelEx8.UseCuttingLeftTop = true;
            this.panelEx8.UseCuttingRightBottom = true;
            this.panelEx8.UseCuttingRightTop = true;
            // 
            // pnlStaffAndTime
            // 
            this.pnlStaffAndTime.AutoScrollControlIntoView = true;
            this.pnlStaffAndTime.AutoSize = true;
            this.pnlStaffAndTime.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlStaffAndTime.BackColor = System.Drawing.Color.Transparent;
            this.pnlStaffAndTime.BorderColor = System.Drawing.Color.Black;
            this.pnlStaffAndTime.BorderStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.pnlStaffAndTime.BorderWidth = 0;
            this.pnlStaffAndTime.Controls.Add(this.linerPanel11);
            this.pnlStaffAndTime.Controls.Add(this.panelEx7);
            this.pnlStaffAndTime.Curvature = 0;
            this.pnlStaffAndTime.Cutting = 0;
            this.pnlStaffAndTime.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlStaffAndTime.FillColor = System.Drawing.Color.Transparent;
            this.pnlStaffAndTime.FillColor2 = System.Drawing.Color.Transparent;
            this.pnlStaffAndTime.FillColor2Position = 0.5F;
            this.pnlStaffAndTime.FillColor3 = System.Drawing.Color.Empty;
            this.pnlStaffAndTime.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.pnlStaffAndTime.Location = new System.Drawing.Point(0, 299);
            this.pnlStaffAndTime.MouseDownBackColor = System.Drawing.Color.Empty;
            this.pnlStaffAndTime.MouseOverBackColor = System.Drawing.Color.Empty;
            this.pnlStaffAndTime.MouseWheelEnabled = true;
            this.pnlStaffAndTime.Name = "pnlStaffAndTime";
            this.pnlStaffAndTime.SeparatorColor = System.Drawing.SystemColors.ControlDark;
            this.pnlStaffAndTime.SeparatorWidth = 1;
            this.pnlStaffAndTime.ShowHSeparator = false;
            this.pnlStaffAndTime.ShowVSeparator = false;
            this.pnlStaffAndTime.Size = new System.Drawing.Size(600, 43);
            this.pnlStaffAndTime.TabIndex = 4;
            this.pnlStaffAndTime.UseCurvatureLeftBottom = true;
            this.pnlStaffAndTime.UseCurvatureLeftTop = true;
            this.pnlStaffAndTime.UseCurvatureRightBottom = true;
            this.pnlStaffAndTime.UseCurvatureRightTop = true;
            this.pnlStaffAndTime.UseCuttingLeftBottom = true;
            this.pnlStaffAndTime.UseCuttingLeftTop = true;
            this.pnlStaffAndTime.UseCuttingRightBottom = true;
            this.pnlStaffAndTime.UseCuttingRightTop = true;
            // 
            // linerPanel11
            // 
            this.linerPanel11.Controls.Add(this.panel18);
            this.linerPanel11.Controls.Add(this.panel3);
            this.linerPanel11.Controls.Add(this.panel19);
            this.linerPanel11.Dock = System.Windows.Forms.DockStyle.Top;
            this.linerPanel11.Header.FontSize = 0F;
            this.linerPanel11.Header.ForeColor = System.Drawing.SystemColors.ControlText;
            this.linerPanel11.Header.Padding = new System.Windows.Forms.Padding(0, 0, 4, 0);
            this.linerPanel11.Header.Text = "";
            this.linerPanel11.Header.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linerPanel11.Header.Visible = false;
            this.linerPanel11.Header.Width = 150;
            this.linerPanel11.Location = new System.Drawing.Point(0, 5);
            this.linerPanel11.Name = "linerPanel11";
            this.linerPanel11.Size = new System.Drawing.Size(600, 38);
            this.linerPanel11.TabIndex = 13;
            this.linerPanel11.UnderlineColor = System.Drawing.SystemColors.ControlDark;
            this.linerPanel11.UnderlineVisible = false;
            // 
            // panel18
            // 
            this.panel18.Controls.Add(this.linerPanel15);
            this.panel18.Controls.Add(this.labelEx33);
            this.linerPanel11.SetHorizontalDock(this.panel18, Ralvero.Common.UI.LinerPanelHorizontalDock.Fill);
            this.panel18.Location = new System.Drawing.Point(521, 0);
            this.panel18.Name = "panel18";
            this.panel18.Size = new System.Drawing.Size(79, 38);
            this.panel18.TabIndex = 1;
            this.linerPanel11.SetVerticalDock(this.panel18, Ralvero.Common.UI.LinerPanelVerticalDock.Fill);
            // 
            // linerPanel15
            // 
            this.linerPanel15.Controls.Add(this.nbxPlannedManHours);
            this.linerPanel15.Dock = System.Windows.Forms.DockStyle.Fill;
            this.linerPanel15.Header.FontSize = 0F;
            this.linerPanel15.Header.ForeColor = System.Drawing.SystemColors.ControlText;
            this.linerPanel15.Header.Padding = new System.Windows.Forms.Padding(0, 0, 4, 0);
            this.linerPanel15.Header.Text = "";
            this.linerPanel15.Header.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linerPanel15.Header.Visible = false;
            this.linerPanel15.Header.Width = 150;
            this.linerPanel15.Location = new System.Drawing.Point(0, 20);
            this.linerPanel15.Name = "linerPanel15";
            this.linerPanel15.Size = new System.Drawing.Size(79, 18);
            this.linerPanel15.TabIndex = 2;
            this.linerPanel15.UnderlineColor = System.Drawing.SystemColors.ControlDark;
            this.linerPanel15.UnderlineVisible = false;
            // 
            // nbxPlannedManHours
            // 
            this.linerPanel15.SetHorizontalDock(this.nbxPlannedManHours, Ralvero.Common.UI.LinerPanelHorizontalDock.Left);
            this.nbxPlannedManHours.Location = new System.Drawing.Point(0, 0);
            this.nbxPlannedManHours.Name = "nbxPlannedManHours";
            this.nbxPlannedManHours.Size = new System.Drawing.Size(100, 19);
            this.nbxPlannedManHours.TabIndex = 1;
            this.nbxPlannedManHours.Text = "0";
            this.nbxPlannedManHours.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.linerPanel15.SetVerticalDock(this.nbxPlannedManHours, Ralvero.Common.UI.LinerPanelVerticalDock.Center);
            this.nbxPlannedManHours.Validated += new System.EventHandler(this.ctrl_Change);
            // 
            // labelEx33
            // 
            this.labelEx33.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelEx33.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelEx33.ForeColor2 = System.Drawing.Color.Empty;
            this.labelEx33.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.labelEx33.Location = new System.Drawing.Point(0, 0);
            this.labelEx33.Name = "labelEx33";
            this.labelEx33.ShadowColor = System.Drawing.Color.Empty;
            this.labelEx33.ShadowOffset = new System.Drawing.Point(4, 4);
            this.labelEx33.Size = new System.Drawing.Size(79, 20);
            this.labelEx33.TabIndex = 0;
            this.labelEx33.Text = "||予定工数[人×時]||";
            this.labelEx33.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelEx33.WordWrap = false;
            // 
            // panel3
            // 
            this.linerPanel11.SetHorizontalDock(this.panel3, Ralvero.Common.UI.LinerPanelHorizontalDock.Left);
            this.panel3.Location = new System.Drawing.Point(501, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(20, 38);
            this.panel3.TabIndex = 4;
            this.linerPanel11.SetVerticalDock(this.panel3, Ralvero.Common.UI.LinerPanelVerticalDock.Fill);
            // 
            // panel19
            // 
            this.panel19.Controls.Add(this.pnlStaffMailAddress);
            this.panel19.Controls.Add(this.lblStaffMailAddress);
            this.panel19.Controls.Add(this.labelEx35);
            this.linerPanel11.SetHorizontalDock(this.panel19, Ralvero.Common.UI.LinerPanelHorizontalDock.Left);
            this.panel19.Location = new System.Drawing.Point(0, 0);
            this.panel19.Name = "panel19";
            this.panel19.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.panel19.Size = new System.Drawing.Size(501, 38);
            this.panel19.TabIndex = 0;
            this.linerPanel11.SetVerticalDock(this.panel19, Ralvero.Common.UI.LinerPanelVerticalDock.Fill);
            // 
            // pnlStaffMailAddress
            // 
            this.pnlStaffMailAddress.Controls.Add(this.labelEx7);
            this.pnlStaffMailAddress.Controls.Add(this.tbxStaffMailAddressDomain);
            this.pnlStaffMailAddress.Controls.Add(this.tbxStaffMailAddressBody);
            this.pnlStaffMailAddress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlStaffMailAddress.Header.FontSize = 0F;
            this.pnlStaffMailAddress.Header.ForeColor = System.Drawing.SystemColors.ControlText;
            this.pnlStaffMailAddress.Header.Padding = new System.Windows.Forms.Padding(0, 0, 4, 0);
            this.pnlStaffMailAddress.Header.Text = "";
            this.pnlStaffMailAddress.Header.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.pnlStaffMailAddress.Header.Visible = false;
            this.pnlStaffMailAddress.Header.Width = 150;
            this.pnlStaffMailAddress.Location = new System.Drawing.Point(0, 20);
            this.pnlStaffMailAddress.Name = "pnlStaffMailAddress";
            this.pnlStaffMailAddress.Size = new System.Drawing.Size(496, 18);
            this.pnlStaffMailAddress.TabIndex = 2;
            this.pnlStaffMailAddress.UnderlineColor = System.Drawing.SystemColors.ControlDark;
            this.pnlStaffMailAddress.UnderlineVisible = false;
            // 
            // labelEx7
            // 
            this.labelEx7.ForeColor2 = System.Drawing.Color.Empty;
            this.labelEx7.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.pnlStaffMailAddress.SetHorizontalDock(this.labelEx7, Ralvero.Common.UI.LinerPanelHorizontalDock.Fill);
            this.labelEx7.Location = new System.Drawing.Point(297, 0);
            this.labelEx7.Name = "labelEx7";
            this.labelEx7.ShadowColor = System.Drawing.Color.Empty;
            this.labelEx7.ShadowOffset = new System.Drawing.Point(4, 4);
            this.labelEx7.Size = new System.Drawing.Size(22, 18);
            this.labelEx7.TabIndex = 2;
            this.labelEx7.Text = "@";
            this.labelEx7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.pnlStaffMailAddress.SetVerticalDock(this.labelEx7, Ralvero.Common.UI.LinerPanelVerticalDock.Fill);
            this.labelEx7.WordWrap = true;
            // 
            // tbxStaffMailAddressDomain
            // 
            this.pnlStaffMailAddress.SetHorizontalDock(this.tbxStaffMailAddressDomain, Ralvero.Common.UI.LinerPanelHorizontalDock.Right);
            this.tbxStaffMailAddressDomain.Location = new System.Drawing.Point(319, 0);
            this.tbxStaffMailAddressDomain.Name = "tbxStaffMailAddressDomain";
            this.tbxStaffMailAddressDomain.Size = new System.Drawing.Size(177, 19);
            this.tbxStaffMailAddressDomain.TabIndex = 1;
            this.pnlStaffMailAddress.SetVerticalDock(this.tbxStaffMailAddressDomain, Ralvero.Common.UI.LinerPanelVerticalDock.Center);
            this.tbxStaffMailAddressDomain.Validated += new System.EventHandler(this.ctrl_Change);
            // 
            // tbxStaffMailAddressBody
            // 
            this.pnlStaffMailAddress.SetHorizontalDock(this.tbxStaffMailAddressBody, Ralvero.Common.UI.LinerPanelHorizontalDock.Left);
            this.tbxStaffMailAddressBody.Location = new System.Drawing.Point(0, 0);
            this.tbxStaffMailAddressBody.Name = "tbxStaffMailAddressBody";
            this.tbxStaffMailAddressBody.Size = new System.Drawing.Size(297, 19);
            this.tbxStaffMailAddressBody.TabIndex = 0;
            this.pnlStaffMailAddress.SetVerticalDock(this.tbxStaffMailAddressBody, Ralvero.Common.UI.LinerPanelVerticalDock.Center);
            this.tbxStaffMailAddressBody.Validated += new System.EventHandler(this.ctrl_Change);
            // 
            // lblStaffMailAddress
            // 
            this.lblStaffMailAddress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblStaffMailAddress.ForeColor2 = System.Drawing.Color.Empty;
            this.lblStaffMailAddress.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.lblStaffMailAddress.Location = new System.Drawing.Point(0, 20);
            this.lblStaffMailAddress.Name = "lblStaffMailAddress";
            this.lblStaffMailAddress.ShadowColor = System.Drawing.Color.Empty;
            this.lblStaffMailAddress.ShadowOffset = new System.Drawing.Point(4, 4);
            this.lblStaffMailAddress.Size = new System.Drawing.Size(496, 18);
            this.lblStaffMailAddress.TabIndex = 3;
            this.lblStaffMailAddress.Text = "***";
            this.lblStaffMailAddress.WordWrap = true;
            // 
            // labelEx35
            // 
            this.labelEx35.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelEx35.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelEx35.ForeColor2 = System.Drawing.Color.Empty;
            this.labelEx35.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.labelEx35.Location = new System.Drawing.Point(0, 0);
            this.labelEx35.Name = "labelEx35";
            this.labelEx35.ShadowColor = System.Drawing.Color.Empty;
            this.labelEx35.ShadowOffset = new System.Drawing.Point(4, 4);
            this.labelEx35.Size = new System.Drawing.Size(496, 20);
            this.labelEx35.TabIndex = 0;
            this.labelEx35.Text = "||保全担当者メールアドレス||";
            this.labelEx35.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelEx35.WordWrap = false;
            // 
            // panelEx7
            // 
            this.panelEx7.AutoScrollControlIntoView = true;
            this.panelEx7.BackColor = System.Drawing.Color.Transparent;
            this.panelEx7.BorderColor = System.Drawing.Color.Black;
            this.panelEx7.BorderStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.panelEx7.BorderWidth = 0;
            this.panelEx7.Curvature = 0;
            this.panelEx7.Cutting = 0;
            this.panelEx7.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx7.FillColor = System.Drawing.Color.Transparent;
            this.panelEx7.FillColor2 = System.Drawing.Color.Transparent;
            this.panelEx7.FillColor2Position = 0.5F;
            this.panelEx7.FillColor3 = System.Drawing.Color.Empty;
            this.panelEx7.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.panelEx7.Location = new System.Drawing.Point(0, 0);
            this.panelEx7.MouseDownBackColor = System.Drawing.Color.Empty;
            this.panelEx7.MouseOverBackColor = System.Drawing.Color.Empty;
            this.panelEx7.MouseWheelEnabled = true;
            this.panelEx7.Name = "panelEx7";
            this.panelEx7.SeparatorColor = System.Drawing.SystemColors.ControlDark;
            this.panelEx7.SeparatorWidth = 1;
            this.panelEx7.ShowHSeparator = true;
            this.panelEx7.ShowVSeparator = false;
            this.panelEx7.Size = new System.Drawing.Size(600, 5);
            this.panelEx7.TabIndex = 19;
            this.panelEx7.UseCurvatureLeftBottom = true;
            this.panelEx7.UseCurvatureLeftTop = true;
            this.panelEx7.UseCurvatureRightBottom = true;
            this.panelEx7.UseCurvatureRightTop = true;
            this.panelEx7.UseCuttingLeftBottom = true;
            this.panelEx7.UseCuttingLeftTop = true;
            this.panelEx7.UseCuttingRightBottom = true;
            this.panelEx7.UseCuttingRightTop = true;
            // 
            // pnlPeriod
            // 
            this.pnlPeriod.AutoScrollControlIntoView = true;
            this.pnlPeriod.AutoSize = true;
            this.pnlPeriod.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlPeriod.BackColor = System.Drawing.Color.Transparent;
            this.pnlPeriod.BorderColor = System.Drawing.Color.Black;
            this.pnlPeriod.BorderStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.pnlPeriod.BorderWidth = 0;
            this.pnlPeriod.Controls.Add(this.linerPanel2);
            this.pnlPeriod.Controls.Add(this.panelEx6);
            this.pnlPeriod.Curvature = 0;
            this.pnlPeriod.Cutting = 0;
            this.pnlPeriod.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlPeriod.FillColor = System.Drawing.Color.Transparent;
            this.pnlPeriod.FillColor2 = System.Drawing.Color.Transparent;
            this.pnlPeriod.FillColor2Position = 0.5F;
            this.pnlPeriod.FillColor3 = System.Drawing.Color.Empty;
            this.pnlPeriod.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.pnlPeriod.Location = new System.Drawing.Point(0, 253);
            this.pnlPeriod.MouseDownBackColor = System.Drawing.Color.Empty;
            this.pnlPeriod.MouseOverBackColor = System.Drawing.Color.Empty;
            this.pnlPeriod.MouseWheelEnabled = true;
            this.pnlPeriod.Name = "pnlPeriod";
            this.pnlPeriod.SeparatorColor = System.Drawing.SystemColors.ControlDark;
            this.pnlPeriod.SeparatorWidth = 1;
            this.pnlPeriod.ShowHSeparator = false;
            this.pnlPeriod.ShowVSeparator = false;
            this.pnlPeriod.Size = new System.Drawing.Size(600, 46);
            this.pnlPeriod.TabIndex = 4;
            this.pnlPeriod.UseCurvatureLeftBottom = true;
            this.pnlPeriod.UseCurvatureLeftTop = true;
            this.pnlPeriod.UseCurvatureRightBottom = true;
            this.pnlPeriod.UseCurvatureRightTop = true;
            this.pnlPeriod.UseCuttingLeftBottom = true;
            this.pnlPeriod.UseCuttingLeftTop = true;
            this.pnlPeriod.UseCuttingRightBottom = true;
            this.pnlPeriod.UseCuttingRightTop = true;
            // 
            // linerPanel2
            // 
            this.linerPanel2.Controls.Add(this.panel13);
            this.linerPanel2.Controls.Add(this.panel7);
            this.linerPanel2.Controls.Add(this.panel14);
            this.linerPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.linerPanel2.Header.FontSize = 0F;
            this.linerPanel2.Header.ForeColor = System.Drawing.SystemColors.ControlText;
            this.linerPanel2.Header.Padding = new System.Windows.Forms.Padding(0, 0, 4, 0);
            this.linerPanel2.Header.Text = "";
            this.linerPanel2.Header.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linerPanel2.Header.Visible = false;
            this.linerPanel2.Header.Width = 150;
            this.linerPanel2.Location = new System.Drawing.Point(0, 5);
            this.linerPanel2.Name = "linerPanel2";
            this.linerPanel2.Size = new System.Drawing.Size(600, 41);
            this.linerPanel2.TabIndex = 13;
            this.linerPanel2.UnderlineColor = System.Drawing.SystemColors.ControlDark;
            this.linerPanel2.UnderlineVisible = false;
            // 
            // panel13
            // 
            this.panel13.Controls.Add(this.pnlCycles);
            this.panel13.Controls.Add(this.lblCycleWithUnit);
            this.panel13.Controls.Add(this.labelEx23);
            this.linerPanel2.SetHorizontalDock(this.panel13, Ralvero.Common.UI.LinerPanelHorizontalDock.Fill);
            this.panel13.Location = new System.Drawing.Point(360, 0);
            this.panel13.Name = "panel13";
            this.panel13.Size = new System.Drawing.Size(240, 41);
            this.panel13.TabIndex = 1;
            this.linerPanel2.SetVerticalDock(this.panel13, Ralvero.Common.UI.LinerPanelVerticalDock.Fill);
            // 
            // pnlCycles
            // 
            this.pnlCycles.Controls.Add(this.panel28);
            this.pnlCycles.Controls.Add(this.labelEx5);
            this.pnlCycles.Controls.Add(this.rbCycleUnitDay);
            this.pnlCycles.Controls.Add(this.rbCycleUnitMonth);
            this.pnlCycles.Controls.Add(this.labelEx4);
            this.pnlCycles.Controls.Add(this.panel27);
            this.pnlCycles.Controls.Add(this.nbxCycle);
            this.pnlCycles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlCycles.Header.FontSize = 0F;
            this.pnlCycles.Header.ForeColor = System.Drawing.SystemColors.ControlText;
            this.pnlCycles.Header.Padding = new System.Windows.Forms.Padding(0, 0, 4, 0);
            this.pnlCycles.Header.Text = "";
            this.pnlCycles.Header.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.pnlCycles.Header.Visible = false;
            this.pnlCycles.Header.Width = 150;
            this.pnlCycles.Location = new System.Drawing.Point(0, 20);
            this.pnlCycles.Name = "pnlCycles";
            this.pnlCycles.Size = new System.Drawing.Size(240, 21);
            this.pnlCycles.TabIndex = 2;
            this.pnlCycles.UnderlineColor = System.Drawing.SystemColors.ControlDark;
            this.pnlCycles.UnderlineVisible = false;
            // 
            // panel28
            // 
            this.pnlCycles.SetHorizontalDock(this.panel28, Ralvero.Common.UI.LinerPanelHorizontalDock.Fill);
            this.panel28.Location = new System.Drawing.Point(235, 0);
            this.panel28.Name = "panel28";
            this.panel28.Size = new System.Drawing.Size(5, 21);
            this.panel28.TabIndex = 6;
            this.pnlCycles.SetVerticalDock(this.panel28, Ralvero.Common.UI.LinerPanelVerticalDock.Fill);
            // 
            // labelEx5
            // 
            this.labelEx5.ForeColor2 = System.Drawing.Color.Empty;
            this.labelEx5.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.pnlCycles.SetHorizontalDock(this.labelEx5, Ralvero.Common.UI.LinerPanelHorizontalDock.Left);
            this.labelEx5.Location = new System.Drawing.Point(221, 0);
            this.labelEx5.Name = "labelEx5";
            this.labelEx5.ShadowColor = System.Drawing.Color.Empty;
            this.labelEx5.ShadowOffset = new System.Drawing.Point(4, 4);
            this.labelEx5.Size = new System.Drawing.Size(14, 21);
            this.labelEx5.TabIndex = 5;
            this.labelEx5.Text = "]";
            this.labelEx5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.pnlCycles.SetVerticalDock(this.labelEx5, Ralvero.Common.UI.LinerPanelVerticalDock.Fill);
            this.labelEx5.WordWrap = true;
            // 
            // rbCycleUnitDay
            // 
            this.rbCycleUnitDay.AutoSize = true;
            this.pnlCycles.SetHorizontalDock(this.rbCycleUnitDay, Ralvero.Common.UI.LinerPanelHorizontalDock.Left);
            this.rbCycleUnitDay.Location = new System.Drawing.Point(174, 0);
            this.rbCycleUnitDay.Name = "rbCycleUnitDay";
            this.rbCycleUnitDay.Size = new System.Drawing.Size(47, 21);
            this.rbCycleUnitDay.TabIndex = 4;
            this.rbCycleUnitDay.TabStop = true;
            this.rbCycleUnitDay.Text = "||日||";
            this.rbCycleUnitDay.UseVisualStyleBackColor = true;
            this.pnlCycles.SetVerticalDock(this.rbCycleUnitDay, Ralvero.Common.UI.LinerPanelVerticalDock.Fill);
            this.rbCycleUnitDay.Validated += new System.EventHandler(this.ctrl_Change);
            // 
            // rbCycleUnitMonth
            // 
            this.rbCycleUnitMonth.AutoSize = true;
            this.pnlCycles.SetHorizontalDock(this.rbCycleUnitMonth, Ralvero.Common.UI.LinerPanelHorizontalDock.Left);
            this.rbCycleUnitMonth.Location = new System.Drawing.Point(127, 0);
            this.rbCycleUnitMonth.Name = "rbCycleUnitMonth";
            this.rbCycleUnitMonth.Size = new System.Drawing.Size(47, 21);
            this.rbCycleUnitMonth.TabIndex = 3;
            this.rbCycleUnitMonth.TabStop = true;
            this.rbCycleUnitMonth.Text = "||月||";
            this.rbCycleUnitMonth.UseVisualStyleBackColor = true;
            this.pnlCycles.SetVerticalDock(this.rbCycleUnitMonth, Ralvero.Common.UI.LinerPanelVerticalDock.Fill);
            this.rbCycleUnitMonth.Validated += new System.EventHandler(this.ctrl_Change);
            // 
            // labelEx4
            // 
            this.labelEx4.ForeColor2 = System.Drawing.Color.Empty;
            this.labelEx4.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.pnlCycles.SetHorizontalDock(this.labelEx4, Ralvero.Common.UI.LinerPanelHorizontalDock.Left);
            this.labelEx4.Location = new System.Drawing.Point(110, 0);
            this.labelEx4.Name = "labelEx4";
            this.labelEx4.ShadowColor = System.Drawing.Color.Empty;
            this.labelEx4.ShadowOffset = new System.Drawing.Point(4, 4);
            this.labelEx4.Size = new System.Drawing.Size(17, 21);
            this.labelEx4.TabIndex = 2;
            this.labelEx4.Text = "[";
            this.labelEx4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.pnlCycles.SetVerticalDock(this.labelEx4, Ralvero.Common.UI.LinerPanelVerticalDock.Fill);
            this.labelEx4.WordWrap = true;
            // 
            // panel27
            // 
            this.pnlCycles.SetHorizontalDock(this.panel27, Ralvero.Common.UI.LinerPanelHorizontalDock.Left);
            this.panel27.Location = new System.Drawing.Point(100, 0);
            this.panel27.Name = "panel27";
            this.panel27.Size = new System.Drawing.Size(10, 21);
            this.panel27.TabIndex = 1;
            this.pnlCycles.SetVerticalDock(this.panel27, Ralvero.Common.UI.LinerPanelVerticalDock.Fill);
            // 
            // nbxCycle
            // 
            this.pnlCycles.SetHorizontalDock(this.nbxCycle, Ralvero.Common.UI.LinerPanelHorizontalDock.Left);
            this.nbxCycle.Location = new System.Drawing.Point(0, 1);
            this.nbxCycle.Name = "nbxCycle";
            this.nbxCycle.Size = new System.Drawing.Size(100, 19);
            this.nbxCycle.TabIndex = 7;
            this.nbxCycle.Text = "0";
            this.nbxCycle.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.pnlCycles.SetVerticalDock(this.nbxCycle, Ralvero.Common.UI.LinerPanelVerticalDock.Center);
            this.nbxCycle.Validated += new System.EventHandler(this.ctrl_Change);
            // 
            // lblCycleWithUnit
            // 
            this.lblCycleWithUnit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCycleWithUnit.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblCycleWithUnit.ForeColor2 = System.Drawing.Color.Empty;
            this.lblCycleWithUnit.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.lblCycleWithUnit.Location = new System.Drawing.Point(0, 20);
            this.lblCycleWithUnit.Name = "lblCycleWithUnit";
            this.lblCycleWithUnit.ShadowColor = System.Drawing.Color.Empty;
            this.lblCycleWithUnit.ShadowOffset = new System.Drawing.Point(4, 4);
            this.lblCycleWithUnit.Size = new System.Drawing.Size(240, 21);
            this.lblCycleWithUnit.TabIndex = 3;
            this.lblCycleWithUnit.Text = "***";
            this.lblCycleWithUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCycleWithUnit.WordWrap = false;
            // 
            // labelEx23
            // 
            this.labelEx23.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelEx23.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelEx23.ForeColor2 = System.Drawing.Color.Empty;
            this.labelEx23.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.labelEx23.Location = new System.Drawing.Point(0, 0);
            this.labelEx23.Name = "labelEx23";
            this.labelEx23.ShadowColor = System.Drawing.Color.Empty;
            this.labelEx23.ShadowOffset = new System.Drawing.Point(4, 4);
            this.labelEx23.Size = new System.Drawing.Size(240, 20);
            this.labelEx23.TabIndex = 0;
            this.labelEx23.Text = "||保全周期[単位]||";
            this.labelEx23.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelEx23.WordWrap = false;
            // 
            // panel7
            // 
            this.linerPanel2.SetHorizontalDock(this.panel7, Ralvero.Common.UI.LinerPanelHorizontalDock.Left);
            this.panel7.Location = new System.Drawing.Point(330, 0);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(30, 41);
            this.panel7.TabIndex = 5;
            this.linerPanel2.SetVerticalDock(this.panel7, Ralvero.Common.UI.LinerPanelVerticalDock.Fill);
            // 
            // panel14
            // 
            this.panel14.Controls.Add(this.pnlLblsFromToDate);
            this.panel14.Controls.Add(this.labelEx25);
            this.linerPanel2.SetHorizontalDock(this.panel14, Ralvero.Common.UI.LinerPanelHorizontalDock.Left);
            this.panel14.Location = new System.Drawing.Point(0, 0);
            this.panel14.Name = "panel14";
            this.panel14.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.panel14.Size = new System.Drawing.Size(330, 41);
            this.panel14.TabIndex = 0;
            this.linerPanel2.SetVerticalDock(this.panel14, Ralvero.Common.UI.LinerPanelVerticalDock.Fill);
            // 
            // pnlLblsFromToDate
            // 
            this.pnlLblsFromToDate.AutoSize = true;
            this.pnlLblsFromToDate.Controls.Add(this.btnClearToDate);
            this.pnlLblsFromToDate.Controls.Add(this.btnToDate);
            this.pnlLblsFromToDate.Controls.Add(this.lblToDate);
            this.pnlLblsFromToDate.Controls.Add(this.labelEx10);
            this.pnlLblsFromToDate.Controls.Add(this.btnFromDate);
            this.pnlLblsFromToDate.Controls.Add(this.lblFromDate);
            this.pnlLblsFromToDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlLblsFromToDate.Header.FontSize = 0F;
            this.pnlLblsFromToDate.Header.ForeColor = System.Drawing.SystemColors.ControlText;
            this.pnlLblsFromToDate.Header.Padding = new System.Windows.Forms.Padding(0, 0, 4, 0);
            this.pnlLblsFromToDate.Header.Text = "";
            this.pnlLblsFromToDate.Header.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.pnlLblsFromToDate.Header.Visible = false;
            this.pnlLblsFromToDate.Header.Width = 150;
            this.pnlLblsFromToDate.Location = new System.Drawing.Point(0, 20);
            this.pnlLblsFromToDate.Name = "pnlLblsFromToDate";
            this.pnlLblsFromToDate.Size = new System.Drawing.Size(325, 21);
            this.pnlLblsFromToDate.TabIndex = 4;
            this.pnlLblsFromToDate.UnderlineColor = System.Drawing.SystemColors.ControlDark;
            this.pnlLblsFromToDate.UnderlineVisible = false;
            // 
            // btnClearToDate
            // 
            this.btnClearToDate.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnClearToDate.BackgroundImage")));
            this.btnClearToDate.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnClearToDate.BackgroundSize = 0;
            this.btnClearToDate.DisabledImage = null;
            this.btnClearToDate.EnabledImage = null;
            this.btnClearToDate.FillColor = System.Drawing.Color.Transparent;
            this.btnClearToDate.FillColor2 = System.Drawing.Color.Transparent;
            this.btnClearToDate.Font = new System.Drawing.Font("MS UI Gothic", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.pnlLblsFromToDate.SetHorizontalDock(this.btnClearToDate, Ralvero.Common.UI.LinerPanelHorizontalDock.Left);
            this.btnClearToDate.Location = new System.Drawing.Point(290, 0);
            this.btnClearToDate.Name = "btnClearToDate";
            this.btnClearToDate.Size = new System.Drawing.Size(30, 21);
            this.btnClearToDate.Style = Ralvero.Common.UI.ButtonStyle.Normal;
            this.btnClearToDate.TabIndex = 8;
            this.btnClearToDate.Text = "x";
            this.btnClearToDate.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnClearToDate.UseVisualStyleBackColor = true;
            this.pnlLblsFromToDate.SetVerticalDock(this.btnClearToDate, Ralvero.Common.UI.LinerPanelVerticalDock.Fill);
            this.btnClearToDate.Click += new System.EventHandler(this.btnClearToDate_Click);
            // 
            // btnToDate
            // 
            this.btnToDate.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnToDate.BackgroundImage")));
            this.btnToDate.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnToDate.BackgroundSize = 0;
            this.btnToDate.DisabledImage = null;
            this.btnToDate.EnabledImage = null;
            this.btnToDate.FillColor = System.Drawing.Color.Transparent;
            this.btnToDate.FillColor2 = System.Drawing.Color.Transparent;
            this.btnToDate.Font = new System.Drawing.Font("MS UI Gothic", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.pnlLblsFromToDate.SetHorizontalDock(this.btnToDate, Ralvero.Common.UI.LinerPanelHorizontalDock.Left);
            this.btnToDate.Location = new System.Drawing.Point(260, 0);
            this.btnToDate.Name = "btnToDate";
            this.btnToDate.Size = new System.Drawing.Size(30, 21);
            this.btnToDate.Style = Ralvero.Common.UI.ButtonStyle.Normal;
            this.btnToDate.TabIndex = 7;
            this.btnToDate.Text = "...";
            this.btnToDate.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnToDate.UseVisualStyleBackColor = true;
            this.pnlLblsFromToDate.SetVerticalDock(this.btnToDate, Ralvero.Common.UI.LinerPanelVerticalDock.Fill);
            this.btnToDate.Click += new System.EventHandler(this.btnToDate_Click);
            // 
            // lblToDate
            // 
            this.lblToDate.ForeColor2 = System.Drawing.Color.Empty;
            this.lblToDate.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.pnlLblsFromToDate.SetHorizontalDock(this.lblToDate, Ralvero.Common.UI.LinerPanelHorizontalDock.Left);
            this.lblToDate.Location = new System.Drawing.Point(160, 0);
            this.lblToDate.Name = "lblToDate";
            this.lblToDate.ShadowColor = System.Drawing.Color.Empty;
            this.lblToDate.ShadowOffset = new System.Drawing.Point(4, 4);
            this.lblToDate.Size = new System.Drawing.Size(100, 21);
            this.lblToDate.TabIndex = 4;
            this.lblToDate.Text = "****/**/**";
            this.lblToDate.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.pnlLblsFromToDate.SetVerticalDock(this.lblToDate, Ralvero.Common.UI.LinerPanelVerticalDock.Fill);
            this.lblToDate.WordWrap = true;
            // 
            // labelEx10
            // 
            this.labelEx10.ForeColor2 = System.Drawing.Color.Empty;
            this.labelEx10.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.pnlLblsFromToDate.SetHorizontalDock(this.labelEx10, Ralvero.Common.UI.LinerPanelHorizontalDock.Left);
            this.labelEx10.Location = new System.Drawing.Point(130, 0);
            this.labelEx10.Name = "labelEx10";
            this.labelEx10.ShadowColor = System.Drawing.Color.Empty;
            this.labelEx10.ShadowOffset = new System.Drawing.Point(4, 4);
            this.labelEx10.Size = new System.Drawing.Size(30, 21);
            this.labelEx10.TabIndex = 3;
            this.labelEx10.Text = "||～||";
            this.labelEx10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.pnlLblsFromToDate.SetVerticalDock(this.labelEx10, Ralvero.Common.UI.LinerPanelVerticalDock.Fill);
            this.labelEx10.WordWrap = true;
            // 
            // btnFromDate
            // 
            this.btnFromDate.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnFromDate.BackgroundImage")));
            this.btnFromDate.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnFromDate.BackgroundSize = 0;
            this.btnFromDate.DisabledImage = null;
            this.btnFromDate.EnabledImage = null;
            this.btnFromDate.FillColor = System.Drawing.Color.Transparent;
            this.btnFromDate.FillColor2 = System.Drawing.Color.Transparent;
            this.btnFromDate.Font = new System.Drawing.Font("MS UI Gothic", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.pnlLblsFromToDate.SetHorizontalDock(this.btnFromDate, Ralvero.Common.UI.LinerPanelHorizontalDock.Left);
            this.btnFromDate.Location = new System.Drawing.Point(100, 0);
            this.btnFromDate.Name = "btnFromDate";
            this.btnFromDate.Size = new System.Drawing.Size(30, 21);
            this.btnFromDate.Style = Ralvero.Common.UI.ButtonStyle.Normal;
            this.btnFromDate.TabIndex = 6;
            this.btnFromDate.Text = "...";
            this.btnFromDate.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnFromDate.UseVisualStyleBackColor = true;
            this.pnlLblsFromToDate.SetVerticalDock(this.btnFromDate, Ralvero.Common.UI.LinerPanelVerticalDock.Fill);
            this.btnFromDate.Click += new System.EventHandler(this.btnFromDate_Click);
            // 
            // lblFromDate
            // 
            this.lblFromDate.ForeColor2 = System.Drawing.Color.Empty;
            this.lblFromDate.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.pnlLblsFromToDate.SetHorizontalDock(this.lblFromDate, Ralvero.Common.UI.LinerPanelHorizontalDock.Left);
            this.lblFromDate.Location = new System.Drawing.Point(0, 0);
            this.lblFromDate.Name = "lblFromDate";
            this.lblFromDate.ShadowColor = System.Drawing.Color.Empty;
            this.lblFromDate.ShadowOffset = new System.Drawing.Point(4, 4);
            this.lblFromDate.Size = new System.Drawing.Size(100, 21);
            this.lblFromDate.TabIndex = 5;
            this.lblFromDate.Text = "****/**/**";
            this.lblFromDate.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.pnlLblsFromToDate.SetVerticalDock(this.lblFromDate, Ralvero.Common.UI.LinerPanelVerticalDock.Fill);
            this.lblFromDate.WordWrap = true;
            // 
            // labelEx25
            // 
            this.labelEx25.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelEx25.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelEx25.ForeColor2 = System.Drawing.Color.Empty;
            this.labelEx25.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.labelEx25.Location = new System.Drawing.Point(0, 0);
            this.labelEx25.Name = "labelEx25";
            this.labelEx25.ShadowColor = System.Drawing.Color.Empty;
            this.labelEx25.ShadowOffset = new System.Drawing.Point(4, 4);
            this.labelEx25.Size = new System.Drawing.Size(325, 20);
            this.labelEx25.TabIndex = 0;
            this.labelEx25.Text = "||期間||";
            this.labelEx25.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelEx25.WordWrap = false;
            // 
            // panelEx6
            // 
            this.panelEx6.AutoScrollControlIntoView = true;
            this.panelEx6.BackColor = System.Drawing.Color.Transparent;
            this.panelEx6.BorderColor = System.Drawing.Color.Black;
            this.panelEx6.BorderStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.panelEx6.BorderWidth = 0;
            this.panelEx6.Curvature = 0;
            this.panelEx6.Cutting = 0;
            this.panelEx6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx6.FillColor = System.Drawing.Color.Transparent;
            this.panelEx6.FillColor2 = System.Drawing.Color.Transparent;
            this.panelEx6.FillColor2Position = 0.5F;
            this.panelEx6.FillColor3 = System.Drawing.Color.Empty;
            this.panelEx6.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.panelEx6.Location = new System.Drawing.Point(0, 0);
            this.panelEx6.MouseDownBackColor = System.Drawing.Color.Empty;
            this.panelEx6.MouseOverBackColor = System.Drawing.Color.Empty;
            this.panelEx6.MouseWheelEnabled = true;
            this.panelEx6.Name = "panelEx6";
            this.panelEx6.SeparatorColor = System.Drawing.SystemColors.ControlDark;
            this.panelEx6.SeparatorWidth = 1;
            this.panelEx6.ShowHSeparator = true;
            this.panelEx6.ShowVSeparator = false;
            this.panelEx6.Size = new System.Drawing.Size(600, 5);
            this.panelEx6.TabIndex = 17;
            this.panelEx6.UseCurvatureLeftBottom = true;
            this.panelEx6.UseCurvatureLeftTop = true;
            this.panelEx6.UseCurvatureRightBottom = true;
            this.panelEx6.UseCurvatureRightTop = true;
            this.panelEx6.UseCuttingLeftBottom = true;
            this.panelEx6.UseCuttingLeftTop = true;
            this.panelEx6.UseCuttingRightBottom = true;
            this.panelEx6.UseCuttingRightTop = true;
            // 
            // pnlMaintenance
            // 
            this.pnlMaintenance.AutoScrollControlIntoView = true;
            this.pnlMaintenance.AutoSize = true;
            this.pnlMaintenance.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlMaintenance.BackColor = System.Drawing.Color.Transparent;
            this.pnlMaintenance.BorderColor = System.Drawing.Color.Black;
            this.pnlMaintenance.BorderStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.pnlMaintenance.BorderWidth = 0;
            this.pnlMaintenance.Controls.Add(this.pnlContent);
            this.pnlMaintenance.Controls.Add(this.linerPanel3);
            this.pnlMaintenance.Controls.Add(this.panelEx4);
            this.pnlMaintenance.Curvature = 0;
            this.pnlMaintenance.Cutting = 0;
            this.pnlMaintenance.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlMaintenance.FillColor = System.Drawing.Color.Transparent;
            this.pnlMaintenance.FillColor2 = System.Drawing.Color.Transparent;
            this.pnlMaintenance.FillColor2Position = 0.5F;
            this.pnlMaintenance.FillColor3 = System.Drawing.Color.Empty;
            this.pnlMaintenance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.pnlMaintenance.Location = new System.Drawing.Point(0, 118);
            this.pnlMaintenance.MouseDownBackColor = System.Drawing.Color.Empty;
            this.pnlMaintenance.MouseOverBackColor = System.Drawing.Color.Empty;
            this.pnlMaintenance.MouseWheelEnabled = true;
            this.pnlMaintenance.Name = "pnlMaintenance";
            this.pnlMaintenance.SeparatorColor = System.Drawing.SystemColors.ControlDark;
            this.pnlMaintenance.SeparatorWidth = 1;
            this.pnlMaintenance.ShowHSeparator = false;
            this.pnlMaintenance.ShowVSeparator = false;
            this.pnlMaintenance.Size = new System.Drawing.Size(600, 135);
            this.pnlMaintenance.TabIndex = 3;
            this.pnlMaintenance.UseCurvatureLeftBottom = true;
            this.pnlMaintenance.UseCurvatureLeftTop = true;
            this.pnlMaintenance.UseCurvatureRightBottom = true;
            this.pnlMaintenance.UseCurvatureRightTop = true;
            this.pnlMaintenance.UseCuttingLeftBottom = true;
            this.pnlMaintenance.UseCuttingLeftTop = true;
            this.pnlMaintenance.UseCuttingRightBottom = true;
            this.pnlMaintenance.UseCuttingRightTop = true;
            // 
            // pnlContent
            // 
            this.pnlContent.Controls.Add(this.panel21);
            this.pnlContent.Controls.Add(this.panel20);
            this.pnlContent.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlContent.Header.FontSize = 0F;
            this.pnlContent.Header.ForeColor = System.Drawing.SystemColors.ControlText;
            this.pnlContent.Header.Padding = new System.Windows.Forms.Padding(0, 0, 4, 0);
            this.pnlContent.Header.Text = "";
            this.pnlContent.Header.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.pnlContent.Header.Visible = false;
            this.pnlContent.Header.Width = 150;
            this.pnlContent.Location = new System.Drawing.Point(0, 35);
            this.pnlContent.Name = "pnlContent";
            this.pnlContent.Size = new System.Drawing.Size(600, 100);
            this.pnlContent.TabIndex = 18;
            this.pnlContent.UnderlineColor = System.Drawing.SystemColors.ControlDark;
            this.pnlContent.UnderlineVisible = false;
            // 
            // panel21
            // 
            this.panel21.Controls.Add(this.tbxContent);
            this.pnlContent.SetHorizontalDock(this.panel21, Ralvero.Common.UI.LinerPanelHorizontalDock.Fill);
            this.panel21.Location = new System.Drawing.Point(148, 0);
            this.panel21.Name = "panel21";
            this.panel21.Padding = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.panel21.Size = new System.Drawing.Size(452, 100);
            this.panel21.TabIndex = 1;
            this.pnlContent.SetVerticalDock(this.panel21, Ralvero.Common.UI.LinerPanelVerticalDock.Fill);
            // 
            // tbxContent
            // 
            this.tbxContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbxContent.Location = new System.Drawing.Point(0, 0);
            this.tbxContent.Multiline = true;
            this.tbxContent.Name = "tbxContent";
            this.tbxContent.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.tbxContent.Size = new System.Drawing.Size(449, 97);
            this.tbxContent.TabIndex = 2;
            this.tbxContent.Validated += new System.EventHandler(this.ctrl_Change);
            // 
            // panel20
            // 
            this.panel20.Controls.Add(this.label1);
            this.pnlContent.SetHorizontalDock(this.panel20, Ralvero.Common.UI.LinerPanelHorizontalDock.Left);
            this.panel20.Location = new System.Drawing.Point(0, 0);
            this.panel20.Name = "panel20";
            this.panel20.Size = new System.Drawing.Size(148, 100);
            this.panel20.TabIndex = 0;
            this.pnlContent.SetVerticalDock(this.panel20, Ralvero.Common.UI.LinerPanelVerticalDock.Fill);
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Margin = new System.Windows.Forms.Padding(3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(148, 100);
            this.label1.TabIndex = 0;
            this.label1.Text = "||内容||";
            // 
            // linerPanel3
            // 
            this.linerPanel3.Controls.Add(this.panel12);
            this.linerPanel3.Controls.Add(this.tbxMaintenanceName);
            this.linerPanel3.Controls.Add(this.labelEx1);
            this.linerPanel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.linerPanel3.Header.FontSize = 0F;
            this.linerPanel3.Header.ForeColor = System.Drawing.SystemColors.ControlText;
            this.linerPanel3.Header.Padding = new System.Windows.Forms.Padding(0, 0, 4, 0);
            this.linerPanel3.Header.Text = "";
            this.linerPanel3.Header.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linerPanel3.Header.Visible = false;
            this.linerPanel3.Header.Width = 150;
            this.linerPanel3.Location = new System.Drawing.Point(0, 5);
            this.linerPanel3.Name = "linerPanel3";
            this.linerPanel3.Size = new System.Drawing.Size(600, 30);
            this.linerPanel3.TabIndex = 16;
            this.linerPanel3.UnderlineColor = System.Drawing.SystemColors.ControlDark;
            this.linerPanel3.UnderlineVisible = false;
            // 
            // panel12
            // 
            this.linerPanel3.SetHorizontalDock(this.panel12, Ralvero.Common.UI.LinerPanelHorizontalDock.Right);
            this.panel12.Location = new System.Drawing.Point(400, 0);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(200, 30);
            this.panel12.TabIndex = 2;
            this.linerPanel3.SetVerticalDock(this.panel12, Ralvero.Common.UI.LinerPanelVerticalDock.Fill);
            // 
            // tbxMaintenanceName
            // 
            this.linerPanel3.SetHorizontalDock(this.tbxMaintenanceName, Ralvero.Common.UI.LinerPanelHorizontalDock.Fill);
            this.tbxMaintenanceName.Location = new System.Drawing.Point(148, 6);
            this.tbxMaintenanceName.Name = "tbxMaintenanceName";
            this.tbxMaintenanceName.Size = new System.Drawing.Size(252, 19);
            this.tbxMaintenanceName.TabIndex = 1;
            this.tbxMaintenanceName.Text = "***";
            this.linerPanel3.SetVerticalDock(this.tbxMaintenanceName, Ralvero.Common.UI.LinerPanelVerticalDock.Center);
            this.tbxMaintenanceName.Validated += new System.EventHandler(this.ctrl_Change);
            // 
            // labelEx1
            // 
            this.labelEx1.ForeColor2 = System.Drawing.Color.Empty;
            this.labelEx1.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.linerPanel3.SetHorizontalDock(this.labelEx1, Ralvero.Common.UI.LinerPanelHorizontalDock.Left);
            this.labelEx1.Location = new System.Drawing.Point(0, 0);
            this.labelEx1.Margin = new System.Windows.Forms.Padding(3);
            this.labelEx1.Name = "labelEx1";
            this.labelEx1.ShadowColor = System.Drawing.Color.Empty;
            this.labelEx1.ShadowOffset = new System.Drawing.Point(4, 4);
            this.labelEx1.Size = new System.Drawing.Size(148, 30);
            this.labelEx1.TabIndex = 0;
            this.labelEx1.Text = "||作業・工事名称||";
            this.labelEx1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linerPanel3.SetVerticalDock(this.labelEx1, Ralvero.Common.UI.LinerPanelVerticalDock.Fill);
            this.labelEx1.WordWrap = true;
            // 
            // panelEx4
            // 
            this.panelEx4.AutoScrollControlIntoView = true;
            this.panelEx4.BackColor = System.Drawing.Color.Transparent;
            this.panelEx4.BorderColor = System.Drawing.Color.Black;
            this.panelEx4.BorderStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.panelEx4.BorderWidth = 0;
            this.panelEx4.Curvature = 0;
            this.panelEx4.Cutting = 0;
            this.panelEx4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx4.FillColor = System.Drawing.Color.Transparent;
            this.panelEx4.FillColor2 = System.Drawing.Color.Transparent;
            this.panelEx4.FillColor2Position = 0.5F;
            this.panelEx4.FillColor3 = System.Drawing.Color.Empty;
            this.panelEx4.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.panelEx4.Location = new System.Drawing.Point(0, 0);
            this.panelEx4.MouseDownBackColor = System.Drawing.Color.Empty;
            this.panelEx4.MouseOverBackColor = System.Drawing.Color.Empty;
            this.panelEx4.MouseWheelEnabled = true;
            this.panelEx4.Name = "panelEx4";
            this.panelEx4.SeparatorColor = System.Drawing.SystemColors.ControlDark;
            this.panelEx4.SeparatorWidth = 1;
            this.panelEx4.ShowHSeparator = true;
            this.panelEx4.ShowVSeparator = false;
            this.panelEx4.Size = new System.Drawing.Size(600, 5);
            this.panelEx4.TabIndex = 13;
            this.panelEx4.UseCurvatureLeftBottom = true;
            this.panelEx4.UseCurvatureLeftTop = true;
            this.panelEx4.UseCurvatureRightBottom = true;
            this.panelEx4.UseCurvatureRightTop = true;
            this.panelEx4.UseCuttingLeftBottom = true;
            this.panelEx4.UseCuttingLeftTop = true;
            this.panelEx4.UseCuttingRightBottom = true;
            this.panelEx4.UseCuttingRightTop = true;
            // 
            // pnlMcParts
            // 
            this.pnlMcParts.AutoScrollControlIntoView = true;
            this.pnlMcParts.AutoSize = true;
            this.pnlMcParts.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlMcParts.BackColor = System.Drawing.Color.Transparent;
            this.pnlMcParts.BorderColor = System.Drawing.Color.Black;
            this.pnlMcParts.BorderStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.pnlMcParts.BorderWidth = 0;
            this.pnlMcParts.Controls.Add(this.linerPanel10);
            this.pnlMcParts.Controls.Add(this.panelEx3);
            this.pnlMcParts.Curvature = 0;
            this.pnlMcParts.Cutting = 0;
            this.pnlMcParts.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlMcParts.FillColor = System.Drawing.Color.Transparent;
            this.pnlMcParts.FillColor2 = System.Drawing.Color.Transparent;
            this.pnlMcParts.FillColor2Position = 0.5F;
            this.pnlMcParts.FillColor3 = System.Drawing.Color.Empty;
            this.pnlMcParts.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.pnlMcParts.Location = new System.Drawing.Point(0, 75);
            this.pnlMcParts.MouseDownBackColor = System.Drawing.Color.Empty;
            this.pnlMcParts.MouseOverBackColor = System.Drawing.Color.Empty;
            this.pnlMcParts.MouseWheelEnabled = true;
            this.pnlMcParts.Name = "pnlMcParts";
            this.pnlMcParts.SeparatorColor = System.Drawing.SystemColors.ControlDark;
            this.pnlMcParts.SeparatorWidth = 1;
            this.pnlMcParts.ShowHSeparator = false;
            this.pnlMcParts.ShowVSeparator = false;
            this.pnlMcParts.Size = new System.Drawing.Size(600, 43);
            this.pnlMcParts.TabIndex = 2;
            this.pnlMcParts.UseCurvatureLeftBottom = true;
            this.pnlMcParts.UseCurvatureLeftTop = true;
            this.pnlMcParts.UseCurvatureRightBottom = true;
            this.pnlMcParts.UseCurvatureRightTop = true;
            this.pnlMcParts.UseCuttingLeftBottom = true;
            this.pnlMcParts.UseCuttingLeftTop = true;
            this.pnlMcParts.UseCuttingRightBottom = true;
            this.pnlMcParts.UseCuttingRightTop = true;
            // 
            // linerPanel10
            // 
            this.linerPanel10.Controls.Add(this.panel2);
            this.linerPanel10.Controls.Add(this.panel4);
            this.linerPanel10.Controls.Add(this.panel5);
            this.linerPanel10.Controls.Add(this.panel1);
            this.linerPanel10.Dock = System.Windows.Forms.DockStyle.Top;
            this.linerPanel10.Header.FontSize = 0F;
            this.linerPanel10.Header.ForeColor = System.Drawing.SystemColors.ControlText;
            this.linerPanel10.Header.Padding = new System.Windows.Forms.Padding(0, 0, 4, 0);
            this.linerPanel10.Header.Text = "";
            this.linerPanel10.Header.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linerPanel10.Header.Visible = false;
            this.linerPanel10.Header.Width = 150;
            this.linerPanel10.Location = new System.Drawing.Point(0, 5);
            this.linerPanel10.Name = "linerPanel10";
            this.linerPanel10.Size = new System.Drawing.Size(600, 38);
            this.linerPanel10.TabIndex = 12;
            this.linerPanel10.UnderlineColor = System.Drawing.SystemColors.ControlDark;
            this.linerPanel10.UnderlineVisible = false;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.labelEx6);
            this.panel2.Controls.Add(this.tbxMcPartsNo);
            this.linerPanel10.SetHorizontalDock(this.panel2, Ralvero.Common.UI.LinerPanelHorizontalDock.Fill);
            this.panel2.Location = new System.Drawing.Point(449, 0);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.panel2.Size = new System.Drawing.Size(151, 38);
            this.panel2.TabIndex = 3;
            this.linerPanel10.SetVerticalDock(this.panel2, Ralvero.Common.UI.LinerPanelVerticalDock.Fill);
            // 
            // labelEx6
            // 
            this.labelEx6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelEx6.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelEx6.ForeColor2 = System.Drawing.Color.Empty;
            this.labelEx6.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.labelEx6.Location = new System.Drawing.Point(0, 0);
            this.labelEx6.Name = "labelEx6";
            this.labelEx6.ShadowColor = System.Drawing.Color.Empty;
            this.labelEx6.ShadowOffset = new System.Drawing.Point(4, 4);
            this.labelEx6.Size = new System.Drawing.Size(146, 19);
            this.labelEx6.TabIndex = 0;
            this.labelEx6.Text = "||型番||";
            this.labelEx6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelEx6.WordWrap = false;
            // 
            // tbxMcPartsNo
            // 
            this.tbxMcPartsNo.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tbxMcPartsNo.Location = new System.Drawing.Point(0, 19);
            this.tbxMcPartsNo.Name = "tbxMcPartsNo";
            this.tbxMcPartsNo.Size = new System.Drawing.Size(146, 19);
            this.tbxMcPartsNo.TabIndex = 2;
            this.tbxMcPartsNo.Validated += new System.EventHandler(this.ctrl_Change);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.labelEx8);
            this.panel4.Controls.Add(this.tbxMcPartsMaker);
            this.linerPanel10.SetHorizontalDock(this.panel4, Ralvero.Common.UI.LinerPanelHorizontalDock.Fill);
            this.panel4.Location = new System.Drawing.Point(298, 0);
            this.panel4.Name = "panel4";
            this.panel4.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.panel4.Size = new System.Drawing.Size(151, 38);
            this.panel4.TabIndex = 2;
            this.linerPanel10.SetVerticalDock(this.panel4, Ralvero.Common.UI.LinerPanelVerticalDock.Fill);
            // 
            // labelEx8
            // 
            this.labelEx8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelEx8.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelEx8.ForeColor2 = System.Drawing.Color.Empty;
            this.labelEx8.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.labelEx8.Location = new System.Drawing.Point(0, 0);
            this.labelEx8.Name = "labelEx8";
            this.labelEx8.ShadowColor = System.Drawing.Color.Empty;
            this.labelEx8.ShadowOffset = new System.Drawing.Point(4, 4);
            this.labelEx8.Size = new System.Drawing.Size(146, 19);
            this.labelEx8.TabIndex = 0;
            this.labelEx8.Text = "||メーカ名||";
            this.labelEx8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelEx8.WordWrap = false;
            // 
            // tbxMcPartsMaker
            // 
            this.tbxMcPartsMaker.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tbxMcPartsMaker.Location = new System.Drawing.Point(0, 19);
            this.tbxMcPartsMaker.Name = "tbxMcPartsMaker";
            this.tbxMcPartsMaker.Size = new System.Drawing.Size(146, 19);
            this.tbxMcPartsMaker.TabIndex = 2;
            this.tbxMcPartsMaker.Validated += new System.EventHandler(this.ctrl_Change);
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.labelEx12);
            this.panel5.Controls.Add(this.tbxMcPartsName);
            this.linerPanel10.SetHorizontalDock(this.panel5, Ralvero.Common.UI.LinerPanelHorizontalDock.Fill);
            this.panel5.Location = new System.Drawing.Point(148, 0);
            this.panel5.Name = "panel5";
            this.panel5.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.panel5.Size = new System.Drawing.Size(150, 38);
            this.panel5.TabIndex = 1;
            this.linerPanel10.SetVerticalDock(this.panel5, Ralvero.Common.UI.LinerPanelVerticalDock.Fill);
            // 
            // labelEx12
            // 
            this.labelEx12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelEx12.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelEx12.ForeColor2 = System.Drawing.Color.Empty;
            this.labelEx12.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.labelEx12.Location = new System.Drawing.Point(0, 0);
            this.labelEx12.Name = "labelEx12";
            this.labelEx12.ShadowColor = System.Drawing.Color.Empty;
            this.labelEx12.ShadowOffset = new System.Drawing.Point(4, 4);
            this.labelEx12.Size = new System.Drawing.Size(145, 19);
            this.labelEx12.TabIndex = 0;
            this.labelEx12.Text = "||名称||";
            this.labelEx12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelEx12.WordWrap = false;
            // 
            // tbxMcPartsName
            // 
            this.tbxMcPartsName.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tbxMcPartsName.Location = new System.Drawing.Point(0, 19);
            this.tbxMcPartsName.Name = "tbxMcPartsName";
            this.tbxMcPartsName.Size = new System.Drawing.Size(145, 19);
            this.tbxMcPartsName.TabIndex = 2;
            this.tbxMcPartsName.Validated += new System.EventHandler(this.ctrl_Change);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel6);
            this.panel1.Controls.Add(this.labelEx15);
            this.linerPanel10.SetHorizontalDock(this.panel1, Ralvero.Common.UI.LinerPanelHorizontalDock.Left);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(148, 38);
            this.panel1.TabIndex = 4;
            this.linerPanel10.SetVerticalDock(this.panel1, Ralvero.Common.UI.LinerPanelVerticalDock.Fill);
            // 
            // panel6
            // 
            this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel6.Location = new System.Drawing.Point(0, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(148, 18);
            this.panel6.TabIndex = 5;
            // 
            // labelEx15
            // 
            this.labelEx15.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.labelEx15.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelEx15.ForeColor2 = System.Drawing.Color.Empty;
            this.labelEx15.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.labelEx15.Location = new System.Drawing.Point(0, 18);
            this.labelEx15.Name = "labelEx15";
            this.labelEx15.ShadowColor = System.Drawing.Color.Empty;
            this.labelEx15.ShadowOffset = new System.Drawing.Point(4, 4);
            this.labelEx15.Size = new System.Drawing.Size(148, 20);
            this.labelEx15.TabIndex = 0;
            this.labelEx15.Text = "||保全対象機器||";
            this.labelEx15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelEx15.WordWrap = false;
            // 
            // panelEx3
            // 
            this.panelEx3.AutoScrollControlIntoView = true;
            this.panelEx3.BackColor = System.Drawing.Color.Transparent;
            this.panelEx3.BorderColor = System.Drawing.Color.Black;
            this.panelEx3.BorderStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.panelEx3.BorderWidth = 0;
            this.panelEx3.Curvature = 0;
            this.panelEx3.Cutting = 0;
            this.panelEx3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx3.FillColor = System.Drawing.Color.Transparent;
            this.panelEx3.FillColor2 = System.Drawing.Color.Transparent;
            this.panelEx3.FillColor2Position = 0.5F;
            this.panelEx3.FillColor3 = System.Drawing.Color.Empty;
            this.panelEx3.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.panelEx3.Location = new System.Drawing.Point(0, 0);
            this.panelEx3.MouseDownBackColor = System.Drawing.Color.Empty;
            this.panelEx3.MouseOverBackColor = System.Drawing.Color.Empty;
            this.panelEx3.MouseWheelEnabled = true;
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.SeparatorColor = System.Drawing.SystemColors.ControlDark;
            this.panelEx3.SeparatorWidth = 1;
            this.panelEx3.ShowHSeparator = true;
            this.panelEx3.ShowVSeparator = false;
            this.panelEx3.Size = new System.Drawing.Size(600, 5);
            this.panelEx3.TabIndex = 12;
            this.panelEx3.UseCurvatureLeftBottom = true;
            this.panelEx3.UseCurvatureLeftTop = true;
            this.panelEx3.UseCurvatureRightBottom = true;
            this.panelEx3.UseCurvatureRightTop = true;
            this.panelEx3.UseCuttingLeftBottom = true;
            this.panelEx3.UseCuttingLeftTop = true;
            this.panelEx3.UseCuttingRightBottom = true;
            this.panelEx3.UseCuttingRightTop = true;
            // 
            // pnlImpactLevel
            // 
            this.pnlImpactLevel.AutoScrollControlIntoView = true;
            this.pnlImpactLevel.AutoSize = true;
            this.pnlImpactLevel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlImpactLevel.BackColor = System.Drawing.Color.Transparent;
            this.pnlImpactLevel.BorderColor = System.Drawing.Color.Black;
            this.pnlImpactLevel.BorderStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.pnlImpactLevel.BorderWidth = 0;
            this.pnlImpactLevel.Controls.Add(this.linerPanel1);
            this.pnlImpactLevel.Controls.Add(this.panelEx2);
            this.pnlImpactLevel.Curvature = 0;
            this.pnlImpactLevel.Cutting = 0;
            this.pnlImpactLevel.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlImpactLevel.FillColor = System.Drawing.Color.Transparent;
            this.pnlImpactLevel.FillColor2 = System.Drawing.Color.Transparent;
            this.pnlImpactLevel.FillColor2Position = 0.5F;
            this.pnlImpactLevel.FillColor3 = System.Drawing.Color.Empty;
            this.pnlImpactLevel.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.pnlImpactLevel.Location = new System.Drawing.Point(0, 40);
            this.pnlImpactLevel.MouseDownBackColor = System.Drawing.Color.Empty;
            this.pnlImpactLevel.MouseOverBackColor = System.Drawing.Color.Empty;
            this.pnlImpactLevel.MouseWheelEnabled = true;
            this.pnlImpactLevel.Name = "pnlImpactLevel";
            this.pnlImpactLevel.SeparatorColor = System.Drawing.SystemColors.ControlDark;
            this.pnlImpactLevel.SeparatorWidth = 1;
            this.pnlImpactLevel.ShowHSeparator = false;
            this.pnlImpactLevel.ShowVSeparator = false;
            this.pnlImpactLevel.Size = new System.Drawing.Size(600, 35);
            this.pnlImpactLevel.TabIndex = 1;
            this.pnlImpactLevel.UseCurvatureLeftBottom = true;
            this.pnlImpactLevel.UseCurvatureLeftTop = true;
            this.pnlImpactLevel.UseCurvatureRightBottom = true;
            this.pnlImpactLevel.UseCurvatureRightTop = true;
            this.pnlImpactLevel.UseCuttingLeftBottom = true;
            this.pnlImpactLevel.UseCuttingLeftTop = true;
            this.pnlImpactLevel.UseCuttingRightBottom = true;
            this.pnlImpactLevel.UseCuttingRightTop = true;
            // 
            // linerPanel1
            // 
            this.linerPanel1.Controls.Add(this.lblImpactLevel);
            this.linerPanel1.Controls.Add(this.cbxImpactLevel);
            this.linerPanel1.Controls.Add(this.labelEx2);
            this.linerPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.linerPanel1.Header.FontSize = 0F;
            this.linerPanel1.Header.ForeColor = System.Drawing.SystemColors.ControlText;
            this.linerPanel1.Header.Padding = new System.Windows.Forms.Padding(0, 0, 4, 0);
            this.linerPanel1.Header.Text = "";
            this.linerPanel1.Header.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linerPanel1.Header.Visible = false;
            this.linerPanel1.Header.Width = 150;
            this.linerPanel1.Location = new System.Drawing.Point(0, 5);
            this.linerPanel1.Name = "linerPanel1";
            this.linerPanel1.Size = new System.Drawing.Size(600, 30);
            this.linerPanel1.TabIndex = 12;
            this.linerPanel1.UnderlineColor = System.Drawing.SystemColors.ControlDark;
            this.linerPanel1.UnderlineVisible = false;
            // 
            // lblImpactLevel
            // 
            this.lblImpactLevel.AutoSize = true;
            this.lblImpactLevel.ForeColor2 = System.Drawing.Color.Empty;
            this.lblImpactLevel.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.linerPanel1.SetHorizontalDock(this.lblImpactLevel, Ralvero.Common.UI.LinerPanelHorizontalDock.Fill);
            this.lblImpactLevel.Location = new System.Drawing.Point(374, 9);
            this.lblImpactLevel.Name = "lblImpactLevel";
            this.lblImpactLevel.ShadowColor = System.Drawing.Color.Empty;
            this.lblImpactLevel.ShadowOffset = new System.Drawing.Point(4, 4);
            this.lblImpactLevel.Size = new System.Drawing.Size(23, 12);
            this.lblImpactLevel.TabIndex = 2;
            this.lblImpactLevel.Text = "***";
            this.linerPanel1.SetVerticalDock(this.lblImpactLevel, Ralvero.Common.UI.LinerPanelVerticalDock.Center);
            this.lblImpactLevel.Visible = false;
            this.lblImpactLevel.WordWrap = true;
            // 
            // cbxImpactLevel
            // 
            this.cbxImpactLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxImpactLevel.FormattingEnabled = true;
            this.linerPanel1.SetHorizontalDock(this.cbxImpactLevel, Ralvero.Common.UI.LinerPanelHorizontalDock.Fill);
            this.cbxImpactLevel.Location = new System.Drawing.Point(148, 5);
            this.cbxImpactLevel.Name = "cbxImpactLevel";
            this.cbxImpactLevel.Size = new System.Drawing.Size(226, 20);
            this.cbxImpactLevel.TabIndex = 1;
            this.linerPanel1.SetVerticalDock(this.cbxImpactLevel, Ralvero.Common.UI.LinerPanelVerticalDock.Center);
            this.cbxImpactLevel.Validated += new System.EventHandler(this.ctrl_Change);
            // 
            // labelEx2
            // 
            this.labelEx2.ForeColor2 = System.Drawing.Color.Empty;
            this.labelEx2.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.linerPanel1.SetHorizontalDock(this.labelEx2, Ralvero.Common.UI.LinerPanelHorizontalDock.Left);
            this.labelEx2.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.labelEx2.Location = new System.Drawing.Point(0, 0);
            this.labelEx2.Name = "labelEx2";
            this.labelEx2.ShadowColor = System.Drawing.Color.Empty;
            this.labelEx2.ShadowOffset = new System.Drawing.Point(4, 4);
            this.labelEx2.Size = new System.Drawing.Size(148, 30);
            this.labelEx2.TabIndex = 0;
            this.labelEx2.Text = "||影響度||";
            this.labelEx2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linerPanel1.SetVerticalDock(this.labelEx2, Ralvero.Common.UI.LinerPanelVerticalDock.Fill);
            this.labelEx2.WordWrap = false;
            // 
            // panelEx2
            // 
            this.panelEx2.AutoScrollControlIntoView = true;
            this.panelEx2.BackColor = System.Drawing.Color.Transparent;
            this.panelEx2.BorderColor = System.Drawing.Color.Black;
            this.panelEx2.BorderStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.panelEx2.BorderWidth = 0;
            this.panelEx2.Curvature = 0;
            this.panelEx2.Cutting = 0;
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx2.FillColor = System.Drawing.Color.Transparent;
            this.panelEx2.FillColor2 = System.Drawing.Color.Transparent;
            this.panelEx2.FillColor2Position = 0.5F;
            this.panelEx2.FillColor3 = System.Drawing.Color.Empty;
            this.panelEx2.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.panelEx2.Location = new System.Drawing.Point(0, 0);
            this.panelEx2.MouseDownBackColor = System.Drawing.Color.Empty;
            this.panelEx2.MouseOverBackColor = System.Drawing.Color.Empty;
            this.panelEx2.MouseWheelEnabled = true;
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.SeparatorColor = System.Drawing.SystemColors.ControlDark;
            this.panelEx2.SeparatorWidth = 1;
            this.panelEx2.ShowHSeparator = true;
            this.panelEx2.ShowVSeparator = false;
            this.panelEx2.Size = new System.Drawing.Size(600, 5);
            this.panelEx2.TabIndex = 11;
            this.panelEx2.UseCurvatureLeftBottom = true;
            this.panelEx2.UseCurvatureLeftTop = true;
            this.panelEx2.UseCurvatureRightBottom = true;
            this.panelEx2.UseCurvatureRightTop = true;
            this.panelEx2.UseCuttingLeftBottom = true;
            this.panelEx2.UseCuttingLeftTop = true;
            this.panelEx2.UseCuttingRightBottom = true;
            this.panelEx2.UseCuttingRightTop = true;
            // 
            // pnlHeader
            // 
            this.pnlHeader.AutoScrollControlIntoView = true;
            this.pnlHeader.AutoSize = true;
            this.pnlHeader.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlHeader.BackColor = System.Drawing.Color.Transparent;
            this.pnlHeader.BorderColor = System.Drawing.Color.Black;
            this.pnlHeader.BorderStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.pnlHeader.BorderWidth = 0;
            this.pnlHeader.Controls.Add(this.linerPanel4);
            this.pnlHeader.Controls.Add(this.panelEx1);
            this.pnlHeader.Curvature = 0;
            this.pnlHeader.Cutting = 0;
            this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHeader.FillColor = System.Drawing.Color.Transparent;
            this.pnlHeader.FillColor2 = System.Drawing.Color.Transparent;
            this.pnlHeader.FillColor2Position = 0.5F;
            this.pnlHeader.FillColor3 = System.Drawing.Color.Empty;
            this.pnlHeader.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.pnlHeader.Location = new System.Drawing.Point(0, 0);
            this.pnlHeader.MouseDownBackColor = System.Drawing.Color.Empty;
            this.pnlHeader.MouseOverBackColor = System.Drawing.Color.Empty;
            this.pnlHeader.MouseWheelEnabled = true;
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.SeparatorColor = System.Drawing.SystemColors.ControlDark;
            this.pnlHeader.SeparatorWidth = 1;
            this.pnlHeader.ShowHSeparator = false;
            this.pnlHeader.ShowVSeparator = false;
            this.pnlHeader.Size = new System.Drawing.Size(600, 40);
            this.pnlHeader.TabIndex = 1;
            this.pnlHeader.UseCurvatureLeftBottom = true;
            this.pnlHeader.UseCurvatureLeftTop = true;
            this.pnlHeader.UseCurvatureRightBottom = true;
            this.pnlHeader.UseCurvatureRightTop = true;
            this.pnlHeader.UseCuttingLeftBottom = true;
            this.pnlHeader.UseCuttingLeftTop = true;
            this.pnlHeader.UseCuttingRightBottom = true;
            this.pnlHeader.UseCuttingRightTop = true;
            // 
            // linerPanel4
            // 
            this.linerPanel4.Controls.Add(this.pnlInspectionType);
            this.linerPanel4.Controls.Add(this.panel9);
            this.linerPanel4.Controls.Add(this.panel10);
            this.linerPanel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.linerPanel4.Header.FontSize = 0F;
            this.linerPanel4.Header.ForeColor = System.Drawing.SystemColors.ControlText;
            this.linerPanel4.Header.Padding = new System.Windows.Forms.Padding(0, 0, 4, 0);
            this.linerPanel4.Header.Text = "";
            this.linerPanel4.Header.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linerPanel4.Header.Visible = false;
            this.linerPanel4.Header.Width = 150;
            this.linerPanel4.Location = new System.Drawing.Point(0, 5);
            this.linerPanel4.Name = "linerPanel4";
            this.linerPanel4.Size = new System.Drawing.Size(600, 35);
            this.linerPanel4.TabIndex = 11;
            this.linerPanel4.UnderlineColor = System.Drawing.SystemColors.ControlDark;
            this.linerPanel4.UnderlineVisible = false;
            // 
            // pnlInspectionType
            // 
            this.pnlInspectionType.Controls.Add(this.lblInspectionType);
            this.pnlInspectionType.Controls.Add(this.labelEx9);
            this.linerPanel4.SetHorizontalDock(this.pnlInspectionType, Ralvero.Common.UI.LinerPanelHorizontalDock.Fill);
            this.pnlInspectionType.Location = new System.Drawing.Point(400, 0);
            this.pnlInspectionType.Name = "pnlInspectionType";
            this.pnlInspectionType.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.pnlInspectionType.Size = new System.Drawing.Size(200, 35);
            this.pnlInspectionType.TabIndex = 2;
            this.linerPanel4.SetVerticalDock(this.pnlInspectionType, Ralvero.Common.UI.LinerPanelVerticalDock.Fill);
            // 
            // lblInspectionType
            // 
            this.lblInspectionType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblInspectionType.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblInspectionType.ForeColor = System.Drawing.SystemColors.GrayText;
            this.lblInspectionType.ForeColor2 = System.Drawing.Color.Empty;
            this.lblInspectionType.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.lblInspectionType.Location = new System.Drawing.Point(0, 20);
            this.lblInspectionType.Name = "lblInspectionType";
            this.lblInspectionType.ShadowColor = System.Drawing.Color.Empty;
            this.lblInspectionType.ShadowOffset = new System.Drawing.Point(4, 4);
            this.lblInspectionType.Size = new System.Drawing.Size(195, 15);
            this.lblInspectionType.TabIndex = 1;
            this.lblInspectionType.Text = "***";
            this.lblInspectionType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblInspectionType.WordWrap = false;
            // 
            // labelEx9
            // 
            this.labelEx9.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelEx9.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelEx9.ForeColor = System.Drawing.SystemColors.GrayText;
            this.labelEx9.ForeColor2 = System.Drawing.Color.Empty;
            this.labelEx9.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.labelEx9.Location = new System.Drawing.Point(0, 0);
            this.labelEx9.Name = "labelEx9";
            this.labelEx9.ShadowColor = System.Drawing.Color.Empty;
            this.labelEx9.ShadowOffset = new System.Drawing.Point(4, 4);
            this.labelEx9.Size = new System.Drawing.Size(195, 20);
            this.labelEx9.TabIndex = 0;
            this.labelEx9.Text = "||分類||";
            this.labelEx9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelEx9.WordWrap = false;
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.lblMcId);
            this.panel9.Controls.Add(this.labelEx11);
            this.linerPanel4.SetHorizontalDock(this.panel9, Ralvero.Common.UI.LinerPanelHorizontalDock.Fill);
            this.panel9.Location = new System.Drawing.Point(200, 0);
            this.panel9.Name = "panel9";
            this.panel9.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.panel9.Size = new System.Drawing.Size(200, 35);
            this.panel9.TabIndex = 1;
            this.linerPanel4.SetVerticalDock(this.panel9, Ralvero.Common.UI.LinerPanelVerticalDock.Fill);
            // 
            // lblMcId
            // 
            this.lblMcId.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMcId.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblMcId.ForeColor = System.Drawing.SystemColors.GrayText;
            this.lblMcId.ForeColor2 = System.Drawing.Color.Empty;
            this.lblMcId.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.lblMcId.Location = new System.Drawing.Point(0, 20);
            this.lblMcId.Name = "lblMcId";
            this.lblMcId.ShadowColor = System.Drawing.Color.Empty;
            this.lblMcId.ShadowOffset = new System.Drawing.Point(4, 4);
            this.lblMcId.Size = new System.Drawing.Size(195, 15);
            this.lblMcId.TabIndex = 1;
            this.lblMcId.Text = "***";
            this.lblMcId.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblMcId.WordWrap = false;
            // 
            // labelEx11
            // 
            this.labelEx11.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelEx11.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelEx11.ForeColor = System.Drawing.SystemColors.GrayText;
            this.labelEx11.ForeColor2 = System.Drawing.Color.Empty;
            this.labelEx11.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.labelEx11.Location = new System.Drawing.Point(0, 0);
            this.labelEx11.Name = "labelEx11";
            this.labelEx11.ShadowColor = System.Drawing.Color.Empty;
            this.labelEx11.ShadowOffset = new System.Drawing.Point(4, 4);
            this.labelEx11.Size = new System.Drawing.Size(195, 20);
            this.labelEx11.TabIndex = 0;
            this.labelEx11.Text = "||設備ID||";
            this.labelEx11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelEx11.WordWrap = false;
            // 
            // panel10
            // 
            this.panel10.Controls.Add(this.lblMaintenanceId);
            this.panel10.Controls.Add(this.labelEx13);
            this.linerPanel4.SetHorizontalDock(this.panel10, Ralvero.Common.UI.LinerPanelHorizontalDock.Fill);
            this.panel10.Location = new System.Drawing.Point(0, 0);
            this.panel10.Name = "panel10";
            this.panel10.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.panel10.Size = new System.Drawing.Size(200, 35);
            this.panel10.TabIndex = 0;
            this.linerPanel4.SetVerticalDock(this.panel10, Ralvero.Common.UI.LinerPanelVerticalDock.Fill);
            // 
            // lblMaintenanceId
            // 
            this.lblMaintenanceId.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMaintenanceId.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblMaintenanceId.ForeColor = System.Drawing.SystemColors.GrayText;
            this.lblMaintenanceId.ForeColor2 = System.Drawing.Color.Empty;
            this.lblMaintenanceId.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.lblMaintenanceId.Location = new System.Drawing.Point(0, 20);
            this.lblMaintenanceId.Name = "lblMaintenanceId";
            this.lblMaintenanceId.ShadowColor = System.Drawing.Color.Empty;
            this.lblMaintenanceId.ShadowOffset = new System.Drawing.Point(4, 4);
            this.lblMaintenanceId.Size = new System.Drawing.Size(195, 15);
            this.lblMaintenanceId.TabIndex = 1;
            this.lblMaintenanceId.Text = "***";
            this.lblMaintenanceId.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblMaintenanceId.WordWrap = false;
            // 
            // labelEx13
            // 
            this.labelEx13.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelEx13.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelEx13.ForeColor = System.Drawing.SystemColors.GrayText;
            this.labelEx13.ForeColor2 = System.Drawing.Color.Empty;
            this.labelEx13.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.labelEx13.Location = new System.Drawing.Point(0, 0);
            this.labelEx13.Name = "labelEx13";
            this.labelEx13.ShadowColor = System.Drawing.Color.Empty;
            this.labelEx13.ShadowOffset = new System.Drawing.Point(4, 4);
            this.labelEx13.Size = new System.Drawing.Size(195, 20);
            this.labelEx13.TabIndex = 0;
            this.labelEx13.Text = "||保全ID||";
            this.labelEx13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelEx13.WordWrap = false;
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
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Top;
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
            this.panelEx1.ShowHSeparator = true;
            this.panelEx1.ShowVSeparator = false;
            this.panelEx1.Size = new System.Drawing.Size(600, 5);
            this.panelEx1.TabIndex = 10;
            this.panelEx1.UseCurvatureLeftBottom = true;
            this.panelEx1.UseCurvatureLeftTop = true;
            this.panelEx1.UseCurvatureRightBottom = true;
            this.panelEx1.UseCurvatureRightTop = true;
            this.panelEx1.UseCuttingLeftBottom = true;
            this.panelEx1.UseCuttingLeftTop = true;
            this.panelEx1.UseCuttingRightBottom = true;
            this.panelEx1.UseCuttingRightTop = true;
            // 
            // editor
            // 
            this.editor.ConfigToCtl += new System.EventHandler(this.editor_ConfigToCtl);
            this.editor.CtlToConfig += new System.EventHandler(this.editor_CtlToConfig);
            this.editor.Validate += new System.EventHandler(this.editor_Validate);
            // 
            // McMaintenanceItemCtrl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.pnlConfirmItems);
            this.Controls.Add(this.pnlGraph);
            this.Controls.Add(this.pnlDocuments);
            this.Controls.Add(this.pnlStaffAndTime);
            this.Controls.Add(this.pnlPeriod);
            this.Controls.Add(this.pnlMaintenance);
            this.Controls.Add(this.pnlMcParts);
            this.Controls.Add(this.pnlImpactLevel);
            this.Controls.Add(this.pnlHeader);
            this.MinimumSize = new System.Drawing.Size(600, 0);
            this.Name = "McMaintenanceItemCtrl";
            this.Size = new System.Drawing.Size(600, 798);
            this.Load += new System.EventHandler(this.McMaintenanceItemCtrl_Load);
            this.pnlConfirmItems.ResumeLayout(false);
            this.pnlConfirmItems.PerformLayout();
            this.linerPanel9.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvConfirmItems)).EndInit();
            this.pnlGraph.ResumeLayout(false);
            this.pnlGraph.PerformLayout();
            this.pnlDocuments.ResumeLayout(false);
            this.linerPanel12.ResumeLayout(false);
            this.panel24.ResumeLayout(false);
            this.panel25.ResumeLayout(false);
            this.panel26.ResumeLayout(false);
            this.linerPanel16.ResumeLayout(false);
            this.pnlStaffAndTime.ResumeLayout(false);
            this.linerPanel11.ResumeLayout(false);
            this.panel18.ResumeLayout(false);
            this.linerPanel15.ResumeLayout(false);
            this.linerPanel15.PerformLayout();
            this.panel19.ResumeLayout(false);
            this.pnlStaffMailAddress.ResumeLayout(false);
            this.pnlStaffMailAddress.PerformLayout();
            this.pnlPeriod.ResumeLayout(false);
            this.linerPanel2.ResumeLayout(false);
            this.panel13.ResumeLayout(false);
            this.pnlCycles.ResumeLayout(false);
            this.pnlCycles.PerformLayout();
            this.panel14.ResumeLayout(false);
            this.panel14.PerformLayout();
            this.pnlLblsFromToDate.ResumeLayout(false);
            this.pnlMaintenance.ResumeLayout(false);
            this.pnlContent.ResumeLayout(false);
            this.panel21.ResumeLayout(false);
            this.panel21.PerformLayout();
            this.panel20.ResumeLayout(false);
            this.linerPanel3.ResumeLayout(false);
            this.linerPanel3.PerformLayout();
            this.pnlMcParts.ResumeLayout(false);
            this.linerPanel10.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.pnlImpactLevel.ResumeLayout(false);
            this.linerPanel1.ResumeLayout(false);
            this.linerPanel1.PerformLayout();
            this.pnlHeader.ResumeLayout(false);
            this.linerPanel4.ResumeLayout(false);
            this.pnlInspectionType.ResumeLayout(false);
            this.panel9.ResumeLayout(false);
            this.panel10.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
