namespace Ralvero.VALVARIO.KMV.Controls
{
    partial class OperationView
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlDbl = new Ralvero.Common.UI.DoubleBufferPanel();
            this.lblBarLabel = new System.Windows.Forms.Label();
            this.graph = new Ralvero.Common.UI.TChartEx();
            this.cmsMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmGraph = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlDbl.SuspendLayout();
            this.cmsMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlDbl
            // 
            this.pnlDbl.CanChangeChildControlVisible = false;
            this.pnlDbl.Controls.Add(this.lblBarLabel);
            this.pnlDbl.Controls.Add(this.graph);
            this.pnlDbl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDbl.Fixed = false;
            this.pnlDbl.Location = new System.Drawing.Point(0, 38);
            this.pnlDbl.Name = "pnlDbl";
            this.pnlDbl.Size = new System.Drawing.Size(1280, 482);
            this.pnlDbl.TabIndex = 4;
            // 
            // lblBarLabel
            // 
            this.lblBarLabel.AutoSize = true;
            this.lblBarLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblBarLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F);
            this.lblBarLabel.Location = new System.Drawing.Point(0, 0);
            this.lblBarLabel.Name = "lblBarLabel";
            this.lblBarLabel.Size = new System.Drawing.Size(2, 17);
            this.lblBarLabel.TabIndex = 2;
            // 
            // graph
            // 
            this.graph.Aspect.View3D = false;
            this.graph.Axes.Bottom.Automatic = false;
            this.graph.Axes.Bottom.AutomaticMaximum = false;
            this.graph.Axes.Bottom.AutomaticMinimum = false;
            this.graph.Axes.Bottom.AxisPen.Width = 1;
            this.graph.Axes.Bottom.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.graph.Axes.Bottom.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.graph.Axes.Bottom.Labels.Bevel.StringColorOne = "FFFFFFFF";
            this.graph.Axes.Bottom.Labels.Bevel.StringColorTwo = "FF808080";
            this.graph.Axes.Bottom.Labels.Font.Name = "ＭＳ Ｐゴシック";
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
            this.graph.Axes.Bottom.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.graph.Axes.Bottom.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.graph.Axes.Bottom.Title.Bevel.StringColorOne = "FFFFFFFF";
            this.graph.Axes.Bottom.Title.Bevel.StringColorTwo = "FF808080";
            this.graph.Axes.Bottom.Title.Font.Name = "ＭＳ Ｐゴシック";
            this.graph.Axes.Bottom.Title.Font.Size = 9;
            this.graph.Axes.Bottom.Title.Font.SizeFloat = 9F;
            this.graph.Axes.Depth.Automatic = false;
            this.graph.Axes.Depth.AutomaticMaximum = false;
            this.graph.Axes.Depth.AutomaticMinimum = false;
            this.graph.Axes.Depth.AxisPen.Width = 1;
            this.graph.Axes.Depth.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.graph.Axes.Depth.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.graph.Axes.Depth.Labels.Bevel.StringColorOne = "FFFFFFFF";
            this.graph.Axes.Depth.Labels.Bevel.StringColorTwo = "FF808080";
            this.graph.Axes.Depth.Labels.Font.Name = "ＭＳ Ｐゴシック";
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
            this.graph.Axes.Depth.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.graph.Axes.Depth.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.graph.Axes.Depth.Title.Bevel.StringColorOne = "FFFFFFFF";
            this.graph.Axes.Depth.Title.Bevel.StringColorTwo = "FF808080";
            this.graph.Axes.Depth.Title.Font.Name = "ＭＳ Ｐゴシック";
            this.graph.Axes.Depth.Title.Font.Size = 9;
            this.graph.Axes.Depth.Title.Font.SizeFloat = 9F;
            this.graph.Axes.DepthTop.Automatic = false;
            this.graph.Axes.DepthTop.AutomaticMaximum = false;
            this.graph.Axes.DepthTop.AutomaticMinimum = false;
            this.graph.Axes.DepthTop.AxisPen.Width = 1;
            this.graph.Axes.DepthTop.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.graph.Axes.DepthTop.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.graph.Axes.DepthTop.Labels.Bevel.StringColorOne = "FFFFFFFF";
            this.graph.Axes.DepthTop.Labels.Bevel.StringColorTwo = "FF808080";
            this.graph.Axes.DepthTop.Labels.Font.Name = "ＭＳ Ｐゴシック";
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
            this.graph.Axes.DepthTop.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.graph.Axes.DepthTop.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.graph.Axes.DepthTop.Title.Bevel.StringColorOne = "FFFFFFFF";
            this.graph.Axes.DepthTop.Title.Bevel.StringColorTwo = "FF808080";
            this.graph.Axes.DepthTop.Title.Font.Name = "ＭＳ Ｐゴシック";
            this.graph.Axes.DepthTop.Title.Font.Size = 9;
            this.graph.Axes.DepthTop.Title.Font.SizeFloat = 9F;
            this.graph.Axes.Left.Automatic = false;
            this.graph.Axes.Left.AutomaticMaximum = false;
            this.graph.Axes.Left.AutomaticMinimum = false;
            this.graph.Axes.Left.AxisPen.Width = 1;
            this.graph.Axes.Left.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.graph.Axes.Left.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.graph.Axes.Left.Labels.Bevel.StringColorOne = "FFFFFFFF";
            this.graph.Axes.Left.Labels.Bevel.StringColorTwo = "FF808080";
            this.graph.Axes.Left.Labels.Font.Name = "ＭＳ Ｐゴシック";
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
            this.graph.Axes.Left.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.graph.Axes.Left.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.graph.Axes.Left.Title.Bevel.StringColorOne = "FFFFFFFF";
            this.graph.Axes.Left.Title.Bevel.StringColorTwo = "FF808080";
            this.graph.Axes.Left.Title.Font.Name = "ＭＳ Ｐゴシック";
            this.graph.Axes.Left.Title.Font.Size = 9;
            this.graph.Axes.Left.Title.Font.SizeFloat = 9F;
            this.graph.Axes.Right.Automatic = false;
            this.graph.Axes.Right.AutomaticMaximum = false;
            this.graph.Axes.Right.AutomaticMinimum = false;
            this.graph.Axes.Right.AxisPen.Width = 1;
            this.graph.Axes.Right.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.graph.Axes.Right.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.graph.Axes.Right.Labels.Bevel.StringColorOne = "FFFFFFFF";
            this.graph.Axes.Right.Labels.Bevel.StringColorTwo = "FF808080";
            this.graph.Axes.Right.Labels.Font.Name = "ＭＳ Ｐゴシック";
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
            this.graph.Axes.Right.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.graph.Axes.Right.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.graph.Axes.Right.Title.Bevel.StringColorOne = "FFFFFFFF";
            this.graph.Axes.Right.Title.Bevel.StringColorTwo = "FF808080";
            this.graph.Axes.Right.Title.Font.Name = "ＭＳ Ｐゴシック";
            this.graph.Axes.Right.Title.Font.Size = 9;
            this.graph.Axes.Right.Title.Font.SizeFloat = 9F;
            this.graph.Axes.Right.Visible = false;
            this.graph.Axes.Top.Automatic = false;
            this.graph.Axes.Top.AutomaticMaximum = false;
            this.graph.Axes.Top.AutomaticMinimum = false;
            this.graph.Axes.Top.AxisPen.Width = 1;
            this.graph.Axes.Top.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.graph.Axes.Top.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.graph.Axes.Top.Labels.Bevel.StringColorOne = "FFFFFFFF";
            this.graph.Axes.Top.Labels.Bevel.StringColorTwo = "FF808080";
            this.graph.Axes.Top.Labels.Font.Name = "ＭＳ Ｐゴシック";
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
            this.graph.Axes.Top.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.graph.Axes.Top.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.graph.Axes.Top.Title.Bevel.StringColorOne = "FFFFFFFF";
            this.graph.Axes.Top.Title.Bevel.StringColorTwo = "FF808080";
            this.graph.Axes.Top.Title.Font.Name = "ＭＳ Ｐゴシック";
            this.graph.Axes.Top.Title.Font.Size = 9;
            this.graph.Axes.Top.Title.Font.SizeFloat = 9F;
            this.graph.Axes.Top.Visible = false;
            this.graph.BackColor = System.Drawing.Color.Transparent;
            this.graph.BufferStyle = Steema.TeeChart.Drawing.BufferStyle.OptimizedBuffer;
            this.graph.CanMovePosLabelToHorizon = false;
            this.graph.Dock = System.Windows.Forms.DockStyle.Fill;
            this.graph.Footer.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.graph.Footer.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.graph.Footer.Bevel.StringColorOne = "FFFFFFFF";
            this.graph.Footer.Bevel.StringColorTwo = "FF808080";
            this.graph.Footer.Font.Name = "ＭＳ Ｐゴシック";
            this.graph.Header.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.graph.Header.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.graph.Header.Bevel.StringColorOne = "FFFFFFFF";
            this.graph.Header.Bevel.StringColorTwo = "FF808080";
            this.graph.Header.Font.Brush.Color = System.Drawing.Color.Black;
            this.graph.Header.Font.Name = "ＭＳ Ｐゴシック";
            this.graph.Header.Lines = new string[0];
            this.graph.Header.Visible = false;
            this.graph.Legend.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.graph.Legend.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.graph.Legend.Bevel.StringColorOne = "FFFFFFFF";
            this.graph.Legend.Bevel.StringColorTwo = "FF808080";
            this.graph.Legend.Font.Name = "ＭＳ Ｐゴシック";
            this.graph.Legend.LegendStyle = Steema.TeeChart.LegendStyles.Series;
            this.graph.Legend.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.graph.Legend.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.graph.Legend.Title.Bevel.StringColorOne = "FFFFFFFF";
            this.graph.Legend.Title.Bevel.StringColorTwo = "FF808080";
            this.graph.Legend.Title.Font.Name = "ＭＳ Ｐゴシック";
            this.graph.Legend.Visible = false;
            this.graph.Location = new System.Drawing.Point(0, 0);
            this.graph.Name = "graph";
            this.graph.Panel.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.graph.Panel.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.graph.Panel.Bevel.Outer = Steema.TeeChart.Drawing.BevelStyles.None;
            this.graph.Panel.Bevel.StringColorOne = "FFFFFFFF";
            this.graph.Panel.Bevel.StringColorTwo = "FF808080";
            this.graph.Panel.Brush.Color = System.Drawing.Color.FromArgb(216, 216, 216);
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
            this.graph.PosLabelTextAlign = Ralvero.Common.Data.Way2H.Center;
            this.graph.ShowPosLabel = true;
            this.graph.Size = new System.Drawing.Size(1280, 482);
            this.graph.SubFooter.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.graph.SubFooter.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.graph.SubFooter.Bevel.StringColorOne = "FFFFFFFF";
            this.graph.SubFooter.Bevel.StringColorTwo = "FF808080";
            this.graph.SubFooter.Font.Name = "ＭＳ Ｐゴシック";
            this.graph.SubHeader.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.graph.SubHeader.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.graph.SubHeader.Bevel.StringColorOne = "FFFFFFFF";
            this.graph.SubHeader.Bevel.StringColorTwo = "FF808080";
            this.graph.SubHeader.Font.Name = "ＭＳ Ｐゴシック";
            this.graph.TabIndex = 1;
            this.graph.Walls.Back.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.graph.Walls.Back.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.graph.Walls.Back.Bevel.StringColorOne = "FFFFFFFF";
            this.graph.Walls.Back.Bevel.StringColorTwo = "FF808080";
            this.graph.Walls.Back.Brush.Color = System.Drawing.Color.White;
            this.graph.Walls.Back.Brush.Gradient.Visible = false;
            this.graph.Walls.Bottom.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.graph.Walls.Bottom.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.graph.Walls.Bottom.Bevel.StringColorOne = "FFFFFFFF";
            this.graph.Walls.Bottom.Bevel.StringColorTwo = "FF808080";
            this.graph.Walls.Left.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.graph.Walls.Left.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.graph.Walls.Left.Bevel.StringColorOne = "FFFFFFFF";
            this.graph.Walls.Left.Bevel.StringColorTwo = "FF808080";
            this.graph.Walls.Right.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.graph.Walls.Right.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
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
            this.graph.MouseClick += new System.Windows.Forms.MouseEventHandler(this.graph_MouseClick);
            this.graph.MouseMove += new System.Windows.Forms.MouseEventHandler(this.graph_MouseMove);
            // 
            // cmsMenu
            // 
            this.cmsMenu.Font = new System.Drawing.Font("Yu Gothic UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmsMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmExcel,
            this.tsmGraph});
            this.cmsMenu.Name = "cmsMenu";
            this.cmsMenu.Size = new System.Drawing.Size(196, 56);
            // 
            // tsmExcel
            // 
            this.tsmExcel.Image = global::Ralvero.VALVARIO.KMV.Properties.Resources.Excel;
            this.tsmExcel.Name = "tsmExcel";
            this.tsmExcel.Size = new System.Drawing.Size(195, 26);
            this.tsmExcel.Text = "EXCEL出力";
            this.tsmExcel.Click += new System.EventHandler(this.tsmExcel_Click);
            // 
            // tsmGraph
            // 
            this.tsmGraph.Image = global::Ralvero.VALVARIO.KMV.Properties.Resources.BarGraphFile;
            this.tsmGraph.Name = "tsmGraph";
            this.tsmGraph.Size = new System.Drawing.Size(195, 26);
            this.tsmGraph.Text = "グラフ画像出力";
            this.tsmGraph.Click += new System.EventHandler(this.tsmGraph_Click);
            // 
            // OperationView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.pnlDbl);
            this.Name = "OperationView";
            this.Controls.SetChildIndex(this.pnlDbl, 0);
            this.pnlDbl.ResumeLayout(false);
            this.pnlDbl.PerformLayout();
            this.cmsMenu.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Ralvero.Common.UI.TChartEx graph;
        private Ralvero.Common.UI.DoubleBufferPanel pnlDbl;
        private System.Windows.Forms.ContextMenuStrip cmsMenu;
        private System.Windows.Forms.ToolStripMenuItem tsmExcel;
        private System.Windows.Forms.ToolStripMenuItem tsmGraph;
        private System.Windows.Forms.Label lblBarLabel;
    }
}
