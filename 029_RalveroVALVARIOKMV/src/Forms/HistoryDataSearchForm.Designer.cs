namespace Ralvero.VALVARIO.KMV.Forms
{
    using GalleVio.AzureDb;

    partial class HistoryDataSearchForm
    {
        /// <summary>
        /// 必要なデザイナー変数です。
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

        #region Windows フォーム デザイナーで生成されたコード

		/// <summary>
		/// デザイナー サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディターで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			Ralvero.Common.UI.DataGridViewMouseOverCellStyle dataGridViewMouseOverCellStyle1 = new Ralvero.Common.UI.DataGridViewMouseOverCellStyle();
			Ralvero.Common.UI.DataGridViewSortOption dataGridViewSortOption1 = new Ralvero.Common.UI.DataGridViewSortOption();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HistoryDataSearchForm));
			this.btnClmVisibleSw = new Ralvero.VALVARIO.KMLib.Controls.KmButton();
			this.btnUpdate = new Ralvero.VALVARIO.KMLib.Controls.PrimaryButton();
			this.pnlResult = new System.Windows.Forms.Panel();
			this.pnlGraphEtc = new System.Windows.Forms.Panel();
			this.imageViewSplitter = new Ralvero.VALVARIO.KMLib.Controls.KmSplitter();
			this.splitter = new Ralvero.VALVARIO.KMLib.Controls.KmSplitter();
			this.dgv = new Ralvero.VALVARIO.KMLib.Controls.KmDataGridView();
			this.linerPanel4 = new Ralvero.Common.UI.LinerPanel();
			this.lblSearchCount = new System.Windows.Forms.Label();
			this.editor = new Ralvero.Common.UI.Editor(this.components);
			this.linerPanel1 = new Ralvero.Common.UI.LinerPanel();
			this.linerPanel5 = new Ralvero.Common.UI.LinerPanel();
			this.panel11 = new System.Windows.Forms.Panel();
			this.panel31 = new System.Windows.Forms.Panel();
			this.panel4 = new System.Windows.Forms.Panel();
			this.linerPanel6 = new Ralvero.Common.UI.LinerPanel();
			this.linerPanel7 = new Ralvero.Common.UI.LinerPanel();
			this.chkAutoUpdate = new Ralvero.VALVARIO.KMLib.Controls.KmCheckBox();
			this.btnReset = new Ralvero.VALVARIO.KMLib.Controls.KmButton();
			this.btnOutToExcel = new Ralvero.VALVARIO.KMLib.Controls.KmButton();
			this.btnAllFileExport = new Ralvero.VALVARIO.KMLib.Controls.KmButton();
			this.outputShortcutFileCtrl = new Ralvero.VALVARIO.KMLib.Controls.OutputShortcutFileCtrl();
			this.btnToolWebSearch = new Ralvero.VALVARIO.KMLib.Controls.KmButton();
			this.editDashboardCtrl = new Ralvero.VALVARIO.KMLib.AppDashBoards.EditDashboardCtrl();
			this.autoUpdateTimer = new System.Windows.Forms.Timer(this.components);
			this.btnAlarm3D = new Ralvero.VALVARIO.KMLib.Controls.KmButton();
			this.cntAllFileExport = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.ProcessDataExportMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.HighSamplingExcelExportMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.HighSamplingCsvExportMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.ProcessSupplementFileExportMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.PhotoExportMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.graph = new Ralvero.VALVARIO.KMV.Controls.HistoryDataSearchGraph();
			this.imageView = new Ralvero.VALVARIO.KMV.Forms.HistoryDataSearchImageView();
			this.pageSelector = new Ralvero.VALVARIO.KMV.Controls.PageSelector();
			this.configEditor = new Ralvero.VALVARIO.KMV.Forms.HistoryDataSearchConditionEditor();
			this.mcIndicatorGraph = new Ralvero.VALVARIO.KMV.HistoryDataSearches.McIndicatorGraphCtrl();
			this.pnlConfig.SuspendLayout();
			this.pnlTool.SuspendLayout();
			this.pnlMain.SuspendLayout();
			this.pnlConfigTool.SuspendLayout();
			this.pnlResult.SuspendLayout();
			this.pnlGraphEtc.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
			this.linerPanel4.SuspendLayout();
			this.linerPanel1.SuspendLayout();
			this.linerPanel5.SuspendLayout();
			this.linerPanel6.SuspendLayout();
			this.linerPanel7.SuspendLayout();
			this.cntAllFileExport.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlConfig
			// 
			this.pnlConfig.BackColor = System.Drawing.Color.Transparent;
			this.pnlConfig.Controls.Add(this.configEditor);
			this.pnlConfig.Size = new System.Drawing.Size(350, 736);
			// 
			// pnlTool
			// 
			this.pnlTool.Controls.Add(this.editDashboardCtrl);
			this.pnlTool.Controls.Add(this.btnAlarm3D);
			this.pnlTool.Controls.Add(this.btnToolWebSearch);
			this.pnlTool.Controls.Add(this.btnAllFileExport);
			this.pnlTool.Controls.Add(this.btnOutToExcel);
			this.pnlTool.Controls.Add(this.outputShortcutFileCtrl);
			this.pnlTool.Controls.Add(this.btnClmVisibleSw);
			this.pnlTool.Size = new System.Drawing.Size(1184, 34);
			// 
			// pnlMain
			// 
			this.pnlMain.Controls.Add(this.pnlResult);
			this.pnlMain.Location = new System.Drawing.Point(360, 38);
			this.pnlMain.Size = new System.Drawing.Size(824, 873);
			// 
			// pnlConfigTool
			// 
			this.pnlConfigTool.Controls.Add(this.linerPanel6);
			this.pnlConfigTool.Controls.Add(this.linerPanel5);
			this.pnlConfigTool.Controls.Add(this.linerPanel1);
			this.pnlConfigTool.Size = new System.Drawing.Size(350, 107);
			// 
			// pnlBottom
			// 
			this.pnlBottom.Location = new System.Drawing.Point(360, 911);
			this.pnlBottom.Size = new System.Drawing.Size(824, 0);
			// 
			// btnClmVisibleSw
			// 
			this.btnClmVisibleSw.AutoSize = true;
			this.btnClmVisibleSw.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnClmVisibleSw.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnClmVisibleSw.BackgroundImage")));
			this.btnClmVisibleSw.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnClmVisibleSw.BackgroundSize = 0;
			this.btnClmVisibleSw.DisabledImage = null;
			this.btnClmVisibleSw.Dock = System.Windows.Forms.DockStyle.Left;
			this.btnClmVisibleSw.EnabledImage = null;
			this.btnClmVisibleSw.FillColor = System.Drawing.Color.Transparent;
			this.btnClmVisibleSw.FillColor2 = System.Drawing.Color.Transparent;
			this.btnClmVisibleSw.FlatAppearance.BorderSize = 0;
			this.btnClmVisibleSw.Image = global::Ralvero.VALVARIO.KMV.Properties.Resources.Select20;
			this.btnClmVisibleSw.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnClmVisibleSw.Location = new System.Drawing.Point(2, 2);
			this.btnClmVisibleSw.Margin = new System.Windows.Forms.Padding(4);
			this.btnClmVisibleSw.Name = "btnClmVisibleSw";
			this.btnClmVisibleSw.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
			this.btnClmVisibleSw.Size = new System.Drawing.Size(153, 30);
			this.btnClmVisibleSw.Style = Ralvero.Common.UI.ButtonStyle.Texture;
			this.btnClmVisibleSw.TabIndex = 1;
			this.btnClmVisibleSw.Text = "||列表示設定||";
			this.btnClmVisibleSw.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnClmVisibleSw.UseVisualStyleBackColor = true;
			this.btnClmVisibleSw.Click += new System.EventHandler(this.btnClmVisibleSw_Click);
			// 
			// btnUpdate
			// 
			this.btnUpdate.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.btnUpdate.BackColor = System.Drawing.Color.Transparent;
			this.btnUpdate.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnUpdate.BackgroundImage")));
			this.btnUpdate.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnUpdate.Font = new System.Drawing.Font("Meiryo UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.linerPanel1.SetHorizontalDock(this.btnUpdate, Ralvero.Common.UI.LinerPanelHorizontalDock.Center);
			this.btnUpdate.Image = global::Ralvero.VALVARIO.KMV.Properties.Resources.Refresh24;
			this.btnUpdate.Location = new System.Drawing.Point(95, 5);
			this.btnUpdate.Margin = new System.Windows.Forms.Padding(4);
			this.btnUpdate.Name = "btnUpdate";
			this.btnUpdate.Size = new System.Drawing.Size(160, 50);
			this.btnUpdate.TabIndex = 2;
			this.btnUpdate.Text = "||更新||";
			this.linerPanel1.SetVerticalDock(this.btnUpdate, Ralvero.Common.UI.LinerPanelVerticalDock.Center);
			this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
			// 
			// pnlResult
			// 
			this.pnlResult.Controls.Add(this.pnlGraphEtc);
			this.pnlResult.Controls.Add(this.splitter);
			this.pnlResult.Controls.Add(this.dgv);
			this.pnlResult.Controls.Add(this.linerPanel4);
			this.pnlResult.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlResult.Location = new System.Drawing.Point(0, 0);
			this.pnlResult.Margin = new System.Windows.Forms.Padding(4);
			this.pnlResult.Name = "pnlResult";
			this.pnlResult.Size = new System.Drawing.Size(824, 873);
			this.pnlResult.TabIndex = 2;
			this.pnlResult.Visible = false;
			// 
			// pnlGraphEtc
			// 
			this.pnlGraphEtc.Controls.Add(this.mcIndicatorGraph);
			this.pnlGraphEtc.Controls.Add(this.graph);
			this.pnlGraphEtc.Controls.Add(this.imageViewSplitter);
			this.pnlGraphEtc.Controls.Add(this.imageView);
			this.pnlGraphEtc.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlGraphEtc.Location = new System.Drawing.Point(0, 34);
			this.pnlGraphEtc.Name = "pnlGraphEtc";
			this.pnlGraphEtc.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
			this.pnlGraphEtc.Size = new System.Drawing.Size(824, 397);
			this.pnlGraphEtc.TabIndex = 5;
			// 
			// imageViewSplitter
			// 
			this.imageViewSplitter.BackColor = System.Drawing.Color.Transparent;
			this.imageViewSplitter.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("imageViewSplitter.BackgroundImage")));
			this.imageViewSplitter.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.imageViewSplitter.CanExpand = true;
			this.imageViewSplitter.Dock = System.Windows.Forms.DockStyle.Right;
			this.imageViewSplitter.Location = new System.Drawing.Point(314, 2);
			this.imageViewSplitter.MinSize = 0;
			this.imageViewSplitter.MouseOverBackColor = System.Drawing.Color.Empty;
			this.imageViewSplitter.Name = "imageViewSplitter";
			this.imageViewSplitter.Size = new System.Drawing.Size(10, 395);
			this.imageViewSplitter.TabIndex = 2;
			this.imageViewSplitter.TabStop = false;
			// 
			// splitter
			// 
			this.splitter.BackColor = System.Drawing.Color.Transparent;
			this.splitter.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("splitter.BackgroundImage")));
			this.splitter.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.splitter.CanExpand = true;
			this.splitter.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.splitter.Location = new System.Drawing.Point(0, 431);
			this.splitter.MinSize = 0;
			this.splitter.MouseOverBackColor = System.Drawing.Color.Empty;
			this.splitter.Name = "splitter";
			this.splitter.Size = new System.Drawing.Size(824, 10);
			this.splitter.TabIndex = 0;
			this.splitter.TabStop = false;
			// 
			// dgv
			// 
			this.dgv.AllowUserToAddRows = false;
			this.dgv.AllowUserToDeleteRows = false;
			this.dgv.AllowUserToResizeRows = false;
			dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
			this.dgv.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
			this.dgv.BorderColor = System.Drawing.SystemColors.ControlDarkDark;
			this.dgv.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.dgv.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
			this.dgv.ColumnHeadersHeight = 30;
			this.dgv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dgv.DefaultCellStyle = dataGridViewCellStyle2;
			this.dgv.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.dgv.DoubleBuffered = true;
			this.dgv.HideSelection = false;
			this.dgv.Location = new System.Drawing.Point(0, 441);
			this.dgv.Margin = new System.Windows.Forms.Padding(4);
			dataGridViewMouseOverCellStyle1.BackColor = System.Drawing.Color.Empty;
			dataGridViewMouseOverCellStyle1.ColumnFrozenIgnore = false;
			dataGridViewMouseOverCellStyle1.ForeColor = System.Drawing.Color.Empty;
			dataGridViewMouseOverCellStyle1.RowFrozenIgnore = true;
			dataGridViewMouseOverCellStyle1.SelectionBackColor = System.Drawing.Color.Empty;
			dataGridViewMouseOverCellStyle1.SelectionForeColor = System.Drawing.Color.Empty;
			dataGridViewMouseOverCellStyle1.Target = Ralvero.Common.UI.DataGridViewMouseOverCellStyleTarget.Row;
			this.dgv.MouseOverCellStyle = dataGridViewMouseOverCellStyle1;
			this.dgv.MultiSelect = false;
			this.dgv.Name = "dgv";
			this.dgv.ReadOnlyCellSkip = false;
			this.dgv.RowHeadersVisible = false;
			this.dgv.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.dgv.RowTemplate.Height = 30;
			this.dgv.RowTemplate.ReadOnly = true;
			this.dgv.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.dgv.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgv.Size = new System.Drawing.Size(824, 432);
			dataGridViewSortOption1.ValueEmptyIsLast = false;
			this.dgv.SortOption = dataGridViewSortOption1;
			this.dgv.TabIndex = 0;
			this.dgv.TabStop = false;
			this.dgv.UseEditMenu = false;
			this.dgv.VisualStyle = Ralvero.VALVARIO.KMLib.Controls.DataGridViewVisualStyle.IxberiaBlue;
			this.dgv.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvCuttingCondition_CellMouseDoubleClick);
			this.dgv.SelectionChanged += new System.EventHandler(this.dgvCuttingCondition_SelectionChanged);
			// 
			// linerPanel4
			// 
			this.linerPanel4.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.linerPanel4.Controls.Add(this.pageSelector);
			this.linerPanel4.Controls.Add(this.lblSearchCount);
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
			this.linerPanel4.Padding = new System.Windows.Forms.Padding(2);
			this.linerPanel4.Size = new System.Drawing.Size(824, 34);
			this.linerPanel4.TabIndex = 3;
			this.linerPanel4.UnderlineColor = System.Drawing.SystemColors.ControlDark;
			this.linerPanel4.UnderlineVisible = false;
			// 
			// lblSearchCount
			// 
			this.lblSearchCount.AutoSize = true;
			this.lblSearchCount.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.linerPanel4.SetHorizontalDock(this.lblSearchCount, Ralvero.Common.UI.LinerPanelHorizontalDock.Right);
			this.lblSearchCount.Location = new System.Drawing.Point(822, 9);
			this.lblSearchCount.Name = "lblSearchCount";
			this.lblSearchCount.Size = new System.Drawing.Size(0, 16);
			this.lblSearchCount.TabIndex = 2;
			this.lblSearchCount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.linerPanel4.SetVerticalDock(this.lblSearchCount, Ralvero.Common.UI.LinerPanelVerticalDock.Center);
			// 
			// editor
			// 
			this.editor.ConfigToCtl += new System.EventHandler(this.editor_ConfigToCtl);
			this.editor.CtlToConfig += new System.EventHandler(this.editor_CtlToConfig);
			this.editor.Validate += new System.EventHandler(this.editor_Validate);
			// 
			// linerPanel1
			// 
			this.linerPanel1.Controls.Add(this.btnUpdate);
			this.linerPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.linerPanel1.Header.FontSize = 0F;
			this.linerPanel1.Header.ForeColor = System.Drawing.SystemColors.ControlText;
			this.linerPanel1.Header.Padding = new System.Windows.Forms.Padding(0, 0, 4, 0);
			this.linerPanel1.Header.Text = "";
			this.linerPanel1.Header.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.linerPanel1.Header.Visible = false;
			this.linerPanel1.Header.Width = 150;
			this.linerPanel1.Location = new System.Drawing.Point(0, 47);
			this.linerPanel1.Name = "linerPanel1";
			this.linerPanel1.Size = new System.Drawing.Size(350, 60);
			this.linerPanel1.TabIndex = 3;
			this.linerPanel1.UnderlineColor = System.Drawing.SystemColors.ControlDark;
			this.linerPanel1.UnderlineVisible = false;
			// 
			// linerPanel5
			// 
			this.linerPanel5.Controls.Add(this.panel11);
			this.linerPanel5.Controls.Add(this.panel31);
			this.linerPanel5.Controls.Add(this.panel4);
			this.linerPanel5.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.linerPanel5.Header.FontSize = 0F;
			this.linerPanel5.Header.ForeColor = System.Drawing.SystemColors.ControlText;
			this.linerPanel5.Header.Padding = new System.Windows.Forms.Padding(0, 0, 4, 0);
			this.linerPanel5.Header.Text = "";
			this.linerPanel5.Header.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.linerPanel5.Header.Visible = false;
			this.linerPanel5.Header.Width = 150;
			this.linerPanel5.Location = new System.Drawing.Point(0, 46);
			this.linerPanel5.Name = "linerPanel5";
			this.linerPanel5.Size = new System.Drawing.Size(350, 1);
			this.linerPanel5.TabIndex = 4;
			this.linerPanel5.UnderlineColor = System.Drawing.SystemColors.ControlDark;
			this.linerPanel5.UnderlineVisible = false;
			// 
			// panel11
			// 
			this.panel11.BackColor = System.Drawing.SystemColors.ControlDark;
			this.linerPanel5.SetHorizontalDock(this.panel11, Ralvero.Common.UI.LinerPanelHorizontalDock.Fill);
			this.panel11.Location = new System.Drawing.Point(10, 0);
			this.panel11.Name = "panel11";
			this.panel11.Size = new System.Drawing.Size(330, 1);
			this.panel11.TabIndex = 0;
			this.linerPanel5.SetVerticalDock(this.panel11, Ralvero.Common.UI.LinerPanelVerticalDock.Fill);
			// 
			// panel31
			// 
			this.linerPanel5.SetHorizontalDock(this.panel31, Ralvero.Common.UI.LinerPanelHorizontalDock.Right);
			this.panel31.Location = new System.Drawing.Point(340, 0);
			this.panel31.Name = "panel31";
			this.panel31.Size = new System.Drawing.Size(10, 1);
			this.panel31.TabIndex = 0;
			this.linerPanel5.SetVerticalDock(this.panel31, Ralvero.Common.UI.LinerPanelVerticalDock.Fill);
			// 
			// panel4
			// 
			this.linerPanel5.SetHorizontalDock(this.panel4, Ralvero.Common.UI.LinerPanelHorizontalDock.Left);
			this.panel4.Location = new System.Drawing.Point(0, 0);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(10, 1);
			this.panel4.TabIndex = 0;
			this.linerPanel5.SetVerticalDock(this.panel4, Ralvero.Common.UI.LinerPanelVerticalDock.Fill);
			// 
			// linerPanel6
			// 
			this.linerPanel6.Controls.Add(this.linerPanel7);
			this.linerPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
			this.linerPanel6.Header.FontSize = 0F;
			this.linerPanel6.Header.ForeColor = System.Drawing.SystemColors.ControlText;
			this.linerPanel6.Header.Padding = new System.Windows.Forms.Padding(0, 0, 4, 0);
			this.linerPanel6.Header.Text = "";
			this.linerPanel6.Header.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.linerPanel6.Header.Visible = false;
			this.linerPanel6.Header.Width = 150;
			this.linerPanel6.Location = new System.Drawing.Point(0, 0);
			this.linerPanel6.Name = "linerPanel6";
			this.linerPanel6.Size = new System.Drawing.Size(350, 46);
			this.linerPanel6.TabIndex = 5;
			this.linerPanel6.UnderlineColor = System.Drawing.SystemColors.ControlDark;
			this.linerPanel6.UnderlineVisible = false;
			// 
			// linerPanel7
			// 
			this.linerPanel7.Controls.Add(this.chkAutoUpdate);
			this.linerPanel7.Controls.Add(this.btnReset);
			this.linerPanel7.Header.FontSize = 0F;
			this.linerPanel7.Header.ForeColor = System.Drawing.SystemColors.ControlText;
			this.linerPanel7.Header.Padding = new System.Windows.Forms.Padding(0, 0, 4, 0);
			this.linerPanel7.Header.Text = "";
			this.linerPanel7.Header.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.linerPanel7.Header.Visible = false;
			this.linerPanel7.Header.Width = 150;
			this.linerPanel6.SetHorizontalDock(this.linerPanel7, Ralvero.Common.UI.LinerPanelHorizontalDock.Center);
			this.linerPanel7.Location = new System.Drawing.Point(34, 0);
			this.linerPanel7.Name = "linerPanel7";
			this.linerPanel7.Size = new System.Drawing.Size(283, 46);
			this.linerPanel7.TabIndex = 8;
			this.linerPanel7.UnderlineColor = System.Drawing.SystemColors.ControlDark;
			this.linerPanel7.UnderlineVisible = false;
			this.linerPanel6.SetVerticalDock(this.linerPanel7, Ralvero.Common.UI.LinerPanelVerticalDock.Center);
			// 
			// chkAutoUpdate
			// 
			this.chkAutoUpdate.AutoSize = true;
			this.chkAutoUpdate.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkAutoUpdate.BackgroundImage")));
			this.chkAutoUpdate.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.chkAutoUpdate.FillColor = System.Drawing.Color.Transparent;
			this.chkAutoUpdate.FillColor2 = System.Drawing.Color.Transparent;
			this.linerPanel7.SetHorizontalDock(this.chkAutoUpdate, Ralvero.Common.UI.LinerPanelHorizontalDock.Center);
			this.chkAutoUpdate.Location = new System.Drawing.Point(159, 13);
			this.chkAutoUpdate.Name = "chkAutoUpdate";
			this.chkAutoUpdate.PressColorRate = 80;
			this.chkAutoUpdate.Size = new System.Drawing.Size(106, 20);
			this.chkAutoUpdate.Style = Ralvero.Common.UI.ButtonStyle.Texture;
			this.chkAutoUpdate.TabIndex = 17;
			this.chkAutoUpdate.Text = "||自動更新||";
			this.chkAutoUpdate.UseVisualStyleBackColor = true;
			this.linerPanel7.SetVerticalDock(this.chkAutoUpdate, Ralvero.Common.UI.LinerPanelVerticalDock.Center);
			// 
			// btnReset
			// 
			this.btnReset.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnReset.BackgroundImage")));
			this.btnReset.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnReset.BackgroundSize = 0;
			this.btnReset.DisabledImage = null;
			this.btnReset.EnabledImage = null;
			this.btnReset.FillColor = System.Drawing.Color.Transparent;
			this.btnReset.FillColor2 = System.Drawing.Color.Transparent;
			this.btnReset.FlatAppearance.BorderSize = 0;
			this.btnReset.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.linerPanel7.SetHorizontalDock(this.btnReset, Ralvero.Common.UI.LinerPanelHorizontalDock.Center);
			this.btnReset.Image = global::Ralvero.VALVARIO.KMV.Properties.Resources.Cancel15;
			this.btnReset.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnReset.Location = new System.Drawing.Point(5, 5);
			this.btnReset.Margin = new System.Windows.Forms.Padding(4);
			this.btnReset.Name = "btnReset";
			this.btnReset.Size = new System.Drawing.Size(130, 36);
			this.btnReset.Style = Ralvero.Common.UI.ButtonStyle.Texture;
			this.btnReset.TabIndex = 18;
			this.btnReset.Text = "||条件クリア||";
			this.btnReset.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnReset.UseVisualStyleBackColor = true;
			this.linerPanel7.SetVerticalDock(this.btnReset, Ralvero.Common.UI.LinerPanelVerticalDock.Center);
			this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
			// 
			// btnOutToExcel
			// 
			this.btnOutToExcel.AutoSize = true;
			this.btnOutToExcel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnOutToExcel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnOutToExcel.BackgroundImage")));
			this.btnOutToExcel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnOutToExcel.BackgroundSize = 0;
			this.btnOutToExcel.DisabledImage = null;
			this.btnOutToExcel.Dock = System.Windows.Forms.DockStyle.Left;
			this.btnOutToExcel.EnabledImage = null;
			this.btnOutToExcel.FillColor = System.Drawing.Color.Transparent;
			this.btnOutToExcel.FillColor2 = System.Drawing.Color.Transparent;
			this.btnOutToExcel.FlatAppearance.BorderSize = 0;
			this.btnOutToExcel.Image = ((System.Drawing.Image)(resources.GetObject("btnOutToExcel.Image")));
			this.btnOutToExcel.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnOutToExcel.Location = new System.Drawing.Point(195, 2);
			this.btnOutToExcel.Margin = new System.Windows.Forms.Padding(4);
			this.btnOutToExcel.Name = "btnOutToExcel";
			this.btnOutToExcel.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
			this.btnOutToExcel.Size = new System.Drawing.Size(217, 30);
			this.btnOutToExcel.Style = Ralvero.Common.UI.ButtonStyle.Texture;
			this.btnOutToExcel.TabIndex = 2;
			this.btnOutToExcel.Text = "||検索結果EXCEL出力||";
			this.btnOutToExcel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnOutToExcel.UseVisualStyleBackColor = true;
			this.btnOutToExcel.Click += new System.EventHandler(this.btnOutToExcel_Click);
			// 
			// btnAllFileExport
			// 
			this.btnAllFileExport.AutoSize = true;
			this.btnAllFileExport.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnAllFileExport.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAllFileExport.BackgroundImage")));
			this.btnAllFileExport.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnAllFileExport.BackgroundSize = 0;
			this.btnAllFileExport.DisabledImage = null;
			this.btnAllFileExport.Dock = System.Windows.Forms.DockStyle.Left;
			this.btnAllFileExport.EnabledImage = null;
			this.btnAllFileExport.FillColor = System.Drawing.Color.Transparent;
			this.btnAllFileExport.FillColor2 = System.Drawing.Color.Transparent;
			this.btnAllFileExport.FlatAppearance.BorderSize = 0;
			this.btnAllFileExport.Image = global::Ralvero.VALVARIO.KMV.Properties.Resources.Files20;
			this.btnAllFileExport.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnAllFileExport.Location = new System.Drawing.Point(412, 2);
			this.btnAllFileExport.Margin = new System.Windows.Forms.Padding(4);
			this.btnAllFileExport.Name = "btnAllFileExport";
			this.btnAllFileExport.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
			this.btnAllFileExport.Size = new System.Drawing.Size(166, 30);
			this.btnAllFileExport.Style = Ralvero.Common.UI.ButtonStyle.Texture;
			this.btnAllFileExport.TabIndex = 3;
			this.btnAllFileExport.Text = "||ファイル一括出力||";
			this.btnAllFileExport.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnAllFileExport.UseVisualStyleBackColor = true;
			this.btnAllFileExport.Click += new System.EventHandler(this.btnAllFileExport_Click);
			// 
			// outputShortcutFileCtrl
			// 
			this.outputShortcutFileCtrl.Dock = System.Windows.Forms.DockStyle.Left;
			this.outputShortcutFileCtrl.FlatButtonEnabled = false;
			this.outputShortcutFileCtrl.Location = new System.Drawing.Point(155, 2);
			this.outputShortcutFileCtrl.Name = "outputShortcutFileCtrl";
			this.outputShortcutFileCtrl.Size = new System.Drawing.Size(40, 30);
			this.outputShortcutFileCtrl.TabIndex = 11;
			this.outputShortcutFileCtrl.TextVisible = false;
			this.outputShortcutFileCtrl.OutputShortcut += new System.EventHandler(this.outputShortcutFileCtrl_OutputShortcut);
			// 
			// btnToolWebSearch
			// 
			this.btnToolWebSearch.AutoSize = true;
			this.btnToolWebSearch.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnToolWebSearch.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnToolWebSearch.BackgroundImage")));
			this.btnToolWebSearch.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnToolWebSearch.BackgroundSize = 0;
			this.btnToolWebSearch.DisabledImage = null;
			this.btnToolWebSearch.Dock = System.Windows.Forms.DockStyle.Left;
			this.btnToolWebSearch.EnabledImage = null;
			this.btnToolWebSearch.FillColor = System.Drawing.Color.Transparent;
			this.btnToolWebSearch.FillColor2 = System.Drawing.Color.Transparent;
			this.btnToolWebSearch.FlatAppearance.BorderSize = 0;
			this.btnToolWebSearch.Image = ((System.Drawing.Image)(resources.GetObject("btnToolWebSearch.Image")));
			this.btnToolWebSearch.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnToolWebSearch.Location = new System.Drawing.Point(578, 2);
			this.btnToolWebSearch.Margin = new System.Windows.Forms.Padding(4);
			this.btnToolWebSearch.Name = "btnToolWebSearch";
			this.btnToolWebSearch.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
			this.btnToolWebSearch.Size = new System.Drawing.Size(169, 30);
			this.btnToolWebSearch.Style = Ralvero.Common.UI.ButtonStyle.Texture;
			this.btnToolWebSearch.TabIndex = 12;
			this.btnToolWebSearch.Text = "||工具情報検索||";
			this.btnToolWebSearch.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnToolWebSearch.UseVisualStyleBackColor = true;
			this.btnToolWebSearch.Click += new System.EventHandler(this.btnToolWebSearch_Click);
			// 
			// editDashboardCtrl
			// 
			this.editDashboardCtrl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.editDashboardCtrl.Dock = System.Windows.Forms.DockStyle.Left;
			this.editDashboardCtrl.Location = new System.Drawing.Point(870, 2);
			this.editDashboardCtrl.Name = "editDashboardCtrl";
			this.editDashboardCtrl.Size = new System.Drawing.Size(40, 30);
			this.editDashboardCtrl.TabIndex = 14;
			this.editDashboardCtrl.EditDashboard += new System.EventHandler(this.editDashboardCtrl_EditDashboard);
			// 
			// autoUpdateTimer
			// 
			this.autoUpdateTimer.Interval = 1000;
			this.autoUpdateTimer.Tick += new System.EventHandler(this.autoUpdateTimer_Tick);
			// 
			// btnAlarm3D
			// 
			this.btnAlarm3D.AutoSize = true;
			this.btnAlarm3D.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnAlarm3D.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAlarm3D.BackgroundImage")));
			this.btnAlarm3D.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnAlarm3D.BackgroundSize = 0;
			this.btnAlarm3D.DisabledImage = null;
			this.btnAlarm3D.Dock = System.Windows.Forms.DockStyle.Left;
			this.btnAlarm3D.EnabledImage = null;
			this.btnAlarm3D.FillColor = System.Drawing.Color.Transparent;
			this.btnAlarm3D.FillColor2 = System.Drawing.Color.Transparent;
			this.btnAlarm3D.FlatAppearance.BorderSize = 0;
			this.btnAlarm3D.Image = global::Ralvero.VALVARIO.KMV.Properties.Resources.cube_3d;
			this.btnAlarm3D.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnAlarm3D.Location = new System.Drawing.Point(747, 2);
			this.btnAlarm3D.Margin = new System.Windows.Forms.Padding(4);
			this.btnAlarm3D.Name = "btnAlarm3D";
			this.btnAlarm3D.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
			this.btnAlarm3D.Size = new System.Drawing.Size(123, 30);
			this.btnAlarm3D.Style = Ralvero.Common.UI.ButtonStyle.Texture;
			this.btnAlarm3D.TabIndex = 15;
			this.btnAlarm3D.Text = "||3D表示||";
			this.btnAlarm3D.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnAlarm3D.UseVisualStyleBackColor = true;
			this.btnAlarm3D.Click += new System.EventHandler(this.btnAlarm3D_Click);
			// 
			// cntAllFileExport
			// 
			this.cntAllFileExport.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ProcessDataExportMenu,
            this.HighSamplingExcelExportMenu,
            this.HighSamplingCsvExportMenu,
            this.ProcessSupplementFileExportMenu,
            this.PhotoExportMenu});
			this.cntAllFileExport.Name = "cntAllFileExport";
			this.cntAllFileExport.Size = new System.Drawing.Size(173, 114);
			// 
			// ProcessDataExportMenu
			// 
			this.ProcessDataExportMenu.Name = "ProcessDataExportMenu";
			this.ProcessDataExportMenu.Size = new System.Drawing.Size(172, 22);
			this.ProcessDataExportMenu.Text = "||工程データEXCEL||";
			this.ProcessDataExportMenu.Click += new System.EventHandler(this.ProcessDataExportMenu_Click);
			// 
			// HighSamplingExcelExportMenu
			// 
			this.HighSamplingExcelExportMenu.Name = "HighSamplingExcelExportMenu";
			this.HighSamplingExcelExportMenu.Size = new System.Drawing.Size(172, 22);
			this.HighSamplingExcelExportMenu.Text = "||高サンプリングEXCEL||";
			this.HighSamplingExcelExportMenu.Click += new System.EventHandler(this.HighSamplingExcelExportMenu_Click);
			// 
			// HighSamplingCsvExportMenu
			// 
			this.HighSamplingCsvExportMenu.Name = "HighSamplingCsvExportMenu";
			this.HighSamplingCsvExportMenu.Size = new System.Drawing.Size(172, 22);
			this.HighSamplingCsvExportMenu.Text = "||高サンプリングCSV||";
			this.HighSamplingCsvExportMenu.Click += new System.EventHandler(this.HighSamplingCsvExportMenu_Click);
			// 
			// ProcessSupplementFileExportMenu
			// 
			this.ProcessSupplementFileExportMenu.Name = "ProcessSupplementFileExportMenu";
			this.ProcessSupplementFileExportMenu.Size = new System.Drawing.Size(172, 22);
			this.ProcessSupplementFileExportMenu.Text = "||補足データファイル||";
			this.ProcessSupplementFileExportMenu.Click += new System.EventHandler(this.ProcessSupplementFileExportMenu_Click);
			// 
			// PhotoExportMenu
			// 
			this.PhotoExportMenu.Name = "PhotoExportMenu";
			this.PhotoExportMenu.Size = new System.Drawing.Size(172, 22);
			this.PhotoExportMenu.Text = "||撮影データ||";
			this.PhotoExportMenu.Click += new System.EventHandler(this.PhotoExportMenu_Click);
			// 
			// graph
			// 
			this.graph.Dock = System.Windows.Forms.DockStyle.Fill;
			this.graph.Font = new System.Drawing.Font("Meiryo UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.graph.Location = new System.Drawing.Point(0, 2);
			this.graph.Name = "graph";
			this.graph.SelectedIndex = 0;
			this.graph.Size = new System.Drawing.Size(314, 395);
			this.graph.TabIndex = 0;
			// 
			// imageView
			// 
			this.imageView.Dock = System.Windows.Forms.DockStyle.Right;
			this.imageView.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.imageView.Location = new System.Drawing.Point(324, 2);
			this.imageView.Margin = new System.Windows.Forms.Padding(4);
			this.imageView.Name = "imageView";
			this.imageView.Size = new System.Drawing.Size(500, 395);
			this.imageView.TabIndex = 1;
			// 
			// pageSelector
			// 
			this.pageSelector.ChangePage = null;
			this.linerPanel4.SetHorizontalDock(this.pageSelector, Ralvero.Common.UI.LinerPanelHorizontalDock.Fill);
			this.pageSelector.IgnoreClick = false;
			this.pageSelector.Location = new System.Drawing.Point(2, 2);
			this.pageSelector.Margin = new System.Windows.Forms.Padding(0);
			this.pageSelector.MaxDisplayPageNum = 5;
			this.pageSelector.Name = "pageSelector";
			this.pageSelector.Size = new System.Drawing.Size(820, 30);
			this.pageSelector.TabIndex = 1;
			this.linerPanel4.SetVerticalDock(this.pageSelector, Ralvero.Common.UI.LinerPanelVerticalDock.Fill);
			// 
			// configEditor
			// 
			this.configEditor.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.configEditor.Config = null;
			this.configEditor.Dock = System.Windows.Forms.DockStyle.Top;
			this.configEditor.IsPlacedOnNonMainForm = false;
			this.configEditor.Location = new System.Drawing.Point(6, 6);
			this.configEditor.Name = "configEditor";
			this.configEditor.Size = new System.Drawing.Size(321, 6000);
			this.configEditor.TabIndex = 0;
			this.configEditor.CtlChange += new System.EventHandler<Ralvero.Common.UI.ConfigCtlChangeEventArgs>(this.configEditor_CtlChange);
			// 
			// mcIndicatorGraph
			// 
			this.mcIndicatorGraph.Dock = System.Windows.Forms.DockStyle.Fill;
			this.mcIndicatorGraph.Location = new System.Drawing.Point(0, 2);
			this.mcIndicatorGraph.Name = "mcIndicatorGraph";
			this.mcIndicatorGraph.Size = new System.Drawing.Size(314, 395);
			this.mcIndicatorGraph.TabIndex = 3;
			// 
			// HistoryDataSearchForm
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(1184, 911);
			this.ConfigPanelWidth = 350;
			this.ConfigTitle = "||検索条件||";
			this.ConfigToolPanelHeight = 107;
			this.Margin = new System.Windows.Forms.Padding(4);
			this.Name = "HistoryDataSearchForm";
			this.Text = "||過去データ検索||";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.HistoryDataSearchForm_FormClosed);
			this.Load += new System.EventHandler(this.HistoryDataSearchForm_Load);
			this.Controls.SetChildIndex(this.pnlBottom, 0);
			this.Controls.SetChildIndex(this.pnlMain, 0);
			this.pnlConfig.ResumeLayout(false);
			this.pnlTool.ResumeLayout(false);
			this.pnlTool.PerformLayout();
			this.pnlMain.ResumeLayout(false);
			this.pnlConfigTool.ResumeLayout(false);
			this.pnlResult.ResumeLayout(false);
			this.pnlGraphEtc.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
			this.linerPanel4.ResumeLayout(false);
			this.linerPanel4.PerformLayout();
			this.linerPanel1.ResumeLayout(false);
			this.linerPanel5.ResumeLayout(false);
			this.linerPanel6.ResumeLayout(false);
			this.linerPanel7.ResumeLayout(false);
			this.linerPanel7.PerformLayout();
			this.cntAllFileExport.ResumeLayout(false);
			this.ResumeLayout(false);

        }

        #endregion

		private Ralvero.VALVARIO.KMLib.Controls.KmButton btnClmVisibleSw;
        private Ralvero.VALVARIO.KMLib.Controls.PrimaryButton btnUpdate;
		private System.Windows.Forms.Panel pnlResult;
        private Ralvero.VALVARIO.KMLib.Controls.KmDataGridView dgv;
		private System.Windows.Forms.Label lblSearchCount;
        private Ralvero.VALVARIO.KMV.Controls.PageSelector pageSelector;
		private Ralvero.Common.UI.Editor editor;
        private Ralvero.VALVARIO.KMLib.Controls.KmSplitter splitter;
        private System.Windows.Forms.Panel pnlGraphEtc;
        private Ralvero.VALVARIO.KMV.Controls.HistoryDataSearchGraph graph;
        private Ralvero.Common.UI.LinerPanel linerPanel4;
        private Ralvero.Common.UI.LinerPanel linerPanel1;
        private Ralvero.Common.UI.LinerPanel linerPanel5;
        private System.Windows.Forms.Panel panel11;
        private System.Windows.Forms.Panel panel31;
        private System.Windows.Forms.Panel panel4;
        private Ralvero.Common.UI.LinerPanel linerPanel6;
        private Ralvero.VALVARIO.KMLib.Controls.KmButton btnOutToExcel;
        private Ralvero.VALVARIO.KMLib.Controls.KmButton btnAllFileExport;
        private Ralvero.VALVARIO.KMLib.Controls.OutputShortcutFileCtrl outputShortcutFileCtrl;
        private Ralvero.VALVARIO.KMLib.Controls.KmButton btnToolWebSearch;
        private HistoryDataSearchConditionEditor configEditor;
        private Ralvero.VALVARIO.KMLib.AppDashBoards.EditDashboardCtrl editDashboardCtrl;
		private Ralvero.Common.UI.LinerPanel linerPanel7;
        private Ralvero.VALVARIO.KMLib.Controls.KmButton btnReset;
		private Ralvero.VALVARIO.KMLib.Controls.KmCheckBox chkAutoUpdate;
        private System.Windows.Forms.Timer autoUpdateTimer;
        private Ralvero.VALVARIO.KMLib.Controls.KmButton btnAlarm3D;
        private HistoryDataSearchImageView imageView;
		private Ralvero.VALVARIO.KMLib.Controls.KmSplitter imageViewSplitter;
        private System.Windows.Forms.ContextMenuStrip cntAllFileExport;
		private System.Windows.Forms.ToolStripMenuItem ProcessDataExportMenu;
        private System.Windows.Forms.ToolStripMenuItem HighSamplingExcelExportMenu;
		private System.Windows.Forms.ToolStripMenuItem HighSamplingCsvExportMenu;
		private System.Windows.Forms.ToolStripMenuItem PhotoExportMenu;
		private System.Windows.Forms.ToolStripMenuItem ProcessSupplementFileExportMenu;
		private Ralvero.VALVARIO.KMV.HistoryDataSearches.McIndicatorGraphCtrl mcIndicatorGraph;
    }
}
