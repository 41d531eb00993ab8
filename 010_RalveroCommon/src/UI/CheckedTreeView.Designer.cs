namespace Ralvero.Common.UI
{
    partial class CheckedTreeView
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CheckedTreeView));
            this.lightImageList = new System.Windows.Forms.ImageList(this.components);
            this.mnuBranch = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuAllSelect = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAllUnselect = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAllExpand = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAllCollapse = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.mnuFilter = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.doubleBufferPanel = new Ralvero.Common.UI.DoubleBufferPanel();
            this.treeView = new System.Windows.Forms.TreeView();
            this.pnlTool = new Ralvero.Common.UI.LinerPanel();
            this.pnlFilter = new Ralvero.Common.UI.PanelEx();
            this.txtFilter = new System.Windows.Forms.TextBox();
            this.btnFilterMenu = new Ralvero.Common.UI.ButtonEx();
            this.btnFilterPin = new Ralvero.Common.UI.ButtonEx();
            this.lblCount = new System.Windows.Forms.Label();
            this.btnAllCollapse = new Ralvero.Common.UI.ButtonEx();
            this.btnAllExpand = new Ralvero.Common.UI.ButtonEx();
            this.btnAllUnselect = new Ralvero.Common.UI.ButtonEx();
            this.btnAllSelect = new Ralvero.Common.UI.ButtonEx();
            this.darkImageList = new System.Windows.Forms.ImageList(this.components);
            this.pnlCustom = new System.Windows.Forms.Panel();
            this.mnuBranch.SuspendLayout();
            this.doubleBufferPanel.SuspendLayout();
            this.pnlTool.SuspendLayout();
            this.pnlFilter.SuspendLayout();
            this.SuspendLayout();
            // 
            // lightImageList
            // 
            this.lightImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.lightImageList.ImageSize = new System.Drawing.Size(16, 16);
            this.lightImageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // mnuBranch
            // 
            this.mnuBranch.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.mnuBranch.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.mnuBranch.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuAllSelect,
            this.mnuAllUnselect,
            this.mnuAllExpand,
            this.mnuAllCollapse});
            this.mnuBranch.Name = "mnuBranch";
            this.mnuBranch.Size = new System.Drawing.Size(226, 124);
            // 
            // mnuAllSelect
            // 
            this.mnuAllSelect.Image = global::Ralvero.Common.Properties.Resources.AllCheck;
            this.mnuAllSelect.Name = "mnuAllSelect";
            this.mnuAllSelect.Size = new System.Drawing.Size(225, 30);
            this.mnuAllSelect.Text = "||全て選択||";
            this.mnuAllSelect.Click += new System.EventHandler(this.mnuAllSelect_Click);
            // 
            // mnuAllUnselect
            // 
            this.mnuAllUnselect.Image = global::Ralvero.Common.Properties.Resources.AllUncheck;
            this.mnuAllUnselect.Name = "mnuAllUnselect";
            this.mnuAllUnselect.Size = new System.Drawing.Size(225, 30);
            this.mnuAllUnselect.Text = "||全て選択解除||";
            this.mnuAllUnselect.Click += new System.EventHandler(this.mnuAllUnselect_Click);
            // 
            // mnuAllExpand
            // 
            this.mnuAllExpand.Image = global::Ralvero.Common.Properties.Resources.Expand;
            this.mnuAllExpand.Name = "mnuAllExpand";
            this.mnuAllExpand.Size = new System.Drawing.Size(225, 30);
            this.mnuAllExpand.Text = "||全て展開||";
            this.mnuAllExpand.Click += new System.EventHandler(this.mnuAllExpand_Click);
            // 
            // mnuAllCollapse
            // 
            this.mnuAllCollapse.Image = global::Ralvero.Common.Properties.Resources.Collapse;
            this.mnuAllCollapse.Name = "mnuAllCollapse";
            this.mnuAllCollapse.Size = new System.Drawing.Size(225, 30);
            this.mnuAllCollapse.Text = "||全て折りたたむ||";
            this.mnuAllCollapse.Click += new System.EventHandler(this.mnuAllCollapse_Click);
            // 
            // mnuFilter
            // 
            this.mnuFilter.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.mnuFilter.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.mnuFilter.Name = "mnuBranch";
            this.mnuFilter.ShowImageMargin = false;
            this.mnuFilter.Size = new System.Drawing.Size(36, 4);
            this.mnuFilter.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.mnuFilter_ItemClicked);
            // 
            // doubleBufferPanel
            // 
            this.doubleBufferPanel.CanChangeChildControlVisible = true;
            this.doubleBufferPanel.Controls.Add(this.treeView);
            this.doubleBufferPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.doubleBufferPanel.Fixed = false;
            this.doubleBufferPanel.Location = new System.Drawing.Point(0, 32);
            this.doubleBufferPanel.Name = "doubleBufferPanel";
            this.doubleBufferPanel.Size = new System.Drawing.Size(400, 368);
            this.doubleBufferPanel.TabIndex = 10;
            // 
            // treeView
            // 
            this.treeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView.HideSelection = false;
            this.treeView.ImageKey = "None";
            this.treeView.ImageList = this.lightImageList;
            this.treeView.Indent = 24;
            this.treeView.Location = new System.Drawing.Point(0, 0);
            this.treeView.Name = "treeView";
            this.treeView.SelectedImageIndex = 0;
            this.treeView.ShowPlusMinus = false;
            this.treeView.ShowRootLines = false;
            this.treeView.Size = new System.Drawing.Size(400, 368);
            this.treeView.TabIndex = 7;
            this.treeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView_AfterSelect);
            this.treeView.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeView_NodeMouseClick);
            this.treeView.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeView_NodeMouseDoubleClick);
            this.treeView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.treeView_KeyDown);
            this.treeView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeView_MouseDown);
            // 
            // pnlTool
            // 
            this.pnlTool.Controls.Add(this.pnlFilter);
            this.pnlTool.Controls.Add(this.lblCount);
            this.pnlTool.Controls.Add(this.btnAllCollapse);
            this.pnlTool.Controls.Add(this.btnAllExpand);
            this.pnlTool.Controls.Add(this.btnAllUnselect);
            this.pnlTool.Controls.Add(this.btnAllSelect);
            this.pnlTool.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTool.Header.ForeColor = System.Drawing.SystemColors.ControlText;
            this.pnlTool.Header.Padding = new System.Windows.Forms.Padding(0, 0, 4, 0);
            this.pnlTool.Header.Text = "";
            this.pnlTool.Header.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.pnlTool.Header.Visible = false;
            this.pnlTool.Header.Width = 150;
            this.pnlTool.Location = new System.Drawing.Point(0, 0);
            this.pnlTool.Name = "pnlTool";
            this.pnlTool.Padding = new System.Windows.Forms.Padding(1);
            this.pnlTool.Size = new System.Drawing.Size(400, 32);
            this.pnlTool.TabIndex = 8;
            this.pnlTool.UnderlineColor = System.Drawing.SystemColors.ControlDark;
            this.pnlTool.UnderlineVisible = false;
            // 
            // pnlFilter
            // 
            this.pnlFilter.AutoScrollControlIntoView = true;
            this.pnlFilter.BackColor = System.Drawing.Color.White;
            this.pnlFilter.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.pnlFilter.BorderStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.pnlFilter.BorderWidth = 1;
            this.pnlFilter.Controls.Add(this.txtFilter);
            this.pnlFilter.Controls.Add(this.btnFilterMenu);
            this.pnlFilter.Controls.Add(this.btnFilterPin);
            this.pnlFilter.Curvature = 0;
            this.pnlFilter.Cutting = 0;
            this.pnlFilter.FillColor = System.Drawing.Color.Transparent;
            this.pnlFilter.FillColor2 = System.Drawing.Color.Transparent;
            this.pnlFilter.FillColor2Position = 0.5F;
            this.pnlFilter.FillColor3 = System.Drawing.Color.Empty;
            this.pnlFilter.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.pnlTool.SetHorizontalDock(this.pnlFilter, Ralvero.Common.UI.LinerPanelHorizontalDock.Left);
            this.pnlFilter.Location = new System.Drawing.Point(121, 1);
            this.pnlFilter.MinimumSize = new System.Drawing.Size(150, 0);
            this.pnlFilter.MouseDownBackColor = System.Drawing.Color.Empty;
            this.pnlFilter.MouseOverBackColor = System.Drawing.Color.Empty;
            this.pnlFilter.MouseWheelEnabled = true;
            this.pnlFilter.Name = "pnlFilter";
            this.pnlFilter.Padding = new System.Windows.Forms.Padding(2);
            this.pnlFilter.SeparatorColor = System.Drawing.SystemColors.ControlDark;
            this.pnlFilter.SeparatorWidth = 1;
            this.pnlFilter.ShowHSeparator = false;
            this.pnlFilter.ShowVSeparator = false;
            this.pnlFilter.Size = new System.Drawing.Size(180, 30);
            this.pnlFilter.TabIndex = 5;
            this.pnlFilter.UseCurvatureLeftBottom = true;
            this.pnlFilter.UseCurvatureLeftTop = true;
            this.pnlFilter.UseCurvatureRightBottom = true;
            this.pnlFilter.UseCurvatureRightTop = true;
            this.pnlFilter.UseCuttingLeftBottom = true;
            this.pnlFilter.UseCuttingLeftTop = true;
            this.pnlFilter.UseCuttingRightBottom = true;
            this.pnlFilter.UseCuttingRightTop = true;
            this.pnlTool.SetVerticalDock(this.pnlFilter, Ralvero.Common.UI.LinerPanelVerticalDock.Center);
            // 
            // txtFilter
            // 
            this.txtFilter.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtFilter.Location = new System.Drawing.Point(2, 2);
            this.txtFilter.Name = "txtFilter";
            this.txtFilter.Size = new System.Drawing.Size(136, 15);
            this.txtFilter.TabIndex = 0;
            this.txtFilter.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtFilter_KeyDown);
            this.txtFilter.Validated += new System.EventHandler(this.txtFilter_Validated);
            // 
            // btnFilterMenu
            // 
            this.btnFilterMenu.BackColor = System.Drawing.Color.White;
            this.btnFilterMenu.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnFilterMenu.BackgroundImage")));
            this.btnFilterMenu.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnFilterMenu.BackgroundSize = 0;
            this.btnFilterMenu.DisabledImage = null;
            this.btnFilterMenu.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnFilterMenu.EnabledImage = null;
            this.btnFilterMenu.FillColor = System.Drawing.Color.Transparent;
            this.btnFilterMenu.FillColor2 = System.Drawing.Color.Transparent;
            this.btnFilterMenu.FlatAppearance.BorderSize = 0;
            this.btnFilterMenu.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFilterMenu.Image = global::Ralvero.Common.Properties.Resources.down;
            this.btnFilterMenu.Location = new System.Drawing.Point(138, 2);
            this.btnFilterMenu.Name = "btnFilterMenu";
            this.btnFilterMenu.Size = new System.Drawing.Size(20, 26);
            this.btnFilterMenu.Style = Ralvero.Common.UI.ButtonStyle.Reflection;
            this.btnFilterMenu.TabIndex = 2;
            this.btnFilterMenu.UseVisualStyleBackColor = false;
            this.btnFilterMenu.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnFilterMenu_MouseUp);
            // 
            // btnFilterPin
            // 
            this.btnFilterPin.BackColor = System.Drawing.Color.White;
            this.btnFilterPin.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnFilterPin.BackgroundImage")));
            this.btnFilterPin.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnFilterPin.BackgroundSize = 0;
            this.btnFilterPin.DisabledImage = null;
            this.btnFilterPin.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnFilterPin.EnabledImage = null;
            this.btnFilterPin.FillColor = System.Drawing.Color.Transparent;
            this.btnFilterPin.FillColor2 = System.Drawing.Color.Transparent;
            this.btnFilterPin.FlatAppearance.BorderSize = 0;
            this.btnFilterPin.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFilterPin.Image = ((System.Drawing.Image)(resources.GetObject("btnFilterPin.Image")));
            this.btnFilterPin.Location = new System.Drawing.Point(158, 2);
            this.btnFilterPin.Name = "btnFilterPin";
            this.btnFilterPin.Size = new System.Drawing.Size(20, 26);
            this.btnFilterPin.Style = Ralvero.Common.UI.ButtonStyle.Reflection;
            this.btnFilterPin.TabIndex = 1;
            this.btnFilterPin.UseVisualStyleBackColor = false;
            this.btnFilterPin.Click += new System.EventHandler(this.btnFilterPin_Click);
            // 
            // lblCount
            // 
            this.lblCount.AutoSize = true;
            this.pnlTool.SetHorizontalDock(this.lblCount, Ralvero.Common.UI.LinerPanelHorizontalDock.Right);
            this.lblCount.Location = new System.Drawing.Point(326, 9);
            this.lblCount.Name = "lblCount";
            this.lblCount.Size = new System.Drawing.Size(73, 15);
            this.lblCount.TabIndex = 4;
            this.lblCount.Text = "*** / ***";
            this.lblCount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.pnlTool.SetVerticalDock(this.lblCount, Ralvero.Common.UI.LinerPanelVerticalDock.Center);
            // 
            // btnAllCollapse
            // 
            this.btnAllCollapse.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAllCollapse.BackgroundImage")));
            this.btnAllCollapse.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAllCollapse.BackgroundSize = 0;
            this.btnAllCollapse.DisabledImage = null;
            this.btnAllCollapse.EnabledImage = null;
            this.btnAllCollapse.FillColor = System.Drawing.Color.Transparent;
            this.btnAllCollapse.FillColor2 = System.Drawing.Color.Transparent;
            this.btnAllCollapse.FlatAppearance.BorderSize = 0;
            this.btnAllCollapse.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.pnlTool.SetHorizontalDock(this.btnAllCollapse, Ralvero.Common.UI.LinerPanelHorizontalDock.Left);
            this.btnAllCollapse.Image = global::Ralvero.Common.Properties.Resources.Collapse;
            this.btnAllCollapse.Location = new System.Drawing.Point(91, 1);
            this.btnAllCollapse.Name = "btnAllCollapse";
            this.btnAllCollapse.Size = new System.Drawing.Size(30, 30);
            this.btnAllCollapse.Style = Ralvero.Common.UI.ButtonStyle.Reflection;
            this.btnAllCollapse.TabIndex = 3;
            this.btnAllCollapse.UseVisualStyleBackColor = true;
            this.pnlTool.SetVerticalDock(this.btnAllCollapse, Ralvero.Common.UI.LinerPanelVerticalDock.Fill);
            this.btnAllCollapse.Click += new System.EventHandler(this.btnAllCollapse_Click);
            // 
            // btnAllExpand
            // 
            this.btnAllExpand.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAllExpand.BackgroundImage")));
            this.btnAllExpand.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAllExpand.BackgroundSize = 0;
            this.btnAllExpand.DisabledImage = null;
            this.btnAllExpand.EnabledImage = null;
            this.btnAllExpand.FillColor = System.Drawing.Color.Transparent;
            this.btnAllExpand.FillColor2 = System.Drawing.Color.Transparent;
            this.btnAllExpand.FlatAppearance.BorderSize = 0;
            this.btnAllExpand.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.pnlTool.SetHorizontalDock(this.btnAllExpand, Ralvero.Common.UI.LinerPanelHorizontalDock.Left);
            this.btnAllExpand.Image = global::Ralvero.Common.Properties.Resources.Expand;
            this.btnAllExpand.Location = new System.Drawing.Point(61, 1);
            this.btnAllExpand.Name = "btnAllExpand";
            this.btnAllExpand.Size = new System.Drawing.Size(30, 30);
            this.btnAllExpand.Style = Ralvero.Common.UI.ButtonStyle.Reflection;
            this.btnAllExpand.TabIndex = 2;
            this.btnAllExpand.UseVisualStyleBackColor = true;
            this.pnlTool.SetVerticalDock(this.btnAllExpand, Ralvero.Common.UI.LinerPanelVerticalDock.Fill);
            this.btnAllExpand.Click += new System.EventHandler(this.btnAllExpand_Click);
            // 
            // btnAllUnselect
            // 
            this.btnAllUnselect.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAllUnselect.BackgroundImage")));
            this.btnAllUnselect.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAllUnselect.BackgroundSize = 0;
            this.btnAllUnselect.DisabledImage = null;
            this.btnAllUnselect.EnabledImage = null;
            this.btnAllUnselect.FillColor = System.Drawing.Color.Transparent;
            this.btnAllUnselect.FillColor2 = System.Drawing.Color.Transparent;
            this.btnAllUnselect.FlatAppearance.BorderSize = 0;
            this.btnAllUnselect.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.pnlTool.SetHorizontalDock(this.btnAllUnselect, Ralvero.Common.UI.LinerPanelHorizontalDock.Left);
            this.btnAllUnselect.Image = global::Ralvero.Common.Properties.Resources.AllUncheck;
            this.btnAllUnselect.Location = new System.Drawing.Point(31, 1);
            this.btnAllUnselect.Name = "btnAllUnselect";
            this.btnAllUnselect.Size = new System.Drawing.Size(30, 30);
            this.btnAllUnselect.Style = Ralvero.Common.UI.ButtonStyle.Reflection;
            this.btnAllUnselect.TabIndex = 1;
            this.btnAllUnselect.UseVisualStyleBackColor = true;
            this.pnlTool.SetVerticalDock(this.btnAllUnselect, Ralvero.Common.UI.LinerPanelVerticalDock.Fill);
            this.btnAllUnselect.Click += new System.EventHandler(this.btnAllUnselect_Click);
            // 
            // btnAllSelect
            // 
            this.btnAllSelect.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAllSelect.BackgroundImage")));
            this.btnAllSelect.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAllSelect.BackgroundSize = 0;
            this.btnAllSelect.DisabledImage = null;
            this.btnAllSelect.EnabledImage = null;
            this.btnAllSelect.FillColor = System.Drawing.Color.Transparent;
            this.btnAllSelect.FillColor2 = System.Drawing.Color.Transparent;
            this.btnAllSelect.FlatAppearance.BorderSize = 0;
            this.btnAllSelect.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.pnlTool.SetHorizontalDock(this.btnAllSelect, Ralvero.Common.UI.LinerPanelHorizontalDock.Left);
            this.btnAllSelect.Image = global::Ralvero.Common.Properties.Resources.AllCheck;
            this.btnAllSelect.Location = new System.Drawing.Point(1, 1);
            this.btnAllSelect.Name = "btnAllSelect";
            this.btnAllSelect.Size = new System.Drawing.Size(30, 30);
            this.btnAllSelect.Style = Ralvero.Common.UI.ButtonStyle.Reflection;
            this.btnAllSelect.TabIndex = 0;
            this.btnAllSelect.UseVisualStyleBackColor = true;
            this.pnlTool.SetVerticalDock(this.btnAllSelect, Ralvero.Common.UI.LinerPanelVerticalDock.Fill);
            this.btnAllSelect.Click += new System.EventHandler(this.btnAllSelect_Click);
            // 
            // darkImageList
            // 
            this.darkImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.darkImageList.ImageSize = new System.Drawing.Size(16, 16);
            this.darkImageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // pnlCustom
            // 
            this.pnlCustom.AutoSize = true;
            this.pnlCustom.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlCustom.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlCustom.Location = new System.Drawing.Point(0, 32);
            this.pnlCustom.Name = "pnlCustom";
            this.pnlCustom.Size = new System.Drawing.Size(400, 0);
            this.pnlCustom.TabIndex = 8;
            this.pnlCustom.ControlAdded += new System.Windows.Forms.ControlEventHandler(this.pnlCustom_ControlAdded);
            // 
            // CheckedTreeView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.doubleBufferPanel);
            this.Controls.Add(this.pnlCustom);
            this.Controls.Add(this.pnlTool);
            this.Name = "CheckedTreeView";
            this.Size = new System.Drawing.Size(400, 400);
            this.mnuBranch.ResumeLayout(false);
            this.doubleBufferPanel.ResumeLayout(false);
            this.pnlTool.ResumeLayout(false);
            this.pnlTool.PerformLayout();
            this.pnlFilter.ResumeLayout(false);
            this.pnlFilter.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ImageList lightImageList;
        private System.Windows.Forms.TreeView treeView;
        private System.Windows.Forms.ContextMenuStrip mnuBranch;
        private System.Windows.Forms.ToolStripMenuItem mnuAllSelect;
        private System.Windows.Forms.ToolStripMenuItem mnuAllUnselect;
        private System.Windows.Forms.ToolStripMenuItem mnuAllExpand;
        private System.Windows.Forms.ToolStripMenuItem mnuAllCollapse;
        private Ralvero.Common.UI.LinerPanel pnlTool;
        private Ralvero.Common.UI.ButtonEx btnAllSelect;
        private Ralvero.Common.UI.ButtonEx btnAllUnselect;
        private Ralvero.Common.UI.ButtonEx btnAllExpand;
        private Ralvero.Common.UI.ButtonEx btnAllCollapse;
        private System.Windows.Forms.Label lblCount;
        private System.Windows.Forms.ToolTip toolTip;
        private Ralvero.Common.UI.PanelEx pnlFilter;
        private System.Windows.Forms.TextBox txtFilter;
        private Ralvero.Common.UI.ButtonEx btnFilterMenu;
        private Ralvero.Common.UI.ButtonEx btnFilterPin;
        private System.Windows.Forms.ContextMenuStrip mnuFilter;
        private Ralvero.Common.UI.DoubleBufferPanel doubleBufferPanel;
        private System.Windows.Forms.ImageList darkImageList;
        private System.Windows.Forms.Panel pnlCustom;
    }
}
