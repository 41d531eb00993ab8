/*
 * Shows the plugin's start menu as a child window of the viewer, with two large buttons and two
 * caption labels. The constructor lays out the controls, then swaps the captions and title for
 * resource strings. Pressing a button shows either the new-project sequence or the
 * project-management sequence, then closes the menu.
 */
using Ralvero.Common.Data;
using Ralvero.Common.UI;
using Ralvero.VALVARIO.KMLib.Controls;
using Ralvero.VALVARIO.KMLib.Forms;
using Ralvero.VALVARIO.ViewerPluginBase;
using OpenCvSharp;
using Point = System.Drawing.Point;
using Size = System.Drawing.Size;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace Ralvero.VALVARIO.ObjectAiLearnPlugin
{
    public class MenuForm : MdiChildFormBase
    {
        public override string MenuId => ViewerPlugin.MenuId;
        public MenuForm()
        {
            InitializeComponent();
            // In design mode the constructor stops after InitializeComponent, so the designer
            // shows the placeholder texts set there instead of resource strings.
            if (Program.IsDesignMode) return;

            Gui.Init(this);
            ControlMixIn.ChangeFont(this);
            ControlMixIn.RefreshTabIndex(this);

            // Resource numbers 1 to 5 are looked up under the key nameof(MenuForm), so renaming
            // the class changes which strings are found.
            label1.Text = ResStr(1);
            btnEditProject.Text = ResStr(2);
            btnNewProject.Text = ResStr(3);
            label2.Text = ResStr(4);
            Text = ResStr(5);
        }

        public static void ShowMenu()
        {
            Program.Viewer.AddChildForm(new MenuForm());
        }

        private void btnNewProject_Click(object sender, EventArgs e)
        {
            new NewProjectSeq().Show();
            // The sequence is shown before the menu closes. Getting back to the menu needs a new
            // MenuForm, for example through ShowMenu.
            Close();
        }

        private void btnEditProject_Click(object sender, EventArgs e)
        {
            new ManageProjectSeq().Show();
            Close();
        }


        #region リソース
        private static string ResStr(int no) => ViewerPlugin.ResStr.Get(nameof(MenuForm), no);
        #endregion

        #region デザイナー
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private Ralvero.Common.UI.LinerPanel linerPanel1;
        private Ralvero.Common.UI.LinerPanel linerPanel2;
        private Ralvero.VALVARIO.KMLib.Controls.KmButton btnEditProject;
        private Ralvero.Common.UI.LinerPanelSeparator linerPanelSeparator1;
        private Ralvero.VALVARIO.KMLib.Controls.KmButton btnNewProject;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Label label2;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MenuForm));
            this.label1 = new System.Windows.Forms.Label();
            this.linerPanel1 = new Ralvero.Common.UI.LinerPanel();
            this.linerPanel2 = new Ralvero.Common.UI.LinerPanel();
            this.btnEditProject = new Ralvero.VALVARIO.KMLib.Controls.KmButton();
            this.linerPanelSeparator1 = new Ralvero.Common.UI.LinerPanelSeparator();
            this.btnNewProject = new Ralvero.VALVARIO.KMLib.Controls.KmButton();
            this.panel5 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.pnlMain.SuspendLayout();
            this.linerPanel1.SuspendLayout();
            this.linerPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.linerPanel1);
            this.pnlMain.Controls.Add(this.label1);
            this.pnlMain.Controls.Add(this.label2);
            this.pnlMain.Controls.Add(this.panel5);
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Size = new System.Drawing.Size(1210, 773);
            // 
            // pnlBottom
            // 
            this.pnlBottom.Location = new System.Drawing.Point(0, 773);
            this.pnlBottom.Size = new System.Drawing.Size(1210, 0);
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Font = new System.Drawing.Font("MS UI Gothic", 15.75F);
            this.label1.Location = new System.Drawing.Point(0, 170);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(1210, 100);
            this.label1.TabIndex = 1;
            this.label1.Text = "||行いたい作業を選択してください。||";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // linerPanel1
            // 
            this.linerPanel1.Controls.Add(this.linerPanel2);
            this.linerPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.linerPanel1.Header.FontSize = 0F;
            this.linerPanel1.Header.ForeColor = System.Drawing.SystemColors.ControlText;
            this.linerPanel1.Header.Padding = new System.Windows.Forms.Padding(0, 0, 4, 0);
            this.linerPanel1.Header.Text = "";
            this.linerPanel1.Header.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linerPanel1.Header.Visible = false;
            this.linerPanel1.Header.Width = 150;
            this.linerPanel1.Location = new System.Drawing.Point(0, 270);
            this.linerPanel1.Name = "linerPanel1";
            this.linerPanel1.Size = new System.Drawing.Size(1210, 150);
            this.linerPanel1.TabIndex = 4;
            this.linerPanel1.UnderlineColor = System.Drawing.SystemColors.ControlDark;
            this.linerPanel1.UnderlineVisible = false;
            // 
            // linerPanel2
            // 
            this.linerPanel2.Controls.Add(this.btnEditProject);
            this.linerPanel2.Controls.Add(this.linerPanelSeparator1);
            this.linerPanel2.Controls.Add(this.btnNewProject);
            this.linerPanel2.Header.FontSize = 0F;
            this.linerPanel2.Header.ForeColor = System.Drawing.SystemColors.ControlText;
            this.linerPanel2.Header.Padding = new System.Windows.Forms.Padding(0, 0, 4, 0);
            this.linerPanel2.Header.Text = "";
            this.linerPanel2.Header.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linerPanel2.Header.Visible = false;
            this.linerPanel2.Header.Width = 150;
            this.linerPanel1.SetHorizontalDock(this.linerPanel2, Ralvero.Common.UI.LinerPanelHorizontalDock.Center);
            this.linerPanel2.Location = new System.Drawing.Point(155, 0);
            this.linerPanel2.Name = "linerPanel2";
            this.linerPanel2.Size = new System.Drawing.Size(900, 150);
            this.linerPanel2.TabIndex = 3;
            this.linerPanel2.UnderlineColor = System.Drawing.SystemColors.ControlDark;
            this.linerPanel2.UnderlineVisible = false;
            this.linerPanel1.SetVerticalDock(this.linerPanel2, Ralvero.Common.UI.LinerPanelVerticalDock.Fill);
            // 
            // btnEditProject
            // 
            this.btnEditProject.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnEditProject.BackgroundImage")));
            this.btnEditProject.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnEditProject.BackgroundSize = 0;
            this.btnEditProject.DisabledImage = null;
            this.btnEditProject.EnabledImage = null;
            this.btnEditProject.FillColor = System.Drawing.Color.Transparent;
            this.btnEditProject.FillColor2 = System.Drawing.Color.Transparent;
            this.btnEditProject.Font = new System.Drawing.Font("MS UI Gothic", 15.75F);
            this.linerPanel2.SetHorizontalDock(this.btnEditProject, Ralvero.Common.UI.LinerPanelHorizontalDock.Fill);
            this.btnEditProject.Location = new System.Drawing.Point(475, 0);
            this.btnEditProject.Margin = new System.Windows.Forms.Padding(10);
            this.btnEditProject.Name = "btnEditProject";
            this.btnEditProject.Size = new System.Drawing.Size(425, 150);
            this.btnEditProject.Style = Ralvero.Common.UI.ButtonStyle.Normal;
            this.btnEditProject.TabIndex = 3;
            this.btnEditProject.Text = "||プロジェクト管理||";
            this.btnEditProject.UseVisualStyleBackColor = true;
            this.linerPanel2.SetVerticalDock(this.btnEditProject, Ralvero.Common.UI.LinerPanelVerticalDock.Fill);
            this.btnEditProject.Click += new System.EventHandler(this.btnEditProject_Click);
            // 
            // linerPanelSeparator1
            // 
            this.linerPanel2.SetHorizontalDock(this.linerPanelSeparator1, Ralvero.Common.UI.LinerPanelHorizontalDock.None);
            this.linerPanelSeparator1.Location = new System.Drawing.Point(425, 0);
            this.linerPanelSeparator1.Name = "linerPanelSeparator1";
            this.linerPanelSeparator1.SeparatorColor = System.Drawing.SystemColors.ControlDark;
            this.linerPanelSeparator1.SeparatorWidth = 0;
            this.linerPanelSeparator1.Size = new System.Drawing.Size(50, 150);
            this.linerPanelSeparator1.TabIndex = 4;
            this.linerPanel2.SetVerticalDock(this.linerPanelSeparator1, Ralvero.Common.UI.LinerPanelVerticalDock.Fill);
            // 
            // btnNewProject
            // 
            this.btnNewProject.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnNewProject.BackgroundImage")));
            this.btnNewProject.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnNewProject.BackgroundSize = 0;
            this.btnNewProject.DisabledImage = null;
            this.btnNewProject.EnabledImage = null;
            this.btnNewProject.FillColor = System.Drawing.Color.Transparent;
            this.btnNewProject.FillColor2 = System.Drawing.Color.Transparent;
            this.btnNewProject.Font = new System.Drawing.Font("MS UI Gothic", 15.75F);
            this.linerPanel2.SetHorizontalDock(this.btnNewProject, Ralvero.Common.UI.LinerPanelHorizontalDock.Fill);
            this.btnNewProject.Location = new System.Drawing.Point(0, 0);
            this.btnNewProject.Margin = new System.Windows.Forms.Padding(10);
            this.btnNewProject.Name = "btnNewProject";
            this.btnNewProject.Size = new System.Drawing.Size(425, 150);
            this.btnNewProject.Style = Ralvero.Common.UI.ButtonStyle.Normal;
            this.btnNewProject.TabIndex = 0;
            this.btnNewProject.Text = "||新規作成||";
            this.btnNewProject.UseVisualStyleBackColor = true;
            this.linerPanel2.SetVerticalDock(this.btnNewProject, Ralvero.Common.UI.LinerPanelVerticalDock.Fill);
            this.btnNewProject.Click += new System.EventHandler(this.btnNewProject_Click);
            // 
            // panel5
            // 
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Location = new System.Drawing.Point(0, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(1210, 50);
            this.panel5.TabIndex = 10;
            // 
            // label2
            // 
            this.label2.Dock = System.Windows.Forms.DockStyle.Top;
            this.label2.Font = new System.Drawing.Font("MS UI Gothic", 26.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label2.Location = new System.Drawing.Point(0, 50);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(1210, 120);
            this.label2.TabIndex = 11;
            this.label2.Text = "||KOM-MICS 物体検出AIへようこそ||";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // MenuForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1210, 773);
            this.ConfigPanelVisible = false;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MenuForm";
            this.Text = "||物体検出AI作成||";
            this.ToolPanelVisible = false;
            this.pnlMain.ResumeLayout(false);
            this.linerPanel1.ResumeLayout(false);
            this.linerPanel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
