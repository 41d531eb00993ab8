namespace Ralvero.VALVARIO.McAccidentStatusPlugin.Forms
{
    partial class McAccidentEditForm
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

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            Ralvero.VALVARIO.McAccidentStatusPlugin.Documents.McAccidentDocumentCondition mcAccidentDocumentCondition1 = new Ralvero.VALVARIO.McAccidentStatusPlugin.Documents.McAccidentDocumentCondition();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(McAccidentEditForm));
            this.ctrlMcInfo = new Ralvero.VALVARIO.KMLib.TimeBasedMaintenances.McMaintenanceInfoCtrl();
            this.pnlAnchor = new System.Windows.Forms.Panel();
            this.ctrlMcAccident = new Ralvero.VALVARIO.McAccidentStatusPlugin.Ctrls.McAccidentCtrl();
            this.btnComplete = new Ralvero.VALVARIO.KMLib.Controls.KmButton();
            this.panel15 = new System.Windows.Forms.Panel();
            this.btnCancel = new Ralvero.VALVARIO.KMLib.Controls.KmButton();
            this.btnStart = new Ralvero.VALVARIO.KMLib.Controls.KmButton();
            this.btnSave = new Ralvero.VALVARIO.KMLib.Controls.KmButton();
            this.pnlMenu.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.pnlAnchor.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMenu
            // 
            this.pnlMenu.Controls.Add(this.btnSave);
            this.pnlMenu.Controls.Add(this.btnStart);
            this.pnlMenu.Controls.Add(this.btnComplete);
            this.pnlMenu.Controls.Add(this.panel15);
            this.pnlMenu.Controls.Add(this.btnCancel);
            this.pnlMenu.Location = new System.Drawing.Point(0, 589);
            this.pnlMenu.Size = new System.Drawing.Size(784, 40);
            // 
            // pnlMain
            // 
            this.pnlMain.AutoScroll = true;
            this.pnlMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlMain.Controls.Add(this.pnlAnchor);
            this.pnlMain.Controls.Add(this.ctrlMcInfo);
            this.pnlMain.Size = new System.Drawing.Size(784, 581);
            // 
            // ctrlMcInfo
            // 
            this.ctrlMcInfo.AutoSize = true;
            this.ctrlMcInfo.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ctrlMcInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.ctrlMcInfo.IsAllDisplayed = true;
            this.ctrlMcInfo.Location = new System.Drawing.Point(0, 0);
            this.ctrlMcInfo.MinimumSize = new System.Drawing.Size(600, 0);
            this.ctrlMcInfo.Name = "ctrlMcInfo";
            this.ctrlMcInfo.Size = new System.Drawing.Size(784, 100);
            this.ctrlMcInfo.TabIndex = 6;
            // 
            // pnlAnchor
            // 
            this.pnlAnchor.AutoScroll = true;
            this.pnlAnchor.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlAnchor.Controls.Add(this.ctrlMcAccident);
            this.pnlAnchor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlAnchor.Location = new System.Drawing.Point(0, 100);
            this.pnlAnchor.Name = "pnlAnchor";
            this.pnlAnchor.Size = new System.Drawing.Size(784, 481);
            this.pnlAnchor.TabIndex = 7;
            // 
            // ctrlMcAccident
            // 
            this.ctrlMcAccident.AutoSize = true;
            this.ctrlMcAccident.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ctrlMcAccident.Dock = System.Windows.Forms.DockStyle.Top;
            this.ctrlMcAccident.DocumentCondition = mcAccidentDocumentCondition1;
            this.ctrlMcAccident.Location = new System.Drawing.Point(0, 0);
            this.ctrlMcAccident.Mode = Ralvero.VALVARIO.McAccidentStatusPlugin.Ctrls.McAccidentCtrlMode.EditableWhenStart;
            this.ctrlMcAccident.Name = "ctrlMcAccident";
            this.ctrlMcAccident.Size = new System.Drawing.Size(784, 400);
            this.ctrlMcAccident.TabIndex = 2;
            // 
            // btnComplete
            // 
            this.btnComplete.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnComplete.BackgroundImage")));
            this.btnComplete.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnComplete.BackgroundSize = 0;
            this.btnComplete.DisabledImage = null;
            this.btnComplete.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnComplete.EnabledImage = null;
            this.btnComplete.FillColor = System.Drawing.Color.Transparent;
            this.btnComplete.FillColor2 = System.Drawing.Color.Transparent;
            this.btnComplete.Location = new System.Drawing.Point(572, 2);
            this.btnComplete.Name = "btnComplete";
            this.btnComplete.Size = new System.Drawing.Size(100, 36);
            this.btnComplete.Style = Ralvero.Common.UI.ButtonStyle.Normal;
            this.btnComplete.TabIndex = 4;
            this.btnComplete.Text = "||完了||";
            this.btnComplete.UseVisualStyleBackColor = true;
            this.btnComplete.Click += new System.EventHandler(this.btnComplete_Click);
            // 
            // panel15
            // 
            this.panel15.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel15.Location = new System.Drawing.Point(672, 2);
            this.panel15.Name = "panel15";
            this.panel15.Size = new System.Drawing.Size(10, 36);
            this.panel15.TabIndex = 5;
            // 
            // btnCancel
            // 
            this.btnCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCancel.BackgroundImage")));
            this.btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCancel.BackgroundSize = 0;
            this.btnCancel.DisabledImage = null;
            this.btnCancel.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnCancel.EnabledImage = null;
            this.btnCancel.FillColor = System.Drawing.Color.Transparent;
            this.btnCancel.FillColor2 = System.Drawing.Color.Transparent;
            this.btnCancel.Location = new System.Drawing.Point(682, 2);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 36);
            this.btnCancel.Style = Ralvero.Common.UI.ButtonStyle.Normal;
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "***";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnStart
            // 
            this.btnStart.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnStart.BackgroundImage")));
            this.btnStart.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnStart.BackgroundSize = 0;
            this.btnStart.DisabledImage = null;
            this.btnStart.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnStart.EnabledImage = null;
            this.btnStart.FillColor = System.Drawing.Color.Transparent;
            this.btnStart.FillColor2 = System.Drawing.Color.Transparent;
            this.btnStart.Location = new System.Drawing.Point(472, 2);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(100, 36);
            this.btnStart.Style = Ralvero.Common.UI.ButtonStyle.Normal;
            this.btnStart.TabIndex = 7;
            this.btnStart.Text = "||開始||";
            this.btnStart.UseVisualStyleBackColor = true;
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // btnSave
            // 
            this.btnSave.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSave.BackgroundImage")));
            this.btnSave.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSave.BackgroundSize = 0;
            this.btnSave.DisabledImage = null;
            this.btnSave.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnSave.EnabledImage = null;
            this.btnSave.FillColor = System.Drawing.Color.Transparent;
            this.btnSave.FillColor2 = System.Drawing.Color.Transparent;
            this.btnSave.Location = new System.Drawing.Point(2, 2);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(100, 36);
            this.btnSave.Style = Ralvero.Common.UI.ButtonStyle.Normal;
            this.btnSave.TabIndex = 9;
            this.btnSave.Text = "||保存||";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // McAccidentEditForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(784, 629);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.Name = "McAccidentEditForm";
            this.Text = "||故障状況編集||";
            this.Shown += new System.EventHandler(this.McAccidentEditForm_Shown);
            this.pnlMenu.ResumeLayout(false);
            this.pnlMain.ResumeLayout(false);
            this.pnlMain.PerformLayout();
            this.pnlAnchor.ResumeLayout(false);
            this.pnlAnchor.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Ralvero.VALVARIO.KMLib.TimeBasedMaintenances.McMaintenanceInfoCtrl ctrlMcInfo;
        private System.Windows.Forms.Panel pnlAnchor;
        private Ralvero.VALVARIO.KMLib.Controls.KmButton btnStart;
        private Ralvero.VALVARIO.KMLib.Controls.KmButton btnComplete;
        private System.Windows.Forms.Panel panel15;
        private Ralvero.VALVARIO.KMLib.Controls.KmButton btnCancel;
        private Ralvero.VALVARIO.McAccidentStatusPlugin.Ctrls.McAccidentCtrl ctrlMcAccident;
        private Ralvero.VALVARIO.KMLib.Controls.KmButton btnSave;
    }
}
