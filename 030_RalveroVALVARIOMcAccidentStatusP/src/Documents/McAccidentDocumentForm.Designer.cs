namespace Ralvero.VALVARIO.McAccidentStatusPlugin.Documents
{
    partial class McAccidentDocumentForm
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
        /// デザイナーのサポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            var c = new McAccidentDocumentCondition();

            this.ctrlMcAccident = new Ralvero.VALVARIO.McAccidentStatusPlugin.Ctrls.McAccidentCtrl();
            this.pnlItem.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlItem
            // 
            this.pnlItem.AutoScroll = true;
            this.pnlItem.AutoSize = false;
            this.pnlItem.Controls.Add(this.ctrlMcAccident);
            this.pnlItem.Size = new System.Drawing.Size(1006, 266);
            // 
            // ctrlMcAccident
            // 
            this.ctrlMcAccident.AutoSize = true;
            this.ctrlMcAccident.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ctrlMcAccident.Dock = System.Windows.Forms.DockStyle.Top;
            this.ctrlMcAccident.DocumentCondition = c;
            this.ctrlMcAccident.Location = new System.Drawing.Point(0, 0);
            this.ctrlMcAccident.MinimumSize = new System.Drawing.Size(600, 0);
            this.ctrlMcAccident.Mode = Ralvero.VALVARIO.McAccidentStatusPlugin.Ctrls.McAccidentCtrlMode.ReadOnlyShort;
            this.ctrlMcAccident.Name = "ctrlMcAccident";
            this.ctrlMcAccident.Size = new System.Drawing.Size(989, 480);
            this.ctrlMcAccident.TabIndex = 3;
            // 
            // McAccidentDocumentForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1006, 661);
            this.MaximumSize = new System.Drawing.Size(1200, 2000);
            this.Name = "McAccidentDocumentForm";
            this.Shown += new System.EventHandler(this.McAccidentDocumentForm_Shown);
            this.pnlItem.ResumeLayout(false);
            this.pnlItem.PerformLayout();
            this.pnlMain.ResumeLayout(false);
            this.pnlMain.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Ralvero.VALVARIO.McAccidentStatusPlugin.Ctrls.McAccidentCtrl ctrlMcAccident;
    }
}
