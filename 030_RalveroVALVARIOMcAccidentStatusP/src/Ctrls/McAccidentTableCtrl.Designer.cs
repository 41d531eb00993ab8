namespace Ralvero.VALVARIO.McAccidentStatusPlugin.Ctrls
{
	partial class McAccidentTableCtrl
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
		/// デザイナー サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディターで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(McAccidentTableCtrl));
			Ralvero.Common.UI.DataGridViewMouseOverCellStyle dataGridViewMouseOverCellStyle1 = new Ralvero.Common.UI.DataGridViewMouseOverCellStyle();
			Ralvero.Common.UI.DataGridViewSortOption dataGridViewSortOption1 = new Ralvero.Common.UI.DataGridViewSortOption();
			this.linerPanel1 = new Ralvero.Common.UI.LinerPanel();
			this.btnDocuments = new Ralvero.VALVARIO.KMLib.Controls.KmButton();
			this.btnEditsAccident = new Ralvero.VALVARIO.KMLib.Controls.KmButton();
			this.btnAddAccident = new Ralvero.VALVARIO.KMLib.Controls.KmButton();
			this.btnColumnVisibleConfig = new Ralvero.VALVARIO.KMLib.Controls.KmButton();
			this.dgvMcAccidentList = new Ralvero.VALVARIO.KMLib.Controls.KmDataGridView();
			this.linerPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvMcAccidentList)).BeginInit();
			this.SuspendLayout();
			// 
			// linerPanel1
			// 
			this.linerPanel1.BackColor = System.Drawing.SystemColors.Control;
			this.linerPanel1.Controls.Add(this.btnDocuments);
			this.linerPanel1.Controls.Add(this.btnEditsAccident);
			this.linerPanel1.Controls.Add(this.btnAddAccident);
			this.linerPanel1.Controls.Add(this.btnColumnVisibleConfig);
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
			this.linerPanel1.Padding = new System.Windows.Forms.Padding(2);
			this.linerPanel1.Size = new System.Drawing.Size(1175, 34);
			this.linerPanel1.TabIndex = 0;
			this.linerPanel1.UnderlineColor = System.Drawing.SystemColors.ControlDark;
			this.linerPanel1.UnderlineVisible = false;
			// 
			// btnDocuments
			// 
			this.btnDocuments.AutoSize = true;
			this.btnDocuments.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnDocuments.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnDocuments.BackgroundImage")));
			this.btnDocuments.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnDocuments.BackgroundSize = 0;
			this.btnDocuments.DisabledImage = null;
			this.btnDocuments.EnabledImage = null;
			this.btnDocuments.FillColor = System.Drawing.Color.Transparent;
			this.btnDocuments.FillColor2 = System.Drawing.Color.Transparent;
			this.btnDocuments.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.linerPanel1.SetHorizontalDock(this.btnDocuments, Ralvero.Common.UI.LinerPanelHorizontalDock.Left);
			this.btnDocuments.Location = new System.Drawing.Point(296, 2);
			this.btnDocuments.Name = "btnDocuments";
			this.btnDocuments.Size = new System.Drawing.Size(93, 30);
			this.btnDocuments.Style = Ralvero.Common.UI.ButtonStyle.Normal;
			this.btnDocuments.TabIndex = 3;
			this.btnDocuments.Text = "||資料編集||";
			this.btnDocuments.UseVisualStyleBackColor = true;
			this.linerPanel1.SetVerticalDock(this.btnDocuments, Ralvero.Common.UI.LinerPanelVerticalDock.Fill);
			this.btnDocuments.Click += new System.EventHandler(this.btnDocuments_Click);
			// 
			// btnEditsAccident
			// 
			this.btnEditsAccident.AutoSize = true;
			this.btnEditsAccident.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnEditsAccident.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnEditsAccident.BackgroundImage")));
			this.btnEditsAccident.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnEditsAccident.BackgroundSize = 0;
			this.btnEditsAccident.DisabledImage = null;
			this.btnEditsAccident.EnabledImage = null;
			this.btnEditsAccident.FillColor = System.Drawing.Color.Transparent;
			this.btnEditsAccident.FillColor2 = System.Drawing.Color.Transparent;
			this.btnEditsAccident.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.linerPanel1.SetHorizontalDock(this.btnEditsAccident, Ralvero.Common.UI.LinerPanelHorizontalDock.Left);
			this.btnEditsAccident.Location = new System.Drawing.Point(203, 2);
			this.btnEditsAccident.Name = "btnEditsAccident";
			this.btnEditsAccident.Size = new System.Drawing.Size(93, 30);
			this.btnEditsAccident.Style = Ralvero.Common.UI.ButtonStyle.Normal;
			this.btnEditsAccident.TabIndex = 2;
			this.btnEditsAccident.Text = "||状況編集||";
			this.btnEditsAccident.UseVisualStyleBackColor = true;
			this.linerPanel1.SetVerticalDock(this.btnEditsAccident, Ralvero.Common.UI.LinerPanelVerticalDock.Fill);
			this.btnEditsAccident.Click += new System.EventHandler(this.btnCheckAccident_Click);
			// 
			// btnAddAccident
			// 
			this.btnAddAccident.AutoSize = true;
			this.btnAddAccident.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnAddAccident.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAddAccident.BackgroundImage")));
			this.btnAddAccident.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnAddAccident.BackgroundSize = 0;
			this.btnAddAccident.DisabledImage = null;
			this.btnAddAccident.EnabledImage = null;
			this.btnAddAccident.FillColor = System.Drawing.Color.Transparent;
			this.btnAddAccident.FillColor2 = System.Drawing.Color.Transparent;
			this.btnAddAccident.Font = new System.Drawing.Font("MS UI Gothic", 11.25F);
			this.linerPanel1.SetHorizontalDock(this.btnAddAccident, Ralvero.Common.UI.LinerPanelHorizontalDock.Left);
			this.btnAddAccident.Location = new System.Drawing.Point(110, 2);
			this.btnAddAccident.Name = "btnAddAccident";
			this.btnAddAccident.Size = new System.Drawing.Size(93, 30);
			this.btnAddAccident.Style = Ralvero.Common.UI.ButtonStyle.Normal;
			this.btnAddAccident.TabIndex = 1;
			this.btnAddAccident.Text = "||新規追加||";
			this.btnAddAccident.UseVisualStyleBackColor = true;
			this.linerPanel1.SetVerticalDock(this.btnAddAccident, Ralvero.Common.UI.LinerPanelVerticalDock.Fill);
			this.btnAddAccident.Click += new System.EventHandler(this.btnAddAccident_Click);
			// 
			// btnColumnVisibleConfig
			// 
			this.btnColumnVisibleConfig.AutoSize = true;
			this.btnColumnVisibleConfig.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnColumnVisibleConfig.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnColumnVisibleConfig.BackgroundImage")));
			this.btnColumnVisibleConfig.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnColumnVisibleConfig.BackgroundSize = 0;
			this.btnColumnVisibleConfig.DisabledImage = null;
			this.btnColumnVisibleConfig.EnabledImage = null;
			this.btnColumnVisibleConfig.FillColor = System.Drawing.Color.Transparent;
			this.btnColumnVisibleConfig.FillColor2 = System.Drawing.Color.Transparent;
			this.btnColumnVisibleConfig.Font = new System.Drawing.Font("MS UI Gothic", 11.25F);
			this.linerPanel1.SetHorizontalDock(this.btnColumnVisibleConfig, Ralvero.Common.UI.LinerPanelHorizontalDock.Left);
			this.btnColumnVisibleConfig.Location = new System.Drawing.Point(2, 2);
			this.btnColumnVisibleConfig.Name = "btnColumnVisibleConfig";
			this.btnColumnVisibleConfig.Size = new System.Drawing.Size(108, 30);
			this.btnColumnVisibleConfig.Style = Ralvero.Common.UI.ButtonStyle.Normal;
			this.btnColumnVisibleConfig.TabIndex = 0;
			this.btnColumnVisibleConfig.Text = "||列表示設定||";
			this.btnColumnVisibleConfig.UseVisualStyleBackColor = true;
			this.linerPanel1.SetVerticalDock(this.btnColumnVisibleConfig, Ralvero.Common.UI.LinerPanelVerticalDock.Fill);
			this.btnColumnVisibleConfig.Click += new System.EventHandler(this.btnColumnVisibleConfig_Click);
			// 
			// dgvMcAccidentList
			// 
			this.dgvMcAccidentList.AllowUserToAddRows = false;
			this.dgvMcAccidentList.AllowUserToDeleteRows = false;
			this.dgvMcAccidentList.AllowUserToResizeRows = false;
			this.dgvMcAccidentList.BorderColor = System.Drawing.SystemColors.ControlDarkDark;
			this.dgvMcAccidentList.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
			this.dgvMcAccidentList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvMcAccidentList.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgvMcAccidentList.DoubleBuffered = true;
			this.dgvMcAccidentList.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.dgvMcAccidentList.HideSelection = false;
			this.dgvMcAccidentList.Location = new System.Drawing.Point(0, 34);
			dataGridViewMouseOverCellStyle1.BackColor = System.Drawing.Color.Empty;
			dataGridViewMouseOverCellStyle1.ColumnFrozenIgnore = false;
			dataGridViewMouseOverCellStyle1.ForeColor = System.Drawing.Color.Empty;
			dataGridViewMouseOverCellStyle1.RowFrozenIgnore = false;
			dataGridViewMouseOverCellStyle1.SelectionBackColor = System.Drawing.Color.Empty;
			dataGridViewMouseOverCellStyle1.SelectionForeColor = System.Drawing.Color.Empty;
			dataGridViewMouseOverCellStyle1.Target = Ralvero.Common.UI.DataGridViewMouseOverCellStyleTarget.None;
			this.dgvMcAccidentList.MouseOverCellStyle = dataGridViewMouseOverCellStyle1;
			this.dgvMcAccidentList.MultiSelect = false;
			this.dgvMcAccidentList.Name = "dgvMcAccidentList";
			this.dgvMcAccidentList.ReadOnlyCellSkip = false;
			this.dgvMcAccidentList.RowHeadersVisible = false;
			this.dgvMcAccidentList.RowTemplate.Height = 25;
			this.dgvMcAccidentList.Size = new System.Drawing.Size(1175, 266);
			dataGridViewSortOption1.ValueEmptyIsLast = false;
			this.dgvMcAccidentList.SortOption = dataGridViewSortOption1;
			this.dgvMcAccidentList.TabIndex = 1;
			this.dgvMcAccidentList.UseEditMenu = false;
			this.dgvMcAccidentList.VisualStyle = Ralvero.VALVARIO.KMLib.Controls.DataGridViewVisualStyle.List;
			this.dgvMcAccidentList.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvMcAccidentList_CellClick);
			this.dgvMcAccidentList.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvMcAccidentList_CellDoubleClick);
			this.dgvMcAccidentList.CurrentCellChanged += new System.EventHandler(this.dgvMcAccidentList_CurrentCellChanged);
			this.dgvMcAccidentList.Sorted += new System.EventHandler(this.dgvMcAccidentList_Sorted);
			// 
			// McAccidentTableCtrl
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.dgvMcAccidentList);
			this.Controls.Add(this.linerPanel1);
			this.Name = "McAccidentTableCtrl";
			this.Size = new System.Drawing.Size(1175, 300);
			this.linerPanel1.ResumeLayout(false);
			this.linerPanel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvMcAccidentList)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private Ralvero.Common.UI.LinerPanel linerPanel1;
		private Ralvero.VALVARIO.KMLib.Controls.KmDataGridView dgvMcAccidentList;
		private Ralvero.VALVARIO.KMLib.Controls.KmButton btnColumnVisibleConfig;
		private Ralvero.VALVARIO.KMLib.Controls.KmButton btnAddAccident;
		private Ralvero.VALVARIO.KMLib.Controls.KmButton btnDocuments;
		private Ralvero.VALVARIO.KMLib.Controls.KmButton btnEditsAccident;
	}
}
