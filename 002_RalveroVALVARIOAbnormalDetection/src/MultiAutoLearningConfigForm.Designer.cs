using Ralvero.VALVARIO.KMLib.Forms;
using Ralvero.VALVARIO.KMLib.Controls;

namespace Ralvero.VALVARIO.AbnormalDetectionAiPlugin
{
    partial class MultiAutoLearningConfigForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MultiAutoLearningConfigForm));
            this.btnCancel = new KmButton();
            this.btnOk = new KmButton();
            this.header = new AbnormalDetectionAiPlugin.PageHeader();
            this.navigationFrame = new Ralvero.Common.UI.NavigationFrame();
            this.tmrRefresh = new System.Windows.Forms.Timer(this.components);
            this.pnlMenu.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMenu
            // 
            this.pnlMenu.Controls.Add(this.btnOk);
            this.pnlMenu.Controls.Add(this.btnCancel);
            this.pnlMenu.Location = new System.Drawing.Point(0, 721);
            this.pnlMenu.Size = new System.Drawing.Size(1084, 40);
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.navigationFrame);
            this.pnlMain.Controls.Add(this.header);
            this.pnlMain.Size = new System.Drawing.Size(1084, 713);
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
            this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.Location = new System.Drawing.Point(922, 2);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(160, 36);
            this.btnCancel.Style = Ralvero.Common.UI.ButtonStyle.Image;
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "||キャンセル||";
            this.btnCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnOk.BackgroundImage")));
            this.btnOk.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnOk.BackgroundSize = 0;
            this.btnOk.DisabledImage = null;
            this.btnOk.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnOk.EnabledImage = null;
            this.btnOk.FillColor = System.Drawing.Color.Transparent;
            this.btnOk.FillColor2 = System.Drawing.Color.Transparent;
            this.btnOk.Image = ((System.Drawing.Image)(resources.GetObject("btnOk.Image")));
            this.btnOk.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOk.Location = new System.Drawing.Point(762, 2);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(160, 36);
            this.btnOk.Style = Ralvero.Common.UI.ButtonStyle.Image;
            this.btnOk.TabIndex = 3;
            this.btnOk.Text = "OK";
            this.btnOk.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // header
            // 
            this.header.AutoSize = true;
            this.header.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.header.Dock = System.Windows.Forms.DockStyle.Top;
            this.header.Location = new System.Drawing.Point(0, 0);
            this.header.MinimumSize = new System.Drawing.Size(600, 0);
            this.header.Name = "header";
            this.header.Size = new System.Drawing.Size(1084, 113);
            this.header.TabIndex = 0;
            // 
            // navigationFrame
            // 
            this.navigationFrame.Dock = System.Windows.Forms.DockStyle.Fill;
            this.navigationFrame.Location = new System.Drawing.Point(0, 113);
            this.navigationFrame.Margin = new System.Windows.Forms.Padding(0);
            this.navigationFrame.Name = "navigationFrame";
            this.navigationFrame.Padding = new System.Windows.Forms.Padding(0, 8, 0, 8);
            this.navigationFrame.Size = new System.Drawing.Size(1084, 600);
            this.navigationFrame.TabIndex = 14;
            this.navigationFrame.Navigating += new System.EventHandler<Common.UI.NavigationFrame.NavigatingEventArgs>(this.navigationFrame_Navigating);
            // 
            // tmrRefresh
            // 
            this.tmrRefresh.Enabled = true;
            this.tmrRefresh.Interval = 200;
            this.tmrRefresh.Tick += new System.EventHandler(this.tmrRefresh_Tick);
            // 
            // MultiAutoLearningConfigForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1084, 761);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.Name = "MultiAutoLearningConfigForm";
            this.Text = "||異常検知AI自動作成のパラメータ設定||";
            this.Load += new System.EventHandler(this.ItemSelectFormBase_Load);
            this.pnlMenu.ResumeLayout(false);
            this.pnlMain.ResumeLayout(false);
            this.pnlMain.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private PageHeader header;
        private KmButton btnCancel;
        private Common.UI.NavigationFrame navigationFrame;
        private System.Windows.Forms.Timer tmrRefresh;
        private KmButton btnOk;
    }
}
