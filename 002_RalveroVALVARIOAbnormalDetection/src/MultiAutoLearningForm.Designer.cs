namespace Ralvero.VALVARIO.AbnormalDetectionAiPlugin
{
    partial class MultiAutoLearningForm
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージリソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MultiAutoLearningForm));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            Ralvero.Common.UI.DataGridViewMouseOverCellStyle dataGridViewMouseOverCellStyle1 = new Ralvero.Common.UI.DataGridViewMouseOverCellStyle();
            Ralvero.Common.UI.DataGridViewSortOption dataGridViewSortOption1 = new Ralvero.Common.UI.DataGridViewSortOption();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.btnItemSelect = new Ralvero.VALVARIO.KMLib.Controls.KmButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnMcSelect = new Ralvero.VALVARIO.KMLib.Controls.KmButton();
            this.btnConfigEdit = new Ralvero.VALVARIO.KMLib.Controls.KmButton();
            this.lblName = new System.Windows.Forms.Label();
            this.btnSend = new Ralvero.VALVARIO.KMLib.Controls.PrimaryButton();
            this.linerPanel1 = new Ralvero.Common.UI.LinerPanel();
            this.dgv = new Ralvero.VALVARIO.KMLib.Controls.KmDataGridView();
            this.clmCountry = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmCompany = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmFactory = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmBuilding = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmLineName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmSerialNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmLearning = new Ralvero.Common.UI.DataGridViewCheckBoxExColumn();
            this.clmState = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.editor = new Ralvero.Common.UI.Editor(this.components);
            this.btnItemRefresh = new Ralvero.VALVARIO.KMLib.Controls.KmButton();
            this.pnlTool.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.linerPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlConfig
            // 
            this.pnlConfig.BackColor = System.Drawing.Color.Transparent;
            this.pnlConfig.Location = new System.Drawing.Point(0, 0);
            this.pnlConfig.Size = new System.Drawing.Size(250, 713);
            // 
            // pnlTool
            // 
            this.pnlTool.Controls.Add(this.btnConfigEdit);
            this.pnlTool.Controls.Add(this.btnMcSelect);
            this.pnlTool.Controls.Add(this.panel1);
            this.pnlTool.Controls.Add(this.btnItemRefresh);
            this.pnlTool.Controls.Add(this.btnItemSelect);
            this.pnlTool.Size = new System.Drawing.Size(1213, 34);
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.dgv);
            this.pnlMain.Controls.Add(this.linerPanel1);
            this.pnlMain.Controls.Add(this.lblName);
            this.pnlMain.Location = new System.Drawing.Point(0, 38);
            this.pnlMain.Size = new System.Drawing.Size(1213, 716);
            // 
            // pnlBottom
            // 
            this.pnlBottom.Location = new System.Drawing.Point(0, 754);
            this.pnlBottom.Size = new System.Drawing.Size(1213, 0);
            // 
            // btnItemSelect
            // 
            this.btnItemSelect.AutoSize = true;
            this.btnItemSelect.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnItemSelect.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnItemSelect.BackgroundImage")));
            this.btnItemSelect.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnItemSelect.BackgroundSize = 0;
            this.btnItemSelect.DisabledImage = null;
            this.btnItemSelect.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnItemSelect.EnabledImage = null;
            this.btnItemSelect.FillColor = System.Drawing.Color.Transparent;
            this.btnItemSelect.FillColor2 = System.Drawing.Color.Transparent;
            this.btnItemSelect.FlatAppearance.BorderSize = 0;
            this.btnItemSelect.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnItemSelect.Location = new System.Drawing.Point(2, 2);
            this.btnItemSelect.Margin = new System.Windows.Forms.Padding(4);
            this.btnItemSelect.MinimumSize = new System.Drawing.Size(120, 0);
            this.btnItemSelect.Name = "btnItemSelect";
            this.btnItemSelect.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.btnItemSelect.Size = new System.Drawing.Size(133, 30);
            this.btnItemSelect.Style = Ralvero.Common.UI.ButtonStyle.Normal;
            this.btnItemSelect.TabIndex = 3;
            this.btnItemSelect.Text = "||学習設定選択||";
            this.btnItemSelect.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnItemSelect.UseVisualStyleBackColor = true;
            this.btnItemSelect.Click += new System.EventHandler(this.btnItemSelect_Click);
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(268, 2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(20, 30);
            this.panel1.TabIndex = 4;
            // 
            // btnMcSelect
            // 
            this.btnMcSelect.AutoSize = true;
            this.btnMcSelect.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnMcSelect.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnMcSelect.BackgroundImage")));
            this.btnMcSelect.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnMcSelect.BackgroundSize = 0;
            this.btnMcSelect.DisabledImage = null;
            this.btnMcSelect.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnMcSelect.EnabledImage = null;
            this.btnMcSelect.FillColor = System.Drawing.Color.Transparent;
            this.btnMcSelect.FillColor2 = System.Drawing.Color.Transparent;
            this.btnMcSelect.FlatAppearance.BorderSize = 0;
            this.btnMcSelect.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnMcSelect.Location = new System.Drawing.Point(288, 2);
            this.btnMcSelect.Margin = new System.Windows.Forms.Padding(4);
            this.btnMcSelect.MinimumSize = new System.Drawing.Size(120, 0);
            this.btnMcSelect.Name = "btnMcSelect";
            this.btnMcSelect.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.btnMcSelect.Size = new System.Drawing.Size(120, 30);
            this.btnMcSelect.Style = Ralvero.Common.UI.ButtonStyle.Normal;
            this.btnMcSelect.TabIndex = 5;
            this.btnMcSelect.Text = "||設備選択||";
            this.btnMcSelect.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnMcSelect.UseVisualStyleBackColor = true;
            this.btnMcSelect.Click += new System.EventHandler(this.btnMcSelect_Click);
            // 
            // btnConfigEdit
            // 
            this.btnConfigEdit.AutoSize = true;
            this.btnConfigEdit.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnConfigEdit.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnConfigEdit.BackgroundImage")));
            this.btnConfigEdit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnConfigEdit.BackgroundSize = 0;
            this.btnConfigEdit.DisabledImage = null;
            this.btnConfigEdit.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnConfigEdit.EnabledImage = null;
            this.btnConfigEdit.FillColor = System.Drawing.Color.Transparent;
            this.btnConfigEdit.FillColor2 = System.Drawing.Color.Transparent;
            this.btnConfigEdit.FlatAppearance.BorderSize = 0;
            this.btnConfigEdit.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnConfigEdit.Location = new System.Drawing.Point(408, 2);
            this.btnConfigEdit.Margin = new System.Windows.Forms.Padding(4);
            this.btnConfigEdit.MinimumSize = new System.Drawing.Size(120, 0);
            this.btnConfigEdit.Name = "btnConfigEdit";
            this.btnConfigEdit.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.btnConfigEdit.Size = new System.Drawing.Size(128, 30);
            this.btnConfigEdit.Style = Ralvero.Common.UI.ButtonStyle.Normal;
            this.btnConfigEdit.TabIndex = 6;
            this.btnConfigEdit.Text = "||パラメータ設定||";
            this.btnConfigEdit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnConfigEdit.UseVisualStyleBackColor = true;
            this.btnConfigEdit.Click += new System.EventHandler(this.btnConfigEdit_Click);
            // 
            // lblName
            // 
            this.lblName.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.lblName.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblName.Font = new System.Drawing.Font("MS UI Gothic", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblName.Location = new System.Drawing.Point(0, 0);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(1213, 40);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "***";
            this.lblName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnSend
            // 
            this.btnSend.BackColor = System.Drawing.Color.Transparent;
            this.btnSend.Font = new System.Drawing.Font("Meiryo UI", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.linerPanel1.SetHorizontalDock(this.btnSend, Ralvero.Common.UI.LinerPanelHorizontalDock.Center);
            this.btnSend.Image = null;
            this.btnSend.Location = new System.Drawing.Point(456, 5);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(300, 60);
            this.btnSend.TabIndex = 3;
            this.btnSend.Text = "||設定をサーバに送信||";
            this.linerPanel1.SetVerticalDock(this.btnSend, Ralvero.Common.UI.LinerPanelVerticalDock.Center);
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // linerPanel1
            // 
            this.linerPanel1.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.linerPanel1.Controls.Add(this.btnSend);
            this.linerPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.linerPanel1.Header.FontSize = 0F;
            this.linerPanel1.Header.ForeColor = System.Drawing.SystemColors.ControlText;
            this.linerPanel1.Header.Padding = new System.Windows.Forms.Padding(0, 0, 4, 0);
            this.linerPanel1.Header.Text = "";
            this.linerPanel1.Header.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linerPanel1.Header.Visible = false;
            this.linerPanel1.Header.Width = 150;
            this.linerPanel1.Location = new System.Drawing.Point(0, 646);
            this.linerPanel1.Name = "linerPanel1";
            this.linerPanel1.Size = new System.Drawing.Size(1213, 70);
            this.linerPanel1.TabIndex = 4;
            this.linerPanel1.UnderlineColor = System.Drawing.SystemColors.ControlDark;
            this.linerPanel1.UnderlineVisible = false;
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
            this.dgv.ColumnHeadersHeight = 50;
            this.dgv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgv.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmCountry,
            this.clmCompany,
            this.clmFactory,
            this.clmBuilding,
            this.clmLineName,
            this.clmName,
            this.clmSerialNo,
            this.clmLearning,
            this.clmState});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv.DefaultCellStyle = dataGridViewCellStyle1;
            this.dgv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv.DoubleBuffered = true;
            this.dgv.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.dgv.HideSelection = false;
            this.dgv.Location = new System.Drawing.Point(0, 40);
            dataGridViewMouseOverCellStyle1.BackColor = System.Drawing.Color.Empty;
            dataGridViewMouseOverCellStyle1.ColumnFrozenIgnore = false;
            dataGridViewMouseOverCellStyle1.ForeColor = System.Drawing.Color.Empty;
            dataGridViewMouseOverCellStyle1.RowFrozenIgnore = false;
            dataGridViewMouseOverCellStyle1.SelectionBackColor = System.Drawing.Color.Empty;
            dataGridViewMouseOverCellStyle1.SelectionForeColor = System.Drawing.Color.Empty;
            dataGridViewMouseOverCellStyle1.Target = Ralvero.Common.UI.DataGridViewMouseOverCellStyleTarget.Cell;
            this.dgv.MouseOverCellStyle = dataGridViewMouseOverCellStyle1;
            this.dgv.MultiSelect = false;
            this.dgv.Name = "dgv";
            this.dgv.ReadOnlyCellSkip = false;
            this.dgv.RowHeadersVisible = false;
            this.dgv.RowTemplate.Height = 50;
            this.dgv.ShowCellErrors = false;
            this.dgv.ShowEditingIcon = false;
            this.dgv.ShowRowErrors = false;
            this.dgv.Size = new System.Drawing.Size(1213, 606);
            dataGridViewSortOption1.ValueEmptyIsLast = false;
            this.dgv.SortOption = dataGridViewSortOption1;
            this.dgv.TabIndex = 5;
            this.dgv.UseEditMenu = false;
            this.dgv.VisualStyle = Ralvero.VALVARIO.KMLib.Controls.DataGridViewVisualStyle.Plain;
            // 
            // clmCountry
            // 
            this.clmCountry.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.clmCountry.HeaderText = "||国名||";
            this.clmCountry.Name = "clmCountry";
            this.clmCountry.ReadOnly = true;
            // 
            // clmCompany
            // 
            this.clmCompany.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.clmCompany.HeaderText = "||社名||";
            this.clmCompany.Name = "clmCompany";
            this.clmCompany.ReadOnly = true;
            // 
            // clmFactory
            // 
            this.clmFactory.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.clmFactory.HeaderText = "||工場名||";
            this.clmFactory.Name = "clmFactory";
            this.clmFactory.ReadOnly = true;
            // 
            // clmBuilding
            // 
            this.clmBuilding.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.clmBuilding.HeaderText = "||建屋||";
            this.clmBuilding.Name = "clmBuilding";
            this.clmBuilding.ReadOnly = true;
            // 
            // clmLineName
            // 
            this.clmLineName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.clmLineName.HeaderText = "||ライン名||";
            this.clmLineName.Name = "clmLineName";
            this.clmLineName.ReadOnly = true;
            // 
            // clmName
            // 
            this.clmName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.clmName.FillWeight = 200F;
            this.clmName.HeaderText = "||設備||";
            this.clmName.Name = "clmName";
            this.clmName.ReadOnly = true;
            // 
            // clmSerialNo
            // 
            this.clmSerialNo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.clmSerialNo.HeaderText = "||機番||";
            this.clmSerialNo.Name = "clmSerialNo";
            this.clmSerialNo.ReadOnly = true;
            // 
            // clmLearning
            // 
            this.clmLearning.FillWeight = 50F;
            this.clmLearning.HeaderText = "||学習有無||";
            this.clmLearning.Name = "clmLearning";
            this.clmLearning.ThreeState = true;
            this.clmLearning.Width = 90;
            // 
            // clmState
            // 
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.clmState.DefaultCellStyle = dataGridViewCellStyle2;
            this.clmState.FillWeight = 200F;
            this.clmState.HeaderText = "||学習状況||";
            this.clmState.Name = "clmState";
            this.clmState.ReadOnly = true;
            this.clmState.Width = 350;
            // 
            // editor
            // 
            this.editor.ConfigToCtl += new System.EventHandler(this.editor_ConfigToCtl);
            this.editor.CtlToConfig += new System.EventHandler(this.editor_CtlToConfig);
            this.editor.Validate += new System.EventHandler(this.editor_Validate);
            // 
            // btnItemRefresh
            // 
            this.btnItemRefresh.AutoSize = true;
            this.btnItemRefresh.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnItemRefresh.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnItemRefresh.BackgroundImage")));
            this.btnItemRefresh.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnItemRefresh.BackgroundSize = 0;
            this.btnItemRefresh.DisabledImage = null;
            this.btnItemRefresh.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnItemRefresh.EnabledImage = null;
            this.btnItemRefresh.FillColor = System.Drawing.Color.Transparent;
            this.btnItemRefresh.FillColor2 = System.Drawing.Color.Transparent;
            this.btnItemRefresh.FlatAppearance.BorderSize = 0;
            this.btnItemRefresh.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnItemRefresh.Location = new System.Drawing.Point(135, 2);
            this.btnItemRefresh.Margin = new System.Windows.Forms.Padding(4);
            this.btnItemRefresh.MinimumSize = new System.Drawing.Size(120, 0);
            this.btnItemRefresh.Name = "btnItemRefresh";
            this.btnItemRefresh.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.btnItemRefresh.Size = new System.Drawing.Size(133, 30);
            this.btnItemRefresh.Style = Ralvero.Common.UI.ButtonStyle.Normal;
            this.btnItemRefresh.TabIndex = 7;
            this.btnItemRefresh.Text = "||学習設定更新||";
            this.btnItemRefresh.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnItemRefresh.UseVisualStyleBackColor = true;
            this.btnItemRefresh.Click += new System.EventHandler(this.btnItemRefresh_Click);
            // 
            // MultiAutoLearningForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1213, 754);
            this.ConfigPanelVisible = false;
            this.ConfigTitleVisible = false;
            this.ConfigToolPanelVisible = false;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MultiAutoLearningForm";
            this.Text = "||異常検知AI自動作成||";
            this.Load += new System.EventHandler(this.MultiAutoLearningForm_Load);
            this.pnlTool.ResumeLayout(false);
            this.pnlTool.PerformLayout();
            this.pnlMain.ResumeLayout(false);
            this.linerPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private KMLib.Controls.KmButton btnMcSelect;
        private System.Windows.Forms.Panel panel1;
        private KMLib.Controls.KmButton btnItemSelect;
        private KMLib.Controls.KmButton btnConfigEdit;
        private System.Windows.Forms.Label lblName;
        private Common.UI.LinerPanel linerPanel1;
        private KMLib.Controls.PrimaryButton btnSend;
        private KMLib.Controls.KmDataGridView dgv;
        private Common.UI.Editor editor;
        private KMLib.Controls.KmButton btnItemRefresh;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmCountry;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmCompany;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmFactory;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmBuilding;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmLineName;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmName;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmSerialNo;
        private Common.UI.DataGridViewCheckBoxExColumn clmLearning;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmState;
    }
}
