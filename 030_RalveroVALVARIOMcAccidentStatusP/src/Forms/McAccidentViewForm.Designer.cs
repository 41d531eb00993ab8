namespace Ralvero.VALVARIO.McAccidentStatusPlugin.Forms
{
    partial class McAccidentViewForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(McAccidentViewForm));
            this.ctrlMcInfo = new Ralvero.VALVARIO.KMLib.TimeBasedMaintenances.McMaintenanceInfoCtrl();
            this.pnlAnchor = new System.Windows.Forms.Panel();
            this.ctrlMcAccident = new Ralvero.VALVARIO.McAccidentStatusPlugin.Ctrls.McAccidentCtrl();
            this.btnClose = new Ralvero.VALVARIO.KMLib.Controls.KmButton();
            this.pnlMenu.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.pnlAnchor.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMenu
            // 
            this.pnlMenu.Controls.Add(this.btnClose);
            this.pnlMenu.Location = new System.Drawing.Point(0, 765);
            this.pnlMenu.Size = new System.Drawing.Size(800, 40);
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.pnlAnchor);
            this.pnlMain.Controls.Add(this.ctrlMcInfo);
            this.pnlMain.Size = new System.Drawing.Size(800, 757);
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
            this.ctrlMcInfo.Size = new System.Drawing.Size(800, 100);
            this.ctrlMcInfo.TabIndex = 5;
            // 
            // pnlAnchor
            // 
            this.pnlAnchor.AutoScroll = true;
            this.pnlAnchor.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlAnchor.Controls.Add(this.ctrlMcAccident);
            this.pnlAnchor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlAnchor.Location = new System.Drawing.Point(0, 100);
            this.pnlAnchor.Name = "pnlAnchor";
            this.pnlAnchor.Size = new System.Drawing.Size(800, 657);
            this.pnlAnchor.TabIndex = 6;
            // 
            // ctrlMcAccident
            // 
            this.ctrlMcAccident.AutoSize = true;
            this.ctrlMcAccident.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ctrlMcAccident.Dock = System.Windows.Forms.DockStyle.Top;
            this.ctrlMcAccident.DocumentCondition = mcAccidentDocumentCondition1;
            this.ctrlMcAccident.Location = new System.Drawing.Point(0, 0);
            this.ctrlMcAccident.Mode = Ralvero.VALVARIO.McAccidentStatusPlugin.Ctrls.McAccidentCtrlMode.ReadOnlyWhenCompleted;
            this.ctrlMcAccident.Name = "ctrlMcAccident";
            this.ctrlMcAccident.Size = new System.Drawing.Size(800, 604);
            this.ctrlMcAccident.TabIndex = 2;
            // 
            // btnClose
            // 
            this.btnClose.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnClose.BackgroundImage")));
            this.btnClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnClose.BackgroundSize = 0;
            this.btnClose.DisabledImage = null;
            this.btnClose.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnClose.EnabledImage = null;
            this.btnClose.FillColor = System.Drawing.Color.Transparent;
            this.btnClose.FillColor2 = System.Drawing.Color.Transparent;
            this.btnClose.Location = new System.Drawing.Point(698, 2);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(100, 36);
            this.btnClose.Style = Ralvero.Common.UI.ButtonStyle.Normal;
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "||閉じる||";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // McAccidentViewForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(800, 805);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.Name = "McAccidentViewForm";
            this.Text = "||故障状況確認||";
            this.Load += new System.EventHandler(this.McAccidentViewForm_Load);
            this.Shown += new System.EventHandler(this.McAccidentViewForm_Shown);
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
        private Ralvero.VALVARIO.KMLib.Controls.KmButton btnClose;
        private Ralvero.VALVARIO.McAccidentStatusPlugin.Ctrls.McAccidentCtrl ctrlMcAccident;
    }
}
