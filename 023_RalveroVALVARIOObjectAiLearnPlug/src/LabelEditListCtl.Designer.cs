using System.Drawing;
using System.Windows.Forms;
using Ralvero.Common.UI;
using Ralvero.VALVARIO.KMLib.Controls;

namespace Ralvero.VALVARIO.ObjectAiLearnPlugin
{
    partial class LabelEditListCtl
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private LinerPanel linerPanel4;
        private KmDataGridView dgv;
        private KmButton btnRemove;
        private KmButton btnAdd;
        private KmButton btnCopyPrev;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNo;
        private System.Windows.Forms.DataGridViewComboBoxColumn colName;
        private KmCheckBox chkIsNoObject;
        private Ralvero.Common.UI.Editor editor;
        private LinerPanel linerPanel1;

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

        #region コンポーネント デザイナーで生成されたコード

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LabelEditListCtl));
            DataGridViewMouseOverCellStyle gridMouseOverCellStyle1 = new DataGridViewMouseOverCellStyle();
            DataGridViewCellStyle gridCellStyle1 = new DataGridViewCellStyle();
            DataGridViewSortOption gridSortOption1 = new DataGridViewSortOption();
            this.linerPanel4 = new Ralvero.Common.UI.LinerPanel();
            this.chkIsNoObject = new KmCheckBox();
            this.btnCopyPrev = new KmButton();
            this.btnRemove = new KmButton();
            this.btnAdd = new KmButton();
            this.dgv = new Ralvero.VALVARIO.KMLib.Controls.KmDataGridView();
            this.colNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colName = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.editor = new Ralvero.Common.UI.Editor(this.components);
            this.linerPanel1 = new Ralvero.Common.UI.LinerPanel();
            this.linerPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
            this.linerPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // linerPanel4
            // 
            this.linerPanel4.Controls.Add(this.chkIsNoObject);
            this.linerPanel4.Controls.Add(this.btnRemove);
            this.linerPanel4.Controls.Add(this.btnAdd);
            this.linerPanel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.linerPanel4.Header.FontSize = 0F;
            this.linerPanel4.Header.ForeColor = System.Drawing.SystemColors.ControlText;
            this.linerPanel4.Header.Padding = new System.Windows.Forms.Padding(0, 0, 4, 0);
            this.linerPanel4.Header.Text = "";
            this.linerPanel4.Header.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linerPanel4.Header.Visible = false;
            this.linerPanel4.Header.Width = 150;
            this.linerPanel4.Location = new System.Drawing.Point(0, 30);
            this.linerPanel4.Name = "linerPanel4";
            this.linerPanel4.Size = new System.Drawing.Size(990, 30);
            this.linerPanel4.TabIndex = 6;
            this.linerPanel4.UnderlineColor = System.Drawing.SystemColors.ControlDark;
            this.linerPanel4.UnderlineVisible = false;
            // 
            // chkIsNoObject
            // 
            this.chkIsNoObject.AutoSize = true;
            this.chkIsNoObject.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkIsNoObject.BackgroundImage")));
            this.chkIsNoObject.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.chkIsNoObject.FillColor = System.Drawing.Color.Transparent;
            this.chkIsNoObject.FillColor2 = System.Drawing.Color.Transparent;
            this.linerPanel4.SetHorizontalDock(this.chkIsNoObject, LinerPanelHorizontalDock.Right);
            this.chkIsNoObject.Location = new System.Drawing.Point(887, 7);
            this.chkIsNoObject.Name = "chkIsNoObject";
            this.chkIsNoObject.PressColorRate = 80;
            this.chkIsNoObject.Size = new System.Drawing.Size(103, 16);
            this.chkIsNoObject.Style = Ralvero.Common.UI.ButtonStyle.Normal;
            this.chkIsNoObject.TabIndex = 4;
            this.chkIsNoObject.Text = "||対象物体なし||";
            this.chkIsNoObject.UseVisualStyleBackColor = true;
            this.linerPanel4.SetVerticalDock(this.chkIsNoObject, LinerPanelVerticalDock.Center);
            this.chkIsNoObject.CheckedChanged += new System.EventHandler(this.chkIsNoObject_CheckedChanged);
            // 
            // btnCopyPrev
            // 
            this.btnCopyPrev.AutoSize = true;
            this.btnCopyPrev.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnCopyPrev.BackgroundImage = (System.Drawing.Image)resources.GetObject("btnCopyPrev.BackgroundImage");
            this.btnCopyPrev.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnCopyPrev.BackgroundSize = 0;
            this.btnCopyPrev.DisabledImage = null;
            this.btnCopyPrev.EnabledImage = null;
            this.btnCopyPrev.FillColor = System.Drawing.Color.Transparent;
            this.btnCopyPrev.FillColor2 = System.Drawing.Color.Transparent;
            this.linerPanel1.SetHorizontalDock(this.btnCopyPrev, LinerPanelHorizontalDock.Left);
            this.btnCopyPrev.Location = new System.Drawing.Point(0, 0);
            this.btnCopyPrev.Name = "btnCopyPrev";
            this.btnCopyPrev.Size = new System.Drawing.Size(125, 30);
            this.btnCopyPrev.Style = Ralvero.Common.UI.ButtonStyle.Normal;
            this.btnCopyPrev.TabIndex = 5;
            this.btnCopyPrev.Text = "||前画像のラベルをコピー||";
            this.btnCopyPrev.UseVisualStyleBackColor = true;
            this.linerPanel1.SetVerticalDock(this.btnCopyPrev, LinerPanelVerticalDock.Fill);
            this.btnCopyPrev.Click += new System.EventHandler(this.btnCopyPrev_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.AutoSize = true;
            this.btnRemove.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnRemove.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnRemove.BackgroundImage")));
            this.btnRemove.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnRemove.BackgroundSize = 0;
            this.btnRemove.DisabledImage = null;
            this.btnRemove.EnabledImage = null;
            this.btnRemove.FillColor = System.Drawing.Color.Transparent;
            this.btnRemove.FillColor2 = System.Drawing.Color.Transparent;
            this.btnRemove.FlatAppearance.BorderSize = 0;
            this.btnRemove.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.linerPanel4.SetHorizontalDock(this.btnRemove, LinerPanelHorizontalDock.Left);
            this.btnRemove.Image = global::Ralvero.VALVARIO.ObjectAiLearnPlugin.Properties.Resources.Remove20;
            this.btnRemove.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRemove.Location = new System.Drawing.Point(71, 2);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(71, 26);
            this.btnRemove.Style = Ralvero.Common.UI.ButtonStyle.Normal;
            this.btnRemove.TabIndex = 3;
            this.btnRemove.Text = "||削除||";
            this.btnRemove.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRemove.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnRemove.UseVisualStyleBackColor = true;
            this.linerPanel4.SetVerticalDock(this.btnRemove, LinerPanelVerticalDock.Center);
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.AutoSize = true;
            this.btnAdd.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnAdd.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAdd.BackgroundImage")));
            this.btnAdd.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnAdd.BackgroundSize = 0;
            this.btnAdd.DisabledImage = null;
            this.btnAdd.EnabledImage = null;
            this.btnAdd.FillColor = System.Drawing.Color.Transparent;
            this.btnAdd.FillColor2 = System.Drawing.Color.Transparent;
            this.btnAdd.FlatAppearance.BorderSize = 0;
            this.btnAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.linerPanel4.SetHorizontalDock(this.btnAdd, LinerPanelHorizontalDock.Left);
            this.btnAdd.Image = global::Ralvero.VALVARIO.ObjectAiLearnPlugin.Properties.Resources.Add20;
            this.btnAdd.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAdd.Location = new System.Drawing.Point(0, 2);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(71, 26);
            this.btnAdd.Style = Ralvero.Common.UI.ButtonStyle.Normal;
            this.btnAdd.TabIndex = 2;
            this.btnAdd.Text = "||追加||";
            this.btnAdd.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAdd.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnAdd.UseVisualStyleBackColor = true;
            this.linerPanel4.SetVerticalDock(this.btnAdd, LinerPanelVerticalDock.Center);
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // dgv
            // 
            this.dgv.AllowUserToAddRows = false;
            this.dgv.AllowUserToDeleteRows = false;
            this.dgv.AllowUserToResizeColumns = false;
            this.dgv.AllowUserToResizeRows = false;
            this.dgv.BorderColor = System.Drawing.SystemColors.ControlDarkDark;
            this.dgv.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgv.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.dgv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colNo,
            this.colName});
            this.dgv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv.DoubleBuffered = true;
            this.dgv.HideSelection = false;
            this.dgv.Location = new System.Drawing.Point(0, 60);
            gridMouseOverCellStyle1.BackColor = System.Drawing.Color.Empty;
            gridMouseOverCellStyle1.ColumnFrozenIgnore = false;
            gridMouseOverCellStyle1.ForeColor = System.Drawing.Color.Empty;
            gridMouseOverCellStyle1.RowFrozenIgnore = false;
            gridMouseOverCellStyle1.SelectionBackColor = System.Drawing.Color.Empty;
            gridMouseOverCellStyle1.SelectionForeColor = System.Drawing.Color.Empty;
            gridMouseOverCellStyle1.Target = DataGridViewMouseOverCellStyleTarget.Row;
            this.dgv.MouseOverCellStyle = gridMouseOverCellStyle1;
            this.dgv.MultiSelect = false;
            this.dgv.Name = "dgv";
            this.dgv.ReadOnlyCellSkip = false;
            this.dgv.RowHeadersVisible = false;
            this.dgv.RowTemplate.Height = 28;
            this.dgv.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv.ShowCellErrors = false;
            this.dgv.ShowEditingIcon = false;
            this.dgv.Size = new System.Drawing.Size(990, 545);
            gridSortOption1.ValueEmptyIsLast = false;
            this.dgv.SortOption = gridSortOption1;
            this.dgv.TabIndex = 7;
            this.dgv.UseEditMenu = false;
            this.dgv.VisualStyle = Ralvero.VALVARIO.KMLib.Controls.DataGridViewVisualStyle.Helm;
            this.dgv.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_CellValueChanged);
            this.dgv.SelectionChanged += new System.EventHandler(this.dgv_SelectionChanged);
            // 
            // colNo
            // 
            this.colNo.Frozen = true;
            this.colNo.HeaderText = "No";
            this.colNo.Name = "colNo";
            this.colNo.ReadOnly = true;
            this.colNo.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colNo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colNo.Width = 50;
            // 
            // colName
            // 
            this.colName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            gridCellStyle1.BackColor = System.Drawing.Color.White;
            gridCellStyle1.ForeColor = System.Drawing.Color.Black;
            this.colName.DefaultCellStyle = gridCellStyle1;
            this.colName.HeaderText = "||ラベル名称||";
            this.colName.Name = "colName";
            this.colName.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // editor
            // 
            this.editor.ConfigToCtl += new System.EventHandler(this.editor_ConfigToCtl);
            this.editor.CtlToConfig += new System.EventHandler(this.editor_CtlToConfig);
            this.editor.Validate += new System.EventHandler(this.editor_Validate);
            this.editor.AfterUpdate += new System.EventHandler(this.editor_AfterUpdate);
            // 
            // linerPanel1
            // 
            this.linerPanel1.Controls.Add(this.btnCopyPrev);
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
            this.linerPanel1.Size = new System.Drawing.Size(990, 30);
            this.linerPanel1.TabIndex = 8;
            this.linerPanel1.UnderlineColor = System.Drawing.SystemColors.ControlDark;
            this.linerPanel1.UnderlineVisible = false;
            // 
            // LabelEditListCtl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.dgv);
            this.Controls.Add(this.linerPanel4);
            this.Controls.Add(this.linerPanel1);
            this.Name = "LabelEditListCtl";
            this.Size = new System.Drawing.Size(990, 605);
            this.linerPanel4.ResumeLayout(false);
            this.linerPanel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
            this.linerPanel1.ResumeLayout(false);
            this.linerPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
