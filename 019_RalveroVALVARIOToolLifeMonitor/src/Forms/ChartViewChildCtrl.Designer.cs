namespace Ralvero.VALVARIO.ToolLifeMonitor.Forms
{
    partial class ChartViewChildCtrl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChartViewChildCtrl));
            this.linerPanel1 = new Ralvero.Common.UI.LinerPanel();
            this.graph = new Ralvero.Common.UI.TChartEx();
            this.lblMcName = new System.Windows.Forms.Label();
            this.lblNonSchedule = new System.Windows.Forms.Label();
            this.pnlNonSchedule = new System.Windows.Forms.Panel();
            this.linerPanel1.SuspendLayout();
            this.pnlNonSchedule.SuspendLayout();
            this.SuspendLayout();
            // 
            // linerPanel1
            // 
            this.linerPanel1.Controls.Add(this.graph);
            this.linerPanel1.Controls.Add(this.lblMcName);
            this.linerPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.linerPanel1.Header.FontSize = 0F;
            this.linerPanel1.Header.ForeColor = System.Drawing.SystemColors.ControlText;
            this.linerPanel1.Header.Padding = new System.Windows.Forms.Padding(0, 0, 4, 0);
            this.linerPanel1.Header.Text = "";
            this.linerPanel1.Header.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linerPanel1.Header.Visible = false;
            this.linerPanel1.Header.Width = 150;
            this.linerPanel1.Location = new System.Drawing.Point(0, 0);
            this.linerPanel1.Name = "linerPanel1";
            this.linerPanel1.Size = new System.Drawing.Size(554, 148);
            this.linerPanel1.TabIndex = 2;
            this.linerPanel1.UnderlineColor = System.Drawing.SystemColors.ControlDark;
            this.linerPanel1.UnderlineVisible = false;
            // 
            // graph
            // 
            this.graph.Aspect.View3D = false;
            this.graph.Axes.Bottom.Automatic = false;
            this.graph.Axes.Bottom.AutomaticMaximum = false;
            this.graph.Axes.Bottom.AutomaticMinimum = false;
            this.graph.Axes.Bottom.AxisPen.Width = 1;
            this.graph.Axes.Bottom.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.graph.Axes.Bottom.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.graph.Axes.Bottom.Labels.Bevel.StringColorOne = "FFFFFFFF";
            this.graph.Axes.Bottom.Labels.Bevel.StringColorTwo = "FF808080";
            this.graph.Axes.Bottom.Labels.Font.Size = 9;
            this.graph.Axes.Bottom.Labels.Font.SizeFloat = 9F;
            this.graph.Axes.Bottom.Labels.Separation = 1;
            this.graph.Axes.Bottom.Labels.ValueFormat = "0.#####;;0";
            this.graph.Axes.Bottom.Maximum = 100D;
            this.graph.Axes.Bottom.MaximumOffset = 1;
            this.graph.Axes.Bottom.Minimum = 0D;
            this.graph.Axes.Bottom.MinimumOffset = 1;
            this.graph.Axes.Bottom.MinorTicks.Color = System.Drawing.Color.Black;
            this.graph.Axes.Bottom.MinorTicks.Length = 1;
            this.graph.Axes.Bottom.PositionUnits = Steema.TeeChart.PositionUnits.Pixels;
            this.graph.Axes.Bottom.Ticks.Color = System.Drawing.Color.Black;
            this.graph.Axes.Bottom.Ticks.Length = 3;
            this.graph.Axes.Bottom.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.graph.Axes.Bottom.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.graph.Axes.Bottom.Title.Bevel.StringColorOne = "FFFFFFFF";
            this.graph.Axes.Bottom.Title.Bevel.StringColorTwo = "FF808080";
            this.graph.Axes.Bottom.Title.Font.Size = 9;
            this.graph.Axes.Bottom.Title.Font.SizeFloat = 9F;
            this.graph.Axes.Depth.Automatic = false;
            this.graph.Axes.Depth.AutomaticMaximum = false;
            this.graph.Axes.Depth.AutomaticMinimum = false;
            this.graph.Axes.Depth.AxisPen.Width = 1;
            this.graph.Axes.Depth.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.graph.Axes.Depth.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.graph.Axes.Depth.Labels.Bevel.StringColorOne = "FFFFFFFF";
            this.graph.Axes.Depth.Labels.Bevel.StringColorTwo = "FF808080";
            this.graph.Axes.Depth.Labels.Font.Size = 9;
            this.graph.Axes.Depth.Labels.Font.SizeFloat = 9F;
            this.graph.Axes.Depth.Labels.Separation = 1;
            this.graph.Axes.Depth.Labels.ValueFormat = "0.#####;;0";
            this.graph.Axes.Depth.LabelsAsSeriesTitles = true;
            this.graph.Axes.Depth.Maximum = 100D;
            this.graph.Axes.Depth.MaximumOffset = 1;
            this.graph.Axes.Depth.Minimum = 0D;
            this.graph.Axes.Depth.MinimumOffset = 1;
            this.graph.Axes.Depth.MinorTicks.Color = System.Drawing.Color.Black;
            this.graph.Axes.Depth.MinorTicks.Length = 1;
            this.graph.Axes.Depth.PositionUnits = Steema.TeeChart.PositionUnits.Pixels;
            this.graph.Axes.Depth.RelativePosition = 1D;
            this.graph.Axes.Depth.Ticks.Color = System.Drawing.Color.Black;
            this.graph.Axes.Depth.Ticks.Length = 3;
            this.graph.Axes.Depth.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.graph.Axes.Depth.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.graph.Axes.Depth.Title.Bevel.StringColorOne = "FFFFFFFF";
            this.graph.Axes.Depth.Title.Bevel.StringColorTwo = "FF808080";
            this.graph.Axes.Depth.Title.Font.Size = 9;
            this.graph.Axes.Depth.Title.Font.SizeFloat = 9F;
            this.graph.Axes.DepthTop.Automatic = false;
            this.graph.Axes.DepthTop.AutomaticMaximum = false;
            this.graph.Axes.DepthTop.AutomaticMinimum = false;
            this.graph.Axes.DepthTop.AxisPen.Width = 1;
            this.graph.Axes.DepthTop.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.graph.Axes.DepthTop.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.graph.Axes.DepthTop.Labels.Bevel.StringColorOne = "FFFFFFFF";
            this.graph.Axes.DepthTop.Labels.Bevel.StringColorTwo = "FF808080";
            this.graph.Axes.DepthTop.Labels.Font.Size = 9;
            this.graph.Axes.DepthTop.Labels.Font.SizeFloat = 9F;
            this.graph.Axes.DepthTop.Labels.Separation = 1;
            this.graph.Axes.DepthTop.Labels.ValueFormat = "0.#####;;0";
            this.graph.Axes.DepthTop.LabelsAsSeriesTitles = true;
            this.graph.Axes.DepthTop.Maximum = 100D;
            this.graph.Axes.DepthTop.MaximumOffset = 1;
            this.graph.Axes.DepthTop.Minimum = 0D;
            this.graph.Axes.DepthTop.MinimumOffset = 1;
            this.graph.Axes.DepthTop.MinorTicks.Color = System.Drawing.Color.Black;
            this.graph.Axes.DepthTop.MinorTicks.Length = 1;
            this.graph.Axes.DepthTop.PositionUnits = Steema.TeeChart.PositionUnits.Pixels;
            this.graph.Axes.DepthTop.Ticks.Color = System.Drawing.Color.Black;
            this.graph.Axes.DepthTop.Ticks.Length = 3;
            this.graph.Axes.DepthTop.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.graph.Axes.DepthTop.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.graph.Axes.DepthTop.Title.Bevel.StringColorOne = "FFFFFFFF";
            this.graph.Axes.DepthTop.Title.Bevel.StringColorTwo = "FF808080";
            this.graph.Axes.DepthTop.Title.Font.Size = 9;
            this.graph.Axes.DepthTop.Title.Font.SizeFloat = 9F;
            this.graph.Axes.Left.Automatic = false;
            this.graph.Axes.Left.AutomaticMaximum = false;
            this.graph.Axes.Left.AutomaticMinimum = false;
            this.graph.Axes.Left.AxisPen.Width = 1;
            this.graph.Axes.Left.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.graph.Axes.Left.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.graph.Axes.Left.Labels.Bevel.StringColorOne = "FFFFFFFF";
            this.graph.Axes.Left.Labels.Bevel.StringColorTwo = "FF808080";
            this.graph.Axes.Left.Labels.Font.Size = 9;
            this.graph.Axes.Left.Labels.Font.SizeFloat = 9F;
            this.graph.Axes.Left.Labels.Separation = 1;
            this.graph.Axes.Left.Labels.ValueFormat = "0.#####;;0";
            this.graph.Axes.Left.Maximum = 100D;
            this.graph.Axes.Left.MaximumOffset = 1;
            this.graph.Axes.Left.Minimum = 0D;
            this.graph.Axes.Left.MinimumOffset = 1;
            this.graph.Axes.Left.MinorTicks.Color = System.Drawing.Color.Black;
            this.graph.Axes.Left.MinorTicks.Length = 1;
            this.graph.Axes.Left.PositionUnits = Steema.TeeChart.PositionUnits.Pixels;
            this.graph.Axes.Left.Ticks.Color = System.Drawing.Color.Black;
            this.graph.Axes.Left.Ticks.Length = 3;
            this.graph.Axes.Left.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.graph.Axes.Left.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.graph.Axes.Left.Title.Bevel.StringColorOne = "FFFFFFFF";
            this.graph.Axes.Left.Title.Bevel.StringColorTwo = "FF808080";
            this.graph.Axes.Left.Title.Font.Size = 9;
            this.graph.Axes.Left.Title.Font.SizeFloat = 9F;
            this.graph.Axes.Right.Automatic = false;
            this.graph.Axes.Right.AutomaticMaximum = false;
            this.graph.Axes.Right.AutomaticMinimum = false;
            this.graph.Axes.Right.AxisPen.Width = 1;
            this.graph.Axes.Right.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.graph.Axes.Right.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.graph.Axes.Right.Labels.Bevel.StringColorOne = "FFFFFFFF";
            this.graph.Axes.Right.Labels.Bevel.StringColorTwo = "FF808080";
            this.graph.Axes.Right.Labels.Font.Size = 9;
            this.graph.Axes.Right.Labels.Font.SizeFloat = 9F;
            this.graph.Axes.Right.Labels.Separation = 1;
            this.graph.Axes.Right.Labels.ValueFormat = "0.#####;;0";
            this.graph.Axes.Right.Maximum = 100D;
            this.graph.Axes.Right.MaximumOffset = 1;
            this.graph.Axes.Right.Minimum = 0D;
            this.graph.Axes.Right.MinimumOffset = 1;
            this.graph.Axes.Right.MinorTicks.Color = System.Drawing.Color.Black;
            this.graph.Axes.Right.MinorTicks.Length = 1;
            this.graph.Axes.Right.PositionUnits = Steema.TeeChart.PositionUnits.Pixels;
            this.graph.Axes.Right.RelativePosition = 1D;
            this.graph.Axes.Right.Ticks.Color = System.Drawing.Color.Black;
            this.graph.Axes.Right.Ticks.Length = 3;
            this.graph.Axes.Right.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.graph.Axes.Right.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.graph.Axes.Right.Title.Bevel.StringColorOne = "FFFFFFFF";
            this.graph.Axes.Right.Title.Bevel.StringColorTwo = "FF808080";
            this.graph.Axes.Right.Title.Font.Size = 9;
            this.graph.Axes.Right.Title.Font.SizeFloat = 9F;
            this.graph.Axes.Right.Visible = false;
            this.graph.Axes.Top.Automatic = false;
            this.graph.Axes.Top.AutomaticMaximum = false;
            this.graph.Axes.Top.AutomaticMinimum = false;
            this.graph.Axes.Top.AxisPen.Width = 1;
            this.graph.Axes.Top.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.graph.Axes.Top.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.graph.Axes.Top.Labels.Bevel.StringColorOne = "FFFFFFFF";
            this.graph.Axes.Top.Labels.Bevel.StringColorTwo = "FF808080";
            this.graph.Axes.Top.Labels.Font.Size = 9;
            this.graph.Axes.Top.Labels.Font.SizeFloat = 9F;
            this.graph.Axes.Top.Labels.Separation = 1;
            this.graph.Axes.Top.Labels.ValueFormat = "0.#####;;0";
            this.graph.Axes.Top.Maximum = 100D;
            this.graph.Axes.Top.MaximumOffset = 1;
            this.graph.Axes.Top.Minimum = 0D;
            this.graph.Axes.Top.MinimumOffset = 1;
            this.graph.Axes.Top.MinorTicks.Color = System.Drawing.Color.Black;
            this.graph.Axes.Top.MinorTicks.Length = 1;
            this.graph.Axes.Top.PositionUnits = Steema.TeeChart.PositionUnits.Pixels;
            this.graph.Axes.Top.RelativePosition = 1D;
            this.graph.Axes.Top.Ticks.Color = System.Drawing.Color.Black;
            this.graph.Axes.Top.Ticks.Length = 3;
            this.graph.Axes.Top.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.graph.Axes.Top.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.graph.Axes.Top.Title.Bevel.StringColorOne = "FFFFFFFF";
            this.graph.Axes.Top.Title.Bevel.StringColorTwo = "FF808080";
            this.graph.Axes.Top.Title.Font.Size = 9;
            this.graph.Axes.Top.Title.Font.SizeFloat = 9F;
            this.graph.Axes.Top.Visible = false;
            this.graph.BackColor = System.Drawing.Color.Transparent;
            this.graph.BufferStyle = Steema.TeeChart.Drawing.BufferStyle.OptimizedBuffer;
            this.graph.CanMovePosLabelToHorizon = false;
            this.graph.Footer.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.graph.Footer.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.graph.Footer.Bevel.StringColorOne = "FFFFFFFF";
            this.graph.Footer.Bevel.StringColorTwo = "FF808080";
            this.graph.Header.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.graph.Header.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.graph.Header.Bevel.StringColorOne = "FFFFFFFF";
            this.graph.Header.Bevel.StringColorTwo = "FF808080";
            this.graph.Header.Font.Brush.Color = System.Drawing.Color.Black;
            this.graph.Header.Lines = new string[0];
            this.graph.Header.Visible = false;
            this.linerPanel1.SetHorizontalDock(this.graph, Ralvero.Common.UI.LinerPanelHorizontalDock.Fill);
            this.graph.Legend.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.graph.Legend.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.graph.Legend.Bevel.StringColorOne = "FFFFFFFF";
            this.graph.Legend.Bevel.StringColorTwo = "FF808080";
            this.graph.Legend.LegendStyle = Steema.TeeChart.LegendStyles.Series;
            this.graph.Legend.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.graph.Legend.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.graph.Legend.Title.Bevel.StringColorOne = "FFFFFFFF";
            this.graph.Legend.Title.Bevel.StringColorTwo = "FF808080";
            this.graph.Legend.Visible = false;
            this.graph.Location = new System.Drawing.Point(100, 0);
            this.graph.Name = "graph";
            this.graph.Panel.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.graph.Panel.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.graph.Panel.Bevel.Outer = Steema.TeeChart.Drawing.BevelStyles.None;
            this.graph.Panel.Bevel.StringColorOne = "FFFFFFFF";
            this.graph.Panel.Bevel.StringColorTwo = "FF808080";
            this.graph.Panel.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(216)))), ((int)(((byte)(216)))));
            this.graph.Panel.Brush.Gradient.Visible = false;
            this.graph.Panel.MarginBottom = 6D;
            this.graph.Panel.MarginLeft = 6D;
            this.graph.Panel.MarginRight = 6D;
            this.graph.Panel.MarginTop = 12D;
            this.graph.Panel.MarginUnits = Steema.TeeChart.PanelMarginUnits.Pixels;
            this.graph.Panel.Transparent = true;
            this.graph.Panning.Allow = Steema.TeeChart.ScrollModes.None;
            this.graph.PosLabelBackColor = System.Drawing.SystemColors.ControlLight;
            this.graph.PosLabelForeColor = System.Drawing.SystemColors.ControlText;
            this.graph.PosLabelTextAlign = Ralvero.Common.Data.Way2H.Right;
            this.graph.ShowPosLabel = false;
            this.graph.Size = new System.Drawing.Size(454, 148);
            this.graph.SubFooter.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.graph.SubFooter.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.graph.SubFooter.Bevel.StringColorOne = "FFFFFFFF";
            this.graph.SubFooter.Bevel.StringColorTwo = "FF808080";
            this.graph.SubHeader.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.graph.SubHeader.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.graph.SubHeader.Bevel.StringColorOne = "FFFFFFFF";
            this.graph.SubHeader.Bevel.StringColorTwo = "FF808080";
            this.graph.TabIndex = 0;
            this.linerPanel1.SetVerticalDock(this.graph, Ralvero.Common.UI.LinerPanelVerticalDock.Fill);
            this.graph.Walls.Back.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.graph.Walls.Back.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.graph.Walls.Back.Bevel.StringColorOne = "FFFFFFFF";
            this.graph.Walls.Back.Bevel.StringColorTwo = "FF808080";
            this.graph.Walls.Back.Brush.Color = System.Drawing.Color.White;
            this.graph.Walls.Back.Brush.Gradient.Visible = false;
            this.graph.Walls.Bottom.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.graph.Walls.Bottom.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.graph.Walls.Bottom.Bevel.StringColorOne = "FFFFFFFF";
            this.graph.Walls.Bottom.Bevel.StringColorTwo = "FF808080";
            this.graph.Walls.Left.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.graph.Walls.Left.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.graph.Walls.Left.Bevel.StringColorOne = "FFFFFFFF";
            this.graph.Walls.Left.Bevel.StringColorTwo = "FF808080";
            this.graph.Walls.Right.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.graph.Walls.Right.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.graph.Walls.Right.Bevel.StringColorOne = "FFFFFFFF";
            this.graph.Walls.Right.Bevel.StringColorTwo = "FF808080";
            this.graph.WheelZoomAllow = null;
            this.graph.Zoom.Allow = false;
            this.graph.Zoom.AnimatedSteps = 16;
            this.graph.Zoom.Brush.Color = System.Drawing.Color.Blue;
            this.graph.Zoom.Brush.Visible = false;
            this.graph.Zoom.History = true;
            this.graph.Zoom.MinPixels = 4;
            this.graph.Zoom.Pen.Color = System.Drawing.Color.Blue;
            this.graph.GetAxisLabel += new Steema.TeeChart.GetAxisLabelEventHandler(this.Graph_GetAxisLabel);
            // 
            // lblMcName
            // 
            this.linerPanel1.SetHorizontalDock(this.lblMcName, Ralvero.Common.UI.LinerPanelHorizontalDock.Left);
            this.lblMcName.Location = new System.Drawing.Point(0, -1);
            this.lblMcName.Name = "lblMcName";
            this.lblMcName.Size = new System.Drawing.Size(100, 150);
            this.lblMcName.TabIndex = 1;
            this.lblMcName.Text = "**";
            this.lblMcName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.linerPanel1.SetVerticalDock(this.lblMcName, Ralvero.Common.UI.LinerPanelVerticalDock.Center);
            // 
            // lblNonSchedule
            // 
            this.lblNonSchedule.BackColor = System.Drawing.Color.Transparent;
            this.lblNonSchedule.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblNonSchedule.Font = new System.Drawing.Font("MS UI Gothic", 26.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblNonSchedule.Location = new System.Drawing.Point(0, 0);
            this.lblNonSchedule.Name = "lblNonSchedule";
            this.lblNonSchedule.Size = new System.Drawing.Size(373, 79);
            this.lblNonSchedule.TabIndex = 2;
            this.lblNonSchedule.Text = "||スケジュール無し||";
            this.lblNonSchedule.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlNonSchedule
            // 
            this.pnlNonSchedule.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pnlNonSchedule.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlNonSchedule.BackgroundImage")));
            this.pnlNonSchedule.Controls.Add(this.lblNonSchedule);
            this.pnlNonSchedule.Location = new System.Drawing.Point(91, 35);
            this.pnlNonSchedule.Name = "pnlNonSchedule";
            this.pnlNonSchedule.Size = new System.Drawing.Size(373, 79);
            this.pnlNonSchedule.TabIndex = 2;
            // 
            // ChartViewChildCtrl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.pnlNonSchedule);
            this.Controls.Add(this.linerPanel1);
            this.Name = "ChartViewChildCtrl";
            this.Size = new System.Drawing.Size(554, 148);
            this.linerPanel1.ResumeLayout(false);
            this.pnlNonSchedule.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private Ralvero.Common.UI.LinerPanel linerPanel1;
        private Ralvero.Common.UI.TChartEx graph;
        private System.Windows.Forms.Label lblMcName;
        private System.Windows.Forms.Label lblNonSchedule;
        private System.Windows.Forms.Panel pnlNonSchedule;
    }
}
