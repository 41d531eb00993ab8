using Ralvero.Common.UI;
using Ralvero.VALVARIO.KMLib.Controls;
namespace Ralvero.VALVARIO.KMLib.Forms
{
	partial class KmSelectForm<T>
	{
		/// <summary>
		/// 必要なデザイナー変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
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
		/// デザイナー サポートに必要なメソッドです。
		/// このメソッドの内容をコード エディターで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
            Ralvero.Common.UI.DataGridViewMouseOverCellStyle dataGridViewMouseOverCellStyle1 = new Ralvero.Common.UI.DataGridViewMouseOverCellStyle();
            Ralvero.Common.UI.DataGridViewSortOption dataGridViewSortOption1 = new Ralvero.Common.UI.DataGridViewSortOption();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnCancel = new Ralvero.VALVARIO.KMLib.Controls.KmButton();
            this.btnOk = new Ralvero.VALVARIO.KMLib.Controls.KmButton();
            this.dgvItems = new Ralvero.VALVARIO.KMLib.Controls.KmDataGridView();
            this.lblMsg = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.colIcon = new System.Windows.Forms.DataGridViewImageColumn();
            this.colText = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlSort = new System.Windows.Forms.Panel();
            this.btnAsc = new Ralvero.VALVARIO.KMLib.Controls.KmButton();
            this.btnDesc = new Ralvero.VALVARIO.KMLib.Controls.KmButton();
            this.editor = new Ralvero.Common.UI.Editor(this.components);
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.pnlMenu.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvItems)).BeginInit();
            this.pnlSort.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMenu
            // 
            this.pnlMenu.Controls.Add(this.panel1);
            this.pnlMenu.Location = new System.Drawing.Point(0, 421);
            this.pnlMenu.Size = new System.Drawing.Size(534, 40);
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.dgvItems);
            this.pnlMain.Controls.Add(this.pnlSort);
            this.pnlMain.Controls.Add(this.lblMsg);
            this.pnlMain.Controls.Add(this.panel2);
            this.pnlMain.Size = new System.Drawing.Size(534, 413);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.btnOk);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(2, 2);
            this.panel1.Margin = new System.Windows.Forms.Padding(4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(530, 36);
            this.panel1.TabIndex = 0;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCancel.BackgroundSize = 0;
            this.btnCancel.DisabledImage = null;
            this.btnCancel.EnabledImage = null;
            this.btnCancel.FillColor = System.Drawing.Color.Transparent;
            this.btnCancel.FillColor2 = System.Drawing.Color.Transparent;
            this.btnCancel.Location = new System.Drawing.Point(269, 3);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(112, 31);
            this.btnCancel.Style = Ralvero.Common.UI.ButtonStyle.Normal;
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "||キャンセル||";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnOk.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnOk.BackgroundSize = 0;
            this.btnOk.DisabledImage = null;
            this.btnOk.EnabledImage = null;
            this.btnOk.FillColor = System.Drawing.Color.Transparent;
            this.btnOk.FillColor2 = System.Drawing.Color.Transparent;
            this.btnOk.Location = new System.Drawing.Point(149, 3);
            this.btnOk.Margin = new System.Windows.Forms.Padding(4);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(112, 31);
            this.btnOk.Style = Ralvero.Common.UI.ButtonStyle.Normal;
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // dgvItems
            // 
            this.dgvItems.AllowUserToAddRows = false;
            this.dgvItems.AllowUserToDeleteRows = false;
            this.dgvItems.AllowUserToResizeColumns = false;
            this.dgvItems.AllowUserToResizeRows = false;
            this.dgvItems.BorderColor = System.Drawing.SystemColors.ControlDarkDark;
            this.dgvItems.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvItems.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            this.dgvItems.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.dgvItems.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvItems.ColumnHeadersVisible = false;
            this.dgvItems.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colIcon,
            this.colText});
            this.dgvItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvItems.DoubleBuffered = true;
            this.dgvItems.HideSelection = false;
            this.dgvItems.Location = new System.Drawing.Point(0, 72);
            dataGridViewMouseOverCellStyle1.BackColor = System.Drawing.Color.Empty;
            dataGridViewMouseOverCellStyle1.ColumnFrozenIgnore = false;
            dataGridViewMouseOverCellStyle1.ForeColor = System.Drawing.Color.Empty;
            dataGridViewMouseOverCellStyle1.RowFrozenIgnore = false;
            dataGridViewMouseOverCellStyle1.SelectionBackColor = System.Drawing.Color.Empty;
            dataGridViewMouseOverCellStyle1.SelectionForeColor = System.Drawing.Color.Empty;
            dataGridViewMouseOverCellStyle1.Target = Ralvero.Common.UI.DataGridViewMouseOverCellStyleTarget.RowHeader;
            this.dgvItems.MouseOverCellStyle = dataGridViewMouseOverCellStyle1;
            this.dgvItems.MultiSelect = false;
            this.dgvItems.Name = "dgvItems";
            this.dgvItems.ReadOnlyCellSkip = false;
            this.dgvItems.RowHeadersVisible = false;
            this.dgvItems.RowHeadersWidth = 51;
            this.dgvItems.RowTemplate.Height = 25;
            this.dgvItems.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvItems.ShowCellErrors = false;
            this.dgvItems.ShowCellToolTips = false;
            this.dgvItems.ShowEditingIcon = false;
            this.dgvItems.ShowRowErrors = false;
            this.dgvItems.Size = new System.Drawing.Size(534, 338);
            dataGridViewSortOption1.ValueEmptyIsLast = false;
            this.dgvItems.SortOption = dataGridViewSortOption1;
            this.dgvItems.TabIndex = 1;
            this.dgvItems.UseEditMenu = false;
            this.dgvItems.VisualStyle = Ralvero.VALVARIO.KMLib.Controls.DataGridViewVisualStyle.Flat;
            this.dgvItems.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvItems_CellDoubleClick);
            this.dgvItems.CurrentCellChanged += new System.EventHandler(this.dgvItems_CurrentCellChanged);
            this.dgvItems.SelectionChanged += new System.EventHandler(this.dgvItems_SelectionChanged);
            this.dgvItems.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvItems_KeyDown);
            // 
            // lblMsg
            // 
            this.lblMsg.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblMsg.Location = new System.Drawing.Point(0, 0);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(534, 48);
            this.lblMsg.TabIndex = 2;
            this.lblMsg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel2
            // 
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 410);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(534, 3);
            this.panel2.TabIndex = 3;
            // 
            // colIcon
            // 
            this.colIcon.HeaderText = "Column2";
            this.colIcon.MinimumWidth = 6;
            this.colIcon.Name = "colIcon";
            this.colIcon.Width = 70;
            // 
            // colText
            // 
            this.colText.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colText.HeaderText = "Column1";
            this.colText.MinimumWidth = 6;
            this.colText.Name = "colText";
            this.colText.ReadOnly = true;
            this.colText.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colText.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // pnlSort
            // 
            this.pnlSort.Controls.Add(this.btnAsc);
            this.pnlSort.Controls.Add(this.btnDesc);
            this.pnlSort.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSort.Location = new System.Drawing.Point(0, 48);
            this.pnlSort.Name = "pnlSort";
            this.pnlSort.Size = new System.Drawing.Size(534, 24);
            this.pnlSort.TabIndex = 4;
            // 
            // btnAsc
            // 
            this.btnAsc.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAsc.BackgroundSize = 0;
            this.btnAsc.DisabledImage = null;
            this.btnAsc.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnAsc.EnabledImage = null;
            this.btnAsc.FillColor = System.Drawing.Color.Transparent;
            this.btnAsc.FillColor2 = System.Drawing.Color.Transparent;
            this.btnAsc.FlatAppearance.BorderSize = 0;
            this.btnAsc.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAsc.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnAsc.Image = global::Ralvero.VALVARIO.KMLib.Properties.Resources.Asc;
            this.btnAsc.Location = new System.Drawing.Point(414, 0);
            this.btnAsc.Margin = new System.Windows.Forms.Padding(4);
            this.btnAsc.Name = "btnAsc";
            this.btnAsc.Size = new System.Drawing.Size(60, 24);
            this.btnAsc.Style = Ralvero.Common.UI.ButtonStyle.Normal;
            this.btnAsc.TabIndex = 1;
            this.toolTip.SetToolTip(this.btnAsc, "||昇順||");
            this.btnAsc.UseVisualStyleBackColor = true;
            this.btnAsc.Click += new System.EventHandler(this.btnAsc_Click);
            // 
            // btnDesc
            // 
            this.btnDesc.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnDesc.BackgroundSize = 0;
            this.btnDesc.DisabledImage = null;
            this.btnDesc.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnDesc.EnabledImage = null;
            this.btnDesc.FillColor = System.Drawing.Color.Transparent;
            this.btnDesc.FillColor2 = System.Drawing.Color.Transparent;
            this.btnDesc.FlatAppearance.BorderSize = 0;
            this.btnDesc.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDesc.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnDesc.Image = global::Ralvero.VALVARIO.KMLib.Properties.Resources.Desc;
            this.btnDesc.Location = new System.Drawing.Point(474, 0);
            this.btnDesc.Margin = new System.Windows.Forms.Padding(4);
            this.btnDesc.Name = "btnDesc";
            this.btnDesc.Size = new System.Drawing.Size(60, 24);
            this.btnDesc.Style = Ralvero.Common.UI.ButtonStyle.Normal;
            this.btnDesc.TabIndex = 2;
            this.toolTip.SetToolTip(this.btnDesc, "||降順||");
            this.btnDesc.UseVisualStyleBackColor = true;
            this.btnDesc.Click += new System.EventHandler(this.btnDesc_Click);
            // 
            // editor
            // 
            this.editor.ConfigToCtl += new System.EventHandler(this.editor_ConfigToCtl);
            this.editor.CtlToConfig += new System.EventHandler(this.editor_CtlToConfig);
            // 
            // KmSelectForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(534, 461);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "KmSelectForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "||選択||";
            this.Load += new System.EventHandler(this.SelectForm_Load);
            this.pnlMenu.ResumeLayout(false);
            this.pnlMain.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvItems)).EndInit();
            this.pnlSort.ResumeLayout(false);
            this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.Panel panel1;
		private KmButton btnCancel;
		private KmButton btnOk;
		private KmDataGridView dgvItems;
		private System.Windows.Forms.Label lblMsg;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.DataGridViewImageColumn colIcon;
		private System.Windows.Forms.DataGridViewTextBoxColumn colText;
		private System.Windows.Forms.Panel pnlSort;
		private KmButton btnDesc;
		private KmButton btnAsc;
        private Common.UI.Editor editor;
        private System.Windows.Forms.ToolTip toolTip;
    }
}
