namespace Ralvero.VALVARIO.AbnormalDetectionAiPlugin;

partial class LearningResultItemGrid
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
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LearningResultItemGrid));
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
        Ralvero.Common.UI.DataGridViewMouseOverCellStyle dataGridViewMouseOverCellStyle1 = new Ralvero.Common.UI.DataGridViewMouseOverCellStyle();
        Ralvero.Common.UI.DataGridViewSortOption dataGridViewSortOption1 = new Ralvero.Common.UI.DataGridViewSortOption();
        this.linerPanel3 = new Ralvero.Common.UI.LinerPanel();
        this.btnExcelWrite = new Ralvero.VALVARIO.KMLib.Controls.KmButton();
        this.linerPanelSeparator1 = new Ralvero.Common.UI.LinerPanelSeparator();
        this.lblCount = new System.Windows.Forms.Label();
        this.dgvItems = new Ralvero.VALVARIO.KMLib.Controls.KmDataGridView();
        this.colNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.colDateMin = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.colDateMax = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.colSpan = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.colOverRide = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.colFileName = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.colGroup = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.colJudge = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.colAbnormalValue = new Ralvero.Common.UI.DataGridViewHBarChartColumn();
        this.linerPanel3.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.dgvItems)).BeginInit();
        this.SuspendLayout();
        // 
        // linerPanel3
        // 
        this.linerPanel3.BackColor = System.Drawing.Color.Transparent;
        this.linerPanel3.Controls.Add(this.btnExcelWrite);
        this.linerPanel3.Controls.Add(this.linerPanelSeparator1);
        this.linerPanel3.Controls.Add(this.lblCount);
        this.linerPanel3.Dock = System.Windows.Forms.DockStyle.Top;
        this.linerPanel3.Header.FontSize = 0F;
        this.linerPanel3.Header.ForeColor = System.Drawing.SystemColors.ControlText;
        this.linerPanel3.Header.Padding = new System.Windows.Forms.Padding(0, 0, 4, 0);
        this.linerPanel3.Header.Text = "";
        this.linerPanel3.Header.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.linerPanel3.Header.Visible = false;
        this.linerPanel3.Header.Width = 150;
        this.linerPanel3.Location = new System.Drawing.Point(0, 0);
        this.linerPanel3.Name = "linerPanel3";
        this.linerPanel3.Size = new System.Drawing.Size(990, 30);
        this.linerPanel3.TabIndex = 13;
        this.linerPanel3.UnderlineColor = System.Drawing.SystemColors.ControlDark;
        this.linerPanel3.UnderlineVisible = false;
        // 
        // btnExcelWrite
        // 
        this.btnExcelWrite.AutoSize = true;
        this.btnExcelWrite.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.btnExcelWrite.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnExcelWrite.BackgroundImage")));
        this.btnExcelWrite.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
        this.btnExcelWrite.BackgroundSize = 0;
        this.btnExcelWrite.DisabledImage = null;
        this.btnExcelWrite.EnabledImage = null;
        this.btnExcelWrite.FillColor = System.Drawing.Color.Transparent;
        this.btnExcelWrite.FillColor2 = System.Drawing.Color.Transparent;
        this.btnExcelWrite.FlatAppearance.BorderSize = 0;
        this.btnExcelWrite.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.btnExcelWrite.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
        this.linerPanel3.SetHorizontalDock(this.btnExcelWrite, Ralvero.Common.UI.LinerPanelHorizontalDock.Right);
        this.btnExcelWrite.Image = ((System.Drawing.Image)(resources.GetObject("btnExcelWrite.Image")));
        this.btnExcelWrite.Location = new System.Drawing.Point(839, 4);
        this.btnExcelWrite.Name = "btnExcelWrite";
        this.btnExcelWrite.Size = new System.Drawing.Size(108, 23);
        this.btnExcelWrite.Style = Ralvero.Common.UI.ButtonStyle.Normal;
        this.btnExcelWrite.TabIndex = 10;
        this.btnExcelWrite.Text = "||EXCEL保存||";
        this.btnExcelWrite.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
        this.btnExcelWrite.UseVisualStyleBackColor = true;
        this.linerPanel3.SetVerticalDock(this.btnExcelWrite, Ralvero.Common.UI.LinerPanelVerticalDock.Center);
        this.btnExcelWrite.Click += new System.EventHandler(this.btnExcelWrite_Click);
        // 
        // linerPanelSeparator1
        // 
        this.linerPanel3.SetHorizontalDock(this.linerPanelSeparator1, Ralvero.Common.UI.LinerPanelHorizontalDock.Right);
        this.linerPanelSeparator1.Location = new System.Drawing.Point(947, 0);
        this.linerPanelSeparator1.Name = "linerPanelSeparator1";
        this.linerPanelSeparator1.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
        this.linerPanelSeparator1.SeparatorColor = System.Drawing.SystemColors.ControlDark;
        this.linerPanelSeparator1.SeparatorWidth = 1;
        this.linerPanelSeparator1.Size = new System.Drawing.Size(9, 30);
        this.linerPanelSeparator1.TabIndex = 11;
        this.linerPanel3.SetVerticalDock(this.linerPanelSeparator1, Ralvero.Common.UI.LinerPanelVerticalDock.Fill);
        // 
        // lblCount
        // 
        this.lblCount.AutoSize = true;
        this.lblCount.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
        this.linerPanel3.SetHorizontalDock(this.lblCount, Ralvero.Common.UI.LinerPanelHorizontalDock.Right);
        this.lblCount.Location = new System.Drawing.Point(956, 6);
        this.lblCount.Name = "lblCount";
        this.lblCount.Padding = new System.Windows.Forms.Padding(3);
        this.lblCount.Size = new System.Drawing.Size(34, 19);
        this.lblCount.TabIndex = 9;
        this.lblCount.Text = "***";
        this.linerPanel3.SetVerticalDock(this.lblCount, Ralvero.Common.UI.LinerPanelVerticalDock.Center);
        // 
        // dgvItems
        // 
        this.dgvItems.AllowUserToAddRows = false;
        this.dgvItems.AllowUserToDeleteRows = false;
        this.dgvItems.AllowUserToResizeColumns = false;
        this.dgvItems.AllowUserToResizeRows = false;
        this.dgvItems.BorderColor = System.Drawing.SystemColors.ControlDarkDark;
        this.dgvItems.BorderStyle = System.Windows.Forms.BorderStyle.None;
        this.dgvItems.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
        this.dgvItems.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        this.dgvItems.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
        this.colNo,
        this.colDateMin,
        this.colDateMax,
        this.colSpan,
        this.colOverRide,
        this.colFileName,
        this.colGroup,
        this.colJudge,
        this.colAbnormalValue});
        dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
        dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
        dataGridViewCellStyle1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
        dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
        dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Window;
        dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.ControlText;
        dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
        this.dgvItems.DefaultCellStyle = dataGridViewCellStyle1;
        this.dgvItems.Dock = System.Windows.Forms.DockStyle.Fill;
        this.dgvItems.DoubleBuffered = true;
        this.dgvItems.HideSelection = false;
        this.dgvItems.Location = new System.Drawing.Point(0, 30);
        dataGridViewMouseOverCellStyle1.BackColor = System.Drawing.Color.Empty;
        dataGridViewMouseOverCellStyle1.ColumnFrozenIgnore = false;
        dataGridViewMouseOverCellStyle1.ForeColor = System.Drawing.Color.Empty;
        dataGridViewMouseOverCellStyle1.RowFrozenIgnore = false;
        dataGridViewMouseOverCellStyle1.SelectionBackColor = System.Drawing.Color.Empty;
        dataGridViewMouseOverCellStyle1.SelectionForeColor = System.Drawing.Color.Empty;
        dataGridViewMouseOverCellStyle1.Target = Ralvero.Common.UI.DataGridViewMouseOverCellStyleTarget.Row;
        this.dgvItems.MouseOverCellStyle = dataGridViewMouseOverCellStyle1;
        this.dgvItems.MultiSelect = false;
        this.dgvItems.Name = "dgvItems";
        this.dgvItems.ReadOnlyCellSkip = false;
        this.dgvItems.RowHeadersVisible = false;
        this.dgvItems.RowTemplate.Height = 30;
        this.dgvItems.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
        this.dgvItems.ShowCellErrors = false;
        this.dgvItems.ShowEditingIcon = false;
        this.dgvItems.ShowRowErrors = false;
        this.dgvItems.Size = new System.Drawing.Size(990, 316);
        dataGridViewSortOption1.ValueEmptyIsLast = true;
        this.dgvItems.SortOption = dataGridViewSortOption1;
        this.dgvItems.TabIndex = 12;
        this.dgvItems.UseEditMenu = false;
        this.dgvItems.VisualStyle = Ralvero.VALVARIO.KMLib.Controls.DataGridViewVisualStyle.List;
        this.dgvItems.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvItems_CellDoubleClick);
        // 
        // colNo
        // 
        this.colNo.HeaderText = "No.";
        this.colNo.Name = "colNo";
        this.colNo.ReadOnly = true;
        this.colNo.Resizable = System.Windows.Forms.DataGridViewTriState.False;
        this.colNo.Width = 50;
        // 
        // colDateMin
        // 
        this.colDateMin.FillWeight = 75F;
        this.colDateMin.HeaderText = "||工程開始日時||";
        this.colDateMin.Name = "colDateMin";
        this.colDateMin.ReadOnly = true;
        this.colDateMin.Resizable = System.Windows.Forms.DataGridViewTriState.False;
        this.colDateMin.Width = 240;
        // 
        // colDateMax
        // 
        this.colDateMax.FillWeight = 75F;
        this.colDateMax.HeaderText = "||工程終了日時||";
        this.colDateMax.Name = "colDateMax";
        this.colDateMax.ReadOnly = true;
        this.colDateMax.Resizable = System.Windows.Forms.DataGridViewTriState.False;
        this.colDateMax.Width = 240;
        // 
        // colSpan
        // 
        this.colSpan.FillWeight = 50F;
        this.colSpan.HeaderText = "||工程期間||";
        this.colSpan.Name = "colSpan";
        this.colSpan.ReadOnly = true;
        this.colSpan.Resizable = System.Windows.Forms.DataGridViewTriState.False;
        this.colSpan.Width = 150;
        // 
        // colOverRide
        // 
        this.colOverRide.FillWeight = 30F;
        this.colOverRide.HeaderText = "||平均オーバーライド[%]||";
        this.colOverRide.Name = "colOverRide";
        this.colOverRide.ReadOnly = true;
        this.colOverRide.Resizable = System.Windows.Forms.DataGridViewTriState.False;
        this.colOverRide.Width = 120;
        // 
        // colFileName
        // 
        this.colFileName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
        this.colFileName.HeaderText = "||ファイル名||";
        this.colFileName.Name = "colFileName";
        this.colFileName.ReadOnly = true;
        this.colFileName.Resizable = System.Windows.Forms.DataGridViewTriState.False;
        this.colFileName.Width = 65;
        // 
        // colGroup
        // 
        this.colGroup.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
        this.colGroup.HeaderText = "||分類結果||";
        this.colGroup.MinimumWidth = 100;
        this.colGroup.Name = "colGroup";
        this.colGroup.ReadOnly = true;
        this.colGroup.Resizable = System.Windows.Forms.DataGridViewTriState.False;
        // 
        // colJudge
        // 
        this.colJudge.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
        this.colJudge.HeaderText = "||判定結果||";
        this.colJudge.MinimumWidth = 100;
        this.colJudge.Name = "colJudge";
        this.colJudge.ReadOnly = true;
        this.colJudge.Resizable = System.Windows.Forms.DataGridViewTriState.False;
        // 
        // colAbnormalValue
        // 
        this.colAbnormalValue.HeaderText = "||異常度最大値||";
        this.colAbnormalValue.Name = "colAbnormalValue";
        this.colAbnormalValue.ReadOnly = true;
        this.colAbnormalValue.Resizable = System.Windows.Forms.DataGridViewTriState.False;
        this.colAbnormalValue.Width = 150;
        // 
        // LearningResultItemGrid
        // 
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
        this.BackColor = System.Drawing.SystemColors.ControlLight;
        this.Controls.Add(this.dgvItems);
        this.Controls.Add(this.linerPanel3);
        this.Name = "LearningResultItemGrid";
        this.Size = new System.Drawing.Size(990, 346);
        this.linerPanel3.ResumeLayout(false);
        this.linerPanel3.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.dgvItems)).EndInit();
        this.ResumeLayout(false);
    }

    private Ralvero.VALVARIO.KMLib.Controls.KmDataGridView dgvItems;
    private Ralvero.Common.UI.LinerPanel linerPanel3;
    private System.Windows.Forms.Label lblCount;
    private Ralvero.VALVARIO.KMLib.Controls.KmButton btnExcelWrite;
    private Ralvero.Common.UI.LinerPanelSeparator linerPanelSeparator1;
    private System.Windows.Forms.DataGridViewTextBoxColumn colNo;
    private System.Windows.Forms.DataGridViewTextBoxColumn colDateMin;
    private System.Windows.Forms.DataGridViewTextBoxColumn colDateMax;
    private System.Windows.Forms.DataGridViewTextBoxColumn colSpan;
    private System.Windows.Forms.DataGridViewTextBoxColumn colOverRide;
    private System.Windows.Forms.DataGridViewTextBoxColumn colFileName;
    private System.Windows.Forms.DataGridViewTextBoxColumn colGroup;
    private System.Windows.Forms.DataGridViewTextBoxColumn colJudge;
    private Ralvero.Common.UI.DataGridViewHBarChartColumn colAbnormalValue;
}
