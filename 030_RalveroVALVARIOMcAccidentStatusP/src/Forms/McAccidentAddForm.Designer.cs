namespace Ralvero.VALVARIO.McAccidentStatusPlugin.Forms
{
    partial class McAccidentAddForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(McAccidentAddForm));
            Ralvero.VALVARIO.McAccidentStatusPlugin.Documents.McAccidentDocumentCondition mcAccidentDocumentCondition1 = new Ralvero.VALVARIO.McAccidentStatusPlugin.Documents.McAccidentDocumentCondition();
            this.btnCancel = new Ralvero.VALVARIO.KMLib.Controls.KmButton();
            this.btnOk = new Ralvero.VALVARIO.KMLib.Controls.KmButton();
            this.panel15 = new System.Windows.Forms.Panel();
            this.ctrlMcInfo = new Ralvero.VALVARIO.KMLib.TimeBasedMaintenances.McMaintenanceInfoCtrl();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ctrlMcAccident = new Ralvero.VALVARIO.McAccidentStatusPlugin.Ctrls.McAccidentCtrl();
            this.pnlMenu.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMenu
            // 
            this.pnlMenu.Controls.Add(this.btnOk);
            this.pnlMenu.Controls.Add(this.panel15);
            this.pnlMenu.Controls.Add(this.btnCancel);
            this.pnlMenu.Location = new System.Drawing.Point(0, 1081);
            this.pnlMenu.Size = new System.Drawing.Size(799, 40);
            // 
            // pnlMain
            // 
            this.pnlMain.AutoSize = true;
            this.pnlMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlMain.Controls.Add(this.panel1);
            this.pnlMain.Controls.Add(this.ctrlMcInfo);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlMain.Size = new System.Drawing.Size(799, 275);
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
            this.btnCancel.Location = new System.Drawing.Point(697, 2);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 36);
            this.btnCancel.Style = Ralvero.Common.UI.ButtonStyle.Normal;
            this.btnCancel.TabIndex = 0;
            this.btnCancel.Text = "||キャンセル||";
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
            this.btnOk.Location = new System.Drawing.Point(587, 2);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(100, 36);
            this.btnOk.Style = Ralvero.Common.UI.ButtonStyle.Normal;
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // panel15
            // 
            this.panel15.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel15.Location = new System.Drawing.Point(687, 2);
            this.panel15.Name = "panel15";
            this.panel15.Size = new System.Drawing.Size(10, 36);
            this.panel15.TabIndex = 2;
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
            this.ctrlMcInfo.Size = new System.Drawing.Size(799, 100);
            this.ctrlMcInfo.TabIndex = 1;
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.AutoSize = true;
            this.panel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panel1.Controls.Add(this.ctrlMcAccident);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 100);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(799, 175);
            this.panel1.TabIndex = 2;
            // 
            // ctrlMcAccident
            // 
            this.ctrlMcAccident.AutoSize = true;
            this.ctrlMcAccident.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ctrlMcAccident.Dock = System.Windows.Forms.DockStyle.Top;
            this.ctrlMcAccident.DocumentCondition = mcAccidentDocumentCondition1;
            this.ctrlMcAccident.Location = new System.Drawing.Point(0, 0);
            this.ctrlMcAccident.Mode = Ralvero.VALVARIO.McAccidentStatusPlugin.Ctrls.McAccidentCtrlMode.EditableWhenAdd;
            this.ctrlMcAccident.Name = "ctrlMcAccident";
            this.ctrlMcAccident.Size = new System.Drawing.Size(799, 175);
            this.ctrlMcAccident.TabIndex = 0;
            // 
            // McAccidentAddForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(799, 1121);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.Name = "McAccidentAddForm";
            this.Text = "||故障状況追加||";
            this.pnlMenu.ResumeLayout(false);
            this.pnlMain.ResumeLayout(false);
            this.pnlMain.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Ralvero.VALVARIO.KMLib.Controls.KmButton btnOk;
        private System.Windows.Forms.Panel panel15;
        private Ralvero.VALVARIO.KMLib.Controls.KmButton btnCancel;
        private Ralvero.VALVARIO.KMLib.TimeBasedMaintenances.McMaintenanceInfoCtrl ctrlMcInfo;
        private System.Windows.Forms.Panel panel1;
        private Ralvero.VALVARIO.McAccidentStatusPlugin.Ctrls.McAccidentCtrl ctrlMcAccident;
    }
}
