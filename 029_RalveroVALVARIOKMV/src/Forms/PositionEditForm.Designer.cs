namespace Ralvero.VALVARIO.KMV.Forms
{
    partial class PositionEditForm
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
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblTarget = new System.Windows.Forms.Label();
            this.lblLat = new System.Windows.Forms.Label();
            this.txtLat = new System.Windows.Forms.TextBox();
            this.lblLng = new System.Windows.Forms.Label();
            this.txtLng = new System.Windows.Forms.TextBox();
            this.btnSelect = new Ralvero.VALVARIO.KMLib.Controls.KmButton();
            this.btnRegister = new Ralvero.VALVARIO.KMLib.Controls.KmButton();
            this.btnDelete = new Ralvero.VALVARIO.KMLib.Controls.KmButton();
            this.SuspendLayout();
            this.lblTitle.Location = new System.Drawing.Point(12, 12);
            this.lblTitle.Size = new System.Drawing.Size(120, 23);
            this.lblTarget.Location = new System.Drawing.Point(138, 12);
            this.lblTarget.Size = new System.Drawing.Size(240, 23);
            this.lblLat.Location = new System.Drawing.Point(12, 44);
            this.lblLat.Size = new System.Drawing.Size(120, 23);
            this.lblLat.Text = "Lat";
            this.txtLat.Location = new System.Drawing.Point(138, 44);
            this.txtLat.Size = new System.Drawing.Size(160, 23);
            this.lblLng.Location = new System.Drawing.Point(12, 76);
            this.lblLng.Size = new System.Drawing.Size(120, 23);
            this.lblLng.Text = "Lng";
            this.txtLng.Location = new System.Drawing.Point(138, 76);
            this.txtLng.Size = new System.Drawing.Size(160, 23);
            this.btnSelect.Location = new System.Drawing.Point(384, 10);
            this.btnSelect.Size = new System.Drawing.Size(90, 27);
            this.btnSelect.Text = "...";
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            this.btnRegister.Location = new System.Drawing.Point(288, 112);
            this.btnRegister.Size = new System.Drawing.Size(90, 27);
            this.btnRegister.Text = "OK";
            this.btnRegister.Click += new System.EventHandler(this.btnRegister_Click);
            this.btnDelete.Location = new System.Drawing.Point(384, 112);
            this.btnDelete.Size = new System.Drawing.Size(90, 27);
            this.btnDelete.Text = "X";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            this.ClientSize = new System.Drawing.Size(486, 151);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.lblTarget);
            this.Controls.Add(this.lblLat);
            this.Controls.Add(this.txtLat);
            this.Controls.Add(this.lblLng);
            this.Controls.Add(this.txtLng);
            this.Controls.Add(this.btnSelect);
            this.Controls.Add(this.btnRegister);
            this.Controls.Add(this.btnDelete);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.PositionEditForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblTarget;
        private System.Windows.Forms.Label lblLat;
        private System.Windows.Forms.TextBox txtLat;
        private System.Windows.Forms.Label lblLng;
        private System.Windows.Forms.TextBox txtLng;
        private Ralvero.VALVARIO.KMLib.Controls.KmButton btnSelect;
        private Ralvero.VALVARIO.KMLib.Controls.KmButton btnRegister;
        private Ralvero.VALVARIO.KMLib.Controls.KmButton btnDelete;
    }
}
