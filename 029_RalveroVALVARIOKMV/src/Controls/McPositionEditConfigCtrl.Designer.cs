using Ralvero.Common.UI;
using Ralvero.VALVARIO.KMLib.Controls;

namespace Ralvero.VALVARIO.KMV.Controls {
    partial class McPositionEditConfigCtrl {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(McPositionEditConfigCtrl));
            this.panel3 = new System.Windows.Forms.Panel();
            this.map = new Ralvero.VALVARIO.KMLib.Controls.McMapView();
            this.linerPanel2 = new Ralvero.Common.UI.LinerPanel();
            this.lblMc = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.btnSelectMcs = new Ralvero.VALVARIO.KMLib.Controls.KmButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnResetPinPosition = new Ralvero.VALVARIO.KMLib.Controls.KmButton();
            this.btnMoveMapCenter = new Ralvero.VALVARIO.KMLib.Controls.KmButton();
            this.btnDelete = new Ralvero.VALVARIO.KMLib.Controls.KmButton();
            this.btnUpdate = new Ralvero.VALVARIO.KMLib.Controls.KmButton();
            this.btnPanToPin = new Ralvero.VALVARIO.KMLib.Controls.KmButton();
            this.panel3.SuspendLayout();
            this.linerPanel2.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.SystemColors.Control;
            this.panel3.Controls.Add(this.map);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 50);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(854, 445);
            this.panel3.TabIndex = 11;
            // 
            // map
            // 
            this.map.Dock = System.Windows.Forms.DockStyle.Fill;
            this.map.Location = new System.Drawing.Point(0, 0);
            this.map.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.map.Name = "map";
            this.map.Size = new System.Drawing.Size(854, 445);
            this.map.TabIndex = 12;
            // 
            // linerPanel2
            // 
            this.linerPanel2.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.linerPanel2.Controls.Add(this.lblMc);
            this.linerPanel2.Controls.Add(this.panel5);
            this.linerPanel2.Controls.Add(this.label1);
            this.linerPanel2.Controls.Add(this.btnSelectMcs);
            this.linerPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.linerPanel2.Location = new System.Drawing.Point(0, 0);
            this.linerPanel2.Name = "linerPanel2";
            this.linerPanel2.Padding = new System.Windows.Forms.Padding(2);
            this.linerPanel2.Size = new System.Drawing.Size(854, 50);
            this.linerPanel2.TabIndex = 13;
            this.linerPanel2.UnderlineColor = System.Drawing.SystemColors.ControlDark;
            this.linerPanel2.UnderlineVisible = false;
            // 
            // lblMc
            // 
            this.linerPanel2.SetHorizontalDock(this.lblMc, Ralvero.Common.UI.LinerPanelHorizontalDock.Fill);
            this.lblMc.Location = new System.Drawing.Point(73, 2);
            this.lblMc.Name = "lblMc";
            this.lblMc.Padding = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblMc.Size = new System.Drawing.Size(656, 46);
            this.lblMc.TabIndex = 1;
            this.lblMc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linerPanel2.SetVerticalDock(this.lblMc, Ralvero.Common.UI.LinerPanelVerticalDock.Fill);
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.SystemColors.ControlDark;
            this.linerPanel2.SetHorizontalDock(this.panel5, Ralvero.Common.UI.LinerPanelHorizontalDock.Left);
            this.panel5.Location = new System.Drawing.Point(72, 2);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(1, 46);
            this.panel5.TabIndex = 3;
            this.linerPanel2.SetVerticalDock(this.panel5, Ralvero.Common.UI.LinerPanelVerticalDock.Fill);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.linerPanel2.SetHorizontalDock(this.label1, Ralvero.Common.UI.LinerPanelHorizontalDock.Left);
            this.label1.Location = new System.Drawing.Point(2, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(70, 38);
            this.label1.TabIndex = 2;
            this.label1.Text = "||設備||";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.linerPanel2.SetVerticalDock(this.label1, Ralvero.Common.UI.LinerPanelVerticalDock.Center);
            // 
            // btnSelectMcs
            // 
            this.btnSelectMcs.AutoSize = true;
            this.btnSelectMcs.BackColor = System.Drawing.SystemColors.Control;
            this.btnSelectMcs.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSelectMcs.BackgroundImage")));
            this.btnSelectMcs.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSelectMcs.BackgroundSize = 0;
            this.btnSelectMcs.DisabledImage = null;
            this.btnSelectMcs.EnabledImage = null;
            this.btnSelectMcs.FillColor = System.Drawing.Color.Transparent;
            this.btnSelectMcs.FillColor2 = System.Drawing.Color.Transparent;
            this.btnSelectMcs.FlatAppearance.BorderSize = 0;
            this.btnSelectMcs.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.linerPanel2.SetHorizontalDock(this.btnSelectMcs, Ralvero.Common.UI.LinerPanelHorizontalDock.Right);
            this.btnSelectMcs.Location = new System.Drawing.Point(729, 2);
            this.btnSelectMcs.Name = "btnSelectMcs";
            this.btnSelectMcs.Size = new System.Drawing.Size(123, 46);
            this.btnSelectMcs.Style = Ralvero.Common.UI.ButtonStyle.Normal;
            this.btnSelectMcs.TabIndex = 0;
            this.btnSelectMcs.Text = "||設備選択||";
            this.btnSelectMcs.UseVisualStyleBackColor = true;
            this.linerPanel2.SetVerticalDock(this.btnSelectMcs, Ralvero.Common.UI.LinerPanelVerticalDock.Fill);
            this.btnSelectMcs.Click += new System.EventHandler(this.btnSelectMcs_Click);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.panel2.Controls.Add(this.btnResetPinPosition);
            this.panel2.Controls.Add(this.btnMoveMapCenter);
            this.panel2.Controls.Add(this.btnDelete);
            this.panel2.Controls.Add(this.btnUpdate);
            this.panel2.Controls.Add(this.btnPanToPin);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 495);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(2);
            this.panel2.Size = new System.Drawing.Size(854, 43);
            this.panel2.TabIndex = 15;
            // 
            // btnResetPinPosition
            // 
            this.btnResetPinPosition.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnResetPinPosition.BackgroundImage")));
            this.btnResetPinPosition.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnResetPinPosition.BackgroundSize = 0;
            this.btnResetPinPosition.DisabledImage = null;
            this.btnResetPinPosition.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnResetPinPosition.EnabledImage = null;
            this.btnResetPinPosition.FillColor = System.Drawing.Color.Transparent;
            this.btnResetPinPosition.FillColor2 = System.Drawing.Color.Transparent;
            this.btnResetPinPosition.Location = new System.Drawing.Point(302, 2);
            this.btnResetPinPosition.Name = "btnResetPinPosition";
            this.btnResetPinPosition.Size = new System.Drawing.Size(150, 39);
            this.btnResetPinPosition.Style = Ralvero.Common.UI.ButtonStyle.Normal;
            this.btnResetPinPosition.TabIndex = 2;
            this.btnResetPinPosition.Text = "||リセット||";
            this.btnResetPinPosition.UseVisualStyleBackColor = true;
            this.btnResetPinPosition.Click += new System.EventHandler(this.btnResetPinPosition_Click);
            // 
            // btnMoveMapCenter
            // 
            this.btnMoveMapCenter.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnMoveMapCenter.BackgroundImage")));
            this.btnMoveMapCenter.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnMoveMapCenter.BackgroundSize = 0;
            this.btnMoveMapCenter.DisabledImage = null;
            this.btnMoveMapCenter.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnMoveMapCenter.EnabledImage = null;
            this.btnMoveMapCenter.FillColor = System.Drawing.Color.Transparent;
            this.btnMoveMapCenter.FillColor2 = System.Drawing.Color.Transparent;
            this.btnMoveMapCenter.Location = new System.Drawing.Point(152, 2);
            this.btnMoveMapCenter.Name = "btnMoveMapCenter";
            this.btnMoveMapCenter.Size = new System.Drawing.Size(150, 39);
            this.btnMoveMapCenter.Style = Ralvero.Common.UI.ButtonStyle.Normal;
            this.btnMoveMapCenter.TabIndex = 1;
            this.btnMoveMapCenter.Text = "||地図中心に配置||";
            this.btnMoveMapCenter.UseVisualStyleBackColor = true;
            this.btnMoveMapCenter.Click += new System.EventHandler(this.btnMoveMapCenter_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnDelete.BackgroundImage")));
            this.btnDelete.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnDelete.BackgroundSize = 0;
            this.btnDelete.DisabledImage = null;
            this.btnDelete.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnDelete.EnabledImage = null;
            this.btnDelete.FillColor = System.Drawing.Color.Transparent;
            this.btnDelete.FillColor2 = System.Drawing.Color.Transparent;
            this.btnDelete.Location = new System.Drawing.Point(552, 2);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(150, 39);
            this.btnDelete.Style = Ralvero.Common.UI.ButtonStyle.Normal;
            this.btnDelete.TabIndex = 0;
            this.btnDelete.Text = "||削除||";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnUpdate
            // 
            this.btnUpdate.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnUpdate.BackgroundImage")));
            this.btnUpdate.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnUpdate.BackgroundSize = 0;
            this.btnUpdate.DisabledImage = null;
            this.btnUpdate.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnUpdate.EnabledImage = null;
            this.btnUpdate.FillColor = System.Drawing.Color.Transparent;
            this.btnUpdate.FillColor2 = System.Drawing.Color.Transparent;
            this.btnUpdate.Location = new System.Drawing.Point(702, 2);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(150, 39);
            this.btnUpdate.Style = Ralvero.Common.UI.ButtonStyle.Normal;
            this.btnUpdate.TabIndex = 1;
            this.btnUpdate.Text = "||登録||";
            this.btnUpdate.UseVisualStyleBackColor = true;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // btnPanToPin
            // 
            this.btnPanToPin.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnPanToPin.BackgroundImage")));
            this.btnPanToPin.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnPanToPin.BackgroundSize = 0;
            this.btnPanToPin.DisabledImage = null;
            this.btnPanToPin.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnPanToPin.EnabledImage = null;
            this.btnPanToPin.FillColor = System.Drawing.Color.Transparent;
            this.btnPanToPin.FillColor2 = System.Drawing.Color.Transparent;
            this.btnPanToPin.Location = new System.Drawing.Point(2, 2);
            this.btnPanToPin.Name = "btnPanToPin";
            this.btnPanToPin.Size = new System.Drawing.Size(150, 39);
            this.btnPanToPin.Style = Ralvero.Common.UI.ButtonStyle.Normal;
            this.btnPanToPin.TabIndex = 0;
            this.btnPanToPin.Text = "||ピン位置に移動||";
            this.btnPanToPin.UseVisualStyleBackColor = true;
            this.btnPanToPin.Click += new System.EventHandler(this.btnPanToPin_Click);
            // 
            // McPositionEditConfigCtrl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.linerPanel2);
            this.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Name = "McPositionEditConfigCtrl";
            this.Size = new System.Drawing.Size(854, 538);
            this.panel3.ResumeLayout(false);
            this.linerPanel2.ResumeLayout(false);
            this.linerPanel2.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel3;
        private Ralvero.Common.UI.LinerPanel linerPanel2;
        private Ralvero.VALVARIO.KMLib.Controls.KmButton btnSelectMcs;
        private System.Windows.Forms.Panel panel2;
        private Ralvero.VALVARIO.KMLib.Controls.KmButton btnResetPinPosition;
        private Ralvero.VALVARIO.KMLib.Controls.KmButton btnMoveMapCenter;
        private Ralvero.VALVARIO.KMLib.Controls.KmButton btnDelete;
        private Ralvero.VALVARIO.KMLib.Controls.KmButton btnUpdate;
        private Ralvero.VALVARIO.KMLib.Controls.KmButton btnPanToPin;
        private System.Windows.Forms.Label lblMc;
        private Ralvero.VALVARIO.KMLib.Controls.McMapView map;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel5;
    }
}
