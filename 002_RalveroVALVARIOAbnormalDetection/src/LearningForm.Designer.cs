using Ralvero.Common.UI;
using Ralvero.VALVARIO.KMV.Controls;

namespace Ralvero.VALVARIO.AbnormalDetectionAiPlugin
{
    partial class LearningForm
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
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

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LearningForm));
            this.navigationFrame = new Ralvero.Common.UI.NavigationFrame();
            this.tmrRefresh = new System.Windows.Forms.Timer(this.components);
            this.checkablePanel1 = new CheckablePanel();
            this.lblInfo = new System.Windows.Forms.Label();
            this.header = new AbnormalDetectionAiPlugin.PageHeader();
            this.pnlConfig.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.checkablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlConfig
            // 
            this.pnlConfig.BackColor = System.Drawing.Color.Transparent;
            this.pnlConfig.Controls.Add(this.checkablePanel1);
            this.pnlConfig.Location = new System.Drawing.Point(0, 0);
            this.pnlConfig.Size = new System.Drawing.Size(250, 754);
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.navigationFrame);
            this.pnlMain.Controls.Add(this.header);
            this.pnlMain.Location = new System.Drawing.Point(260, 0);
            this.pnlMain.Size = new System.Drawing.Size(953, 754);
            // 
            // pnlBottom
            // 
            this.pnlBottom.Location = new System.Drawing.Point(0, 754);
            this.pnlBottom.Size = new System.Drawing.Size(1213, 0);
            // 
            // navigationFrame
            // 
            this.navigationFrame.Dock = System.Windows.Forms.DockStyle.Fill;
            this.navigationFrame.Location = new System.Drawing.Point(0, 113);
            this.navigationFrame.Margin = new System.Windows.Forms.Padding(0);
            this.navigationFrame.Name = "navigationFrame";
            this.navigationFrame.Padding = new System.Windows.Forms.Padding(0, 8, 0, 8);
            this.navigationFrame.Size = new System.Drawing.Size(953, 641);
            this.navigationFrame.TabIndex = 13;
            this.navigationFrame.Navigating += new System.EventHandler<Common.UI.NavigationFrame.NavigatingEventArgs>(this.navigationFrame_Navigating);
            // 
            // tmrRefresh
            // 
            this.tmrRefresh.Enabled = true;
            this.tmrRefresh.Interval = 200;
            this.tmrRefresh.Tick += new System.EventHandler(this.tmrRefresh_Tick);
            // 
            // checkablePanel1
            // 
            this.checkablePanel1.AutoSize = true;
            this.checkablePanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.checkablePanel1.Controls.Add(this.lblInfo);
            this.checkablePanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.checkablePanel1.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.checkablePanel1.Location = new System.Drawing.Point(6, 6);
            this.checkablePanel1.Margin = new System.Windows.Forms.Padding(0);
            this.checkablePanel1.Name = "checkablePanel1";
            this.checkablePanel1.Padding = new System.Windows.Forms.Padding(10, 32, 0, 0);
            this.checkablePanel1.Size = new System.Drawing.Size(238, 47);
            this.checkablePanel1.TabIndex = 60;
            this.checkablePanel1.Text = "||情報||";
            this.checkablePanel1.TitleCheckBoxVisible = false;
            this.checkablePanel1.TitleChecked = true;
            // 
            // lblInfo
            // 
            this.lblInfo.AutoSize = true;
            this.lblInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblInfo.Location = new System.Drawing.Point(10, 32);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(31, 15);
            this.lblInfo.TabIndex = 15;
            this.lblInfo.Text = "***";
            this.lblInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // header
            // 
            this.header.AutoSize = true;
            this.header.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.header.Dock = System.Windows.Forms.DockStyle.Top;
            this.header.Location = new System.Drawing.Point(0, 0);
            this.header.MinimumSize = new System.Drawing.Size(600, 0);
            this.header.Name = "header";
            this.header.Size = new System.Drawing.Size(953, 113);
            this.header.TabIndex = 14;
            // 
            // LearningForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1213, 754);
            this.ConfigTitleVisible = false;
            this.ConfigToolPanelVisible = false;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "LearningForm";
            this.Text = "||異常検知AI||";
            this.ToolPanelVisible = false;
            this.Load += new System.EventHandler(this.LearningForm_Load);
            this.pnlConfig.ResumeLayout(false);
            this.pnlConfig.PerformLayout();
            this.pnlMain.ResumeLayout(false);
            this.pnlMain.PerformLayout();
            this.checkablePanel1.ResumeLayout(false);
            this.checkablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private NavigationFrame navigationFrame;
        private System.Windows.Forms.Timer tmrRefresh;
        private CheckablePanel checkablePanel1;
        private System.Windows.Forms.Label lblInfo;
        private PageHeader header;
    }
}
