namespace Ralvero.VALVARIO.KMV.Controls
{
    partial class OperationAggeregateView
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true</param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OperationAggeregateView));
            this.pnlDbl = new Ralvero.Common.UI.DoubleBufferPanel();
            this.lblBarLabel = new System.Windows.Forms.Label();
            this.graph = new Ralvero.Common.UI.TChartEx();
            this.lpOption = new Ralvero.Common.UI.LinerPanel();
            this.linerPanel1 = new Ralvero.Common.UI.LinerPanel();
            this.btnCustomOccupancy = new Ralvero.VALVARIO.KMLib.Controls.KmButton();
            this.blnIsCustomOccupancy = new Ralvero.Common.UI.BoolBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.linerPanelSeparator1 = new Ralvero.Common.UI.LinerPanelSeparator();
            this.lpOperationOff = new Ralvero.Common.UI.LinerPanel();
            this.bolOffContain = new Ralvero.Common.UI.BoolBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.ctmMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmExcelOut = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmGraphOut = new System.Windows.Forms.ToolStripMenuItem();
            this.editor1 = new Ralvero.Common.UI.Editor(this.components);
            this.pnlDbl.SuspendLayout();
            this.lpOption.SuspendLayout();
            this.linerPanel1.SuspendLayout();
            this.lpOperationOff.SuspendLayout();
            this.ctmMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlDbl
            // 
            this.pnlDbl.CanChangeChildControlVisible = false;
            this.pnlDbl.Controls.Add(this.lblBarLabel);
            this.pnlDbl.Controls.Add(this.graph);
            this.pnlDbl.Controls.Add(this.lpOption);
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
            this.lblBarLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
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
            this.graph.Axes.Bottom.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.graph.Axes.Bottom.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.graph.Axes.Bottom.Labels.Bevel.StringColorOne = "FFFFFFFF";
            this.graph.Axes.Bottom.Labels.Bevel.StringColorTwo = "FF808080";
            this.graph.Axes.Bottom.Labels.Font.Name = "||ＭＳ Ｐゴシック||";
            this.graph.Axes.Bottom.Labels.Font.Size = 9;
            this.graph.Axes.Bottom.Labels.Font.SizeFloat = 9F;
            this.graph.Axes.Bottom.Labels.Separation = 1;
            this.graph.Axes.Bottom.Labels.ValueFormat = "0.#####;;0";
            this.graph.Axes.Bottom.Maximum = 0D;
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
            this.graph.Axes.Bottom.Title.Caption = "aaaaa";
            this.graph.Axes.Bottom.Title.Font.Name = "||ＭＳ Ｐゴシック||";
            this.graph.Axes.Bottom.Title.Font.Shadow.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(104)))), ((int)(((byte)(104)))), ((int)(((byte)(104)))));
            this.graph.Axes.Bottom.Title.Font.Shadow.Width = -100;
            this.graph.Axes.Bottom.Title.Font.Size = 9;
            this.graph.Axes.Bottom.Title.Font.SizeFloat = 9F;
            this.graph.Axes.Bottom.Title.Lines = new string[] {
        "aaaaa"};
            this.graph.Axes.Depth.Automatic = false;
            this.graph.Axes.Depth.AutomaticMaximum = false;
            this.graph.Axes.Depth.AutomaticMinimum = false;
            this.graph.Axes.Depth.AxisPen.Width = 1;
            this.graph.Axes.Depth.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.graph.Axes.Depth.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.graph.Axes.Depth.Labels.Bevel.StringColorOne = "FFFFFFFF";
            this.graph.Axes.Depth.Labels.Bevel.StringColorTwo = "FF808080";
            this.graph.Axes.Depth.Labels.Font.Name = "||ＭＳ Ｐゴシック||";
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
            this.graph.Axes.Depth.Title.Font.Name = "||ＭＳ Ｐゴシック||";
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
            this.graph.Axes.DepthTop.Labels.Font.Name = "||ＭＳ Ｐゴシック||";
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
            this.graph.Axes.DepthTop.Title.Font.Name = "||ＭＳ Ｐゴシック||";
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
            this.graph.Axes.Left.Labels.Font.Name = "||ＭＳ Ｐゴシック||";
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
            this.graph.Axes.Left.Title.Font.Name = "||ＭＳ Ｐゴシック||";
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
            this.graph.Axes.Right.Labels.Font.Name = "||ＭＳ Ｐゴシック||";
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
            this.graph.Axes.Right.Title.Font.Name = "||ＭＳ Ｐゴシック||";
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
            this.graph.Axes.Top.Labels.Font.Name = "||ＭＳ Ｐゴシック||";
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
            this.graph.Axes.Top.Title.Font.Name = "||ＭＳ Ｐゴシック||";
            this.graph.Axes.Top.Title.Font.Size = 9;
            this.graph.Axes.Top.Title.Font.SizeFloat = 9F;
            this.graph.Axes.Top.Visible = false;
            this.graph.BackColor = System.Drawing.Color.Transparent;
            this.graph.BufferStyle = Steema.TeeChart.Drawing.BufferStyle.OptimizedBuffer;
            this.graph.CanMovePosLabelToHorizon = false;
            this.graph.Dock = System.Windows.Forms.DockStyle.Fill;
            this.graph.Footer.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.graph.Footer.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.graph.Footer.Bevel.StringColorOne = "FFFFFFFF";
            this.graph.Footer.Bevel.StringColorTwo = "FF808080";
            this.graph.Footer.Font.Name = "||ＭＳ Ｐゴシック||";
            this.graph.Header.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.graph.Header.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.graph.Header.Bevel.StringColorOne = "FFFFFFFF";
            this.graph.Header.Bevel.StringColorTwo = "FF808080";
            this.graph.Header.Bottom = 0;
            this.graph.Header.CustomPosition = true;
            this.graph.Header.Font.Brush.Color = System.Drawing.Color.Black;
            this.graph.Header.Font.Name = "||ＭＳ Ｐゴシック||";
            this.graph.Header.Left = 0;
            this.graph.Header.Lines = new string[0];
            this.graph.Header.Right = 0;
            this.graph.Header.Top = -38;
            this.graph.Header.Visible = false;
            this.graph.Legend.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.graph.Legend.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.graph.Legend.Bevel.StringColorOne = "FFFFFFFF";
            this.graph.Legend.Bevel.StringColorTwo = "FF808080";
            this.graph.Legend.Font.Name = "||ＭＳ Ｐゴシック||";
            this.graph.Legend.LegendStyle = Steema.TeeChart.LegendStyles.Series;
            this.graph.Legend.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.graph.Legend.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.graph.Legend.Title.Bevel.StringColorOne = "FFFFFFFF";
            this.graph.Legend.Title.Bevel.StringColorTwo = "FF808080";
            this.graph.Legend.Title.Font.Name = "||ＭＳ Ｐゴシック||";
            this.graph.Legend.Title.TextAlign = System.Drawing.StringAlignment.Center;
            this.graph.Legend.Visible = false;
            this.graph.Location = new System.Drawing.Point(0, 38);
            this.graph.Name = "graph";
            this.graph.Panel.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.graph.Panel.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.graph.Panel.Bevel.Outer = Steema.TeeChart.Drawing.BevelStyles.None;
            this.graph.Panel.Bevel.StringColorOne = "FFFFFFFF";
            this.graph.Panel.Bevel.StringColorTwo = "FF808080";
            this.graph.Panel.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(216)))), ((int)(((byte)(216)))));
            this.graph.Panel.Brush.Gradient.Visible = false;
            this.graph.Panel.MarginBottom = 81D;
            this.graph.Panel.MarginLeft = 6D;
            this.graph.Panel.MarginRight = 6D;
            this.graph.Panel.MarginTop = 12D;
            this.graph.Panel.MarginUnits = Steema.TeeChart.PanelMarginUnits.Pixels;
            this.graph.Panel.Transparent = true;
            this.graph.Panning.Allow = Steema.TeeChart.ScrollModes.None;
            this.graph.PosLabelBackColor = System.Drawing.SystemColors.ControlLight;
            this.graph.PosLabelForeColor = System.Drawing.SystemColors.ControlText;
            this.graph.PosLabelTextAlign = Ralvero.Common.Data.Way2H.Right;
            this.graph.ShowPosLabel = true;
            this.graph.Size = new System.Drawing.Size(1280, 444);
            this.graph.SubFooter.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.graph.SubFooter.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.graph.SubFooter.Bevel.StringColorOne = "FFFFFFFF";
            this.graph.SubFooter.Bevel.StringColorTwo = "FF808080";
            this.graph.SubFooter.Font.Name = "||ＭＳ Ｐゴシック||";
            this.graph.SubHeader.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.graph.SubHeader.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.graph.SubHeader.Bevel.StringColorOne = "FFFFFFFF";
            this.graph.SubHeader.Bevel.StringColorTwo = "FF808080";
            this.graph.SubHeader.Font.Name = "||ＭＳ Ｐゴシック||";
            this.graph.TabIndex = 0;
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
            this.graph.ClickSeries += new Steema.TeeChart.TChart.SeriesEventHandler(this.graph_ClickSeries);
            this.graph.MouseMove += new System.Windows.Forms.MouseEventHandler(this.graph_MouseMove);
            // 
            // lpOption
            // 
            this.lpOption.Controls.Add(this.linerPanel1);
            this.lpOption.Controls.Add(this.linerPanelSeparator1);
            this.lpOption.Controls.Add(this.lpOperationOff);
            this.lpOption.Dock = System.Windows.Forms.DockStyle.Top;
            this.lpOption.Header.FontSize = 0F;
            this.lpOption.Header.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lpOption.Header.Padding = new System.Windows.Forms.Padding(0, 0, 4, 0);
            this.lpOption.Header.Text = "";
            this.lpOption.Header.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lpOption.Header.Visible = false;
            this.lpOption.Header.Width = 150;
            this.lpOption.Location = new System.Drawing.Point(0, 0);
            this.lpOption.Name = "lpOption";
            this.lpOption.Padding = new System.Windows.Forms.Padding(1);
            this.lpOption.Size = new System.Drawing.Size(1280, 38);
            this.lpOption.TabIndex = 1;
            this.lpOption.UnderlineColor = System.Drawing.SystemColors.ControlDark;
            this.lpOption.UnderlineVisible = false;
            // 
            // linerPanel1
            // 
            this.linerPanel1.AutoSize = true;
            this.linerPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.linerPanel1.Controls.Add(this.btnCustomOccupancy);
            this.linerPanel1.Controls.Add(this.blnIsCustomOccupancy);
            this.linerPanel1.Controls.Add(this.panel2);
            this.linerPanel1.Controls.Add(this.label3);
            this.linerPanel1.Header.FontSize = 0F;
            this.linerPanel1.Header.ForeColor = System.Drawing.SystemColors.ControlText;
            this.linerPanel1.Header.Padding = new System.Windows.Forms.Padding(0, 0, 4, 0);
            this.linerPanel1.Header.Text = "";
            this.linerPanel1.Header.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linerPanel1.Header.Visible = false;
            this.linerPanel1.Header.Width = 150;
            this.lpOption.SetHorizontalDock(this.linerPanel1, Ralvero.Common.UI.LinerPanelHorizontalDock.Left);
            this.linerPanel1.Location = new System.Drawing.Point(321, 1);
            this.linerPanel1.Name = "linerPanel1";
            this.linerPanel1.Size = new System.Drawing.Size(414, 36);
            this.linerPanel1.TabIndex = 3;
            this.linerPanel1.UnderlineColor = System.Drawing.SystemColors.ControlDark;
            this.linerPanel1.UnderlineVisible = false;
            this.lpOption.SetVerticalDock(this.linerPanel1, Ralvero.Common.UI.LinerPanelVerticalDock.Fill);
            // 
            // btnCustomOccupancy
            // 
            this.btnCustomOccupancy.AutoSize = true;
            this.btnCustomOccupancy.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnCustomOccupancy.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCustomOccupancy.BackgroundImage")));
            this.btnCustomOccupancy.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCustomOccupancy.BackgroundSize = 0;
            this.btnCustomOccupancy.DisabledImage = null;
            this.btnCustomOccupancy.EnabledImage = null;
            this.btnCustomOccupancy.FillColor = System.Drawing.Color.Transparent;
            this.btnCustomOccupancy.FillColor2 = System.Drawing.Color.Transparent;
            this.linerPanel1.SetHorizontalDock(this.btnCustomOccupancy, Ralvero.Common.UI.LinerPanelHorizontalDock.Left);
            this.btnCustomOccupancy.Location = new System.Drawing.Point(346, 5);
            this.btnCustomOccupancy.Name = "btnCustomOccupancy";
            this.btnCustomOccupancy.Size = new System.Drawing.Size(65, 26);
            this.btnCustomOccupancy.Style = Ralvero.Common.UI.ButtonStyle.Normal;
            this.btnCustomOccupancy.TabIndex = 3;
            this.btnCustomOccupancy.Text = "||設定||";
            this.btnCustomOccupancy.UseVisualStyleBackColor = true;
            this.linerPanel1.SetVerticalDock(this.btnCustomOccupancy, Ralvero.Common.UI.LinerPanelVerticalDock.Center);
            this.btnCustomOccupancy.Click += new System.EventHandler(this.btnCustomOccupancy_Click);
            // 
            // blnIsCustomOccupancy
            // 
            this.blnIsCustomOccupancy.AutoSize = true;
            this.blnIsCustomOccupancy.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.blnIsCustomOccupancy.FalseText = "||稼働率||";
            this.linerPanel1.SetHorizontalDock(this.blnIsCustomOccupancy, Ralvero.Common.UI.LinerPanelHorizontalDock.Left);
            this.blnIsCustomOccupancy.IsVertical = false;
            this.blnIsCustomOccupancy.Location = new System.Drawing.Point(113, 8);
            this.blnIsCustomOccupancy.Name = "blnIsCustomOccupancy";
            this.blnIsCustomOccupancy.ReversArrange = true;
            this.blnIsCustomOccupancy.Size = new System.Drawing.Size(233, 20);
            this.blnIsCustomOccupancy.Style = Ralvero.Common.UI.BoolBoxStyle.RadioButton;
            this.blnIsCustomOccupancy.TabIndex = 1;
            this.blnIsCustomOccupancy.TrueText = "||カスタム占有率||";
            this.blnIsCustomOccupancy.Value = false;
            this.linerPanel1.SetVerticalDock(this.blnIsCustomOccupancy, Ralvero.Common.UI.LinerPanelVerticalDock.Center);
            this.blnIsCustomOccupancy.ValueChanged += new System.EventHandler(this.ctrl_Change);
            // 
            // panel2
            // 
            this.linerPanel1.SetHorizontalDock(this.panel2, Ralvero.Common.UI.LinerPanelHorizontalDock.Left);
            this.panel2.Location = new System.Drawing.Point(103, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(10, 36);
            this.panel2.TabIndex = 2;
            this.linerPanel1.SetVerticalDock(this.panel2, Ralvero.Common.UI.LinerPanelVerticalDock.Fill);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.linerPanel1.SetHorizontalDock(this.label3, Ralvero.Common.UI.LinerPanelHorizontalDock.Left);
            this.label3.Location = new System.Drawing.Point(0, 10);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(103, 16);
            this.label3.TabIndex = 0;
            this.label3.Text = "||折れ線グラフ||";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linerPanel1.SetVerticalDock(this.label3, Ralvero.Common.UI.LinerPanelVerticalDock.Center);
            // 
            // linerPanelSeparator1
            // 
            this.lpOption.SetHorizontalDock(this.linerPanelSeparator1, Ralvero.Common.UI.LinerPanelHorizontalDock.Left);
            this.linerPanelSeparator1.Location = new System.Drawing.Point(291, 1);
            this.linerPanelSeparator1.Name = "linerPanelSeparator1";
            this.linerPanelSeparator1.Padding = new System.Windows.Forms.Padding(3);
            this.linerPanelSeparator1.SeparatorColor = System.Drawing.SystemColors.ControlDark;
            this.linerPanelSeparator1.SeparatorWidth = 1;
            this.linerPanelSeparator1.Size = new System.Drawing.Size(30, 36);
            this.linerPanelSeparator1.TabIndex = 4;
            this.lpOption.SetVerticalDock(this.linerPanelSeparator1, Ralvero.Common.UI.LinerPanelVerticalDock.Fill);
            // 
            // lpOperationOff
            // 
            this.lpOperationOff.AutoSize = true;
            this.lpOperationOff.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.lpOperationOff.Controls.Add(this.bolOffContain);
            this.lpOperationOff.Controls.Add(this.panel1);
            this.lpOperationOff.Controls.Add(this.label1);
            this.lpOperationOff.Header.FontSize = 0F;
            this.lpOperationOff.Header.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lpOperationOff.Header.Padding = new System.Windows.Forms.Padding(0, 0, 4, 0);
            this.lpOperationOff.Header.Text = "";
            this.lpOperationOff.Header.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lpOperationOff.Header.Visible = false;
            this.lpOperationOff.Header.Width = 150;
            this.lpOption.SetHorizontalDock(this.lpOperationOff, Ralvero.Common.UI.LinerPanelHorizontalDock.Left);
            this.lpOperationOff.Location = new System.Drawing.Point(1, 1);
            this.lpOperationOff.Name = "lpOperationOff";
            this.lpOperationOff.Size = new System.Drawing.Size(290, 36);
            this.lpOperationOff.TabIndex = 2;
            this.lpOperationOff.UnderlineColor = System.Drawing.SystemColors.ControlDark;
            this.lpOperationOff.UnderlineVisible = false;
            this.lpOption.SetVerticalDock(this.lpOperationOff, Ralvero.Common.UI.LinerPanelVerticalDock.Fill);
            // 
            // bolOffContain
            // 
            this.bolOffContain.AutoSize = true;
            this.bolOffContain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.bolOffContain.FalseText = "||含まない||";
            this.lpOperationOff.SetHorizontalDock(this.bolOffContain, Ralvero.Common.UI.LinerPanelHorizontalDock.Left);
            this.bolOffContain.IsVertical = false;
            this.bolOffContain.Location = new System.Drawing.Point(113, 8);
            this.bolOffContain.Name = "bolOffContain";
            this.bolOffContain.ReversArrange = false;
            this.bolOffContain.Size = new System.Drawing.Size(174, 20);
            this.bolOffContain.Style = Ralvero.Common.UI.BoolBoxStyle.RadioButton;
            this.bolOffContain.TabIndex = 1;
            this.bolOffContain.TrueText = "||含む||";
            this.bolOffContain.Value = true;
            this.lpOperationOff.SetVerticalDock(this.bolOffContain, Ralvero.Common.UI.LinerPanelVerticalDock.Center);
            this.bolOffContain.ValueChanged += new System.EventHandler(this.ctrl_Change);
            // 
            // panel1
            // 
            this.lpOperationOff.SetHorizontalDock(this.panel1, Ralvero.Common.UI.LinerPanelHorizontalDock.Left);
            this.panel1.Location = new System.Drawing.Point(103, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(10, 36);
            this.panel1.TabIndex = 2;
            this.lpOperationOff.SetVerticalDock(this.panel1, Ralvero.Common.UI.LinerPanelVerticalDock.Fill);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.lpOperationOff.SetHorizontalDock(this.label1, Ralvero.Common.UI.LinerPanelHorizontalDock.Left);
            this.label1.Location = new System.Drawing.Point(0, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(103, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "||電源断状態||";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lpOperationOff.SetVerticalDock(this.label1, Ralvero.Common.UI.LinerPanelVerticalDock.Center);
            // 
            // ctmMenu
            // 
            this.ctmMenu.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ctmMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmExcelOut,
            this.tsmGraphOut});
            this.ctmMenu.Name = "ctmMenu";
            this.ctmMenu.Size = new System.Drawing.Size(197, 52);
            // 
            // tsmExcelOut
            // 
            this.tsmExcelOut.Image = global::Ralvero.VALVARIO.KMV.Properties.Resources.Excel;
            this.tsmExcelOut.Name = "tsmExcelOut";
            this.tsmExcelOut.Size = new System.Drawing.Size(196, 24);
            this.tsmExcelOut.Text = "||EXCEL出力||";
            this.tsmExcelOut.Click += new System.EventHandler(this.tsmExcelOut_Click);
            // 
            // tsmGraphOut
            // 
            this.tsmGraphOut.Image = global::Ralvero.VALVARIO.KMV.Properties.Resources.BarGraphFile;
            this.tsmGraphOut.Name = "tsmGraphOut";
            this.tsmGraphOut.Size = new System.Drawing.Size(196, 24);
            this.tsmGraphOut.Text = "||グラフ画像出力||";
            this.tsmGraphOut.Click += new System.EventHandler(this.tsmGraphOut_Click);
            // 
            // editor1
            // 
            this.editor1.ConfigToCtl += new System.EventHandler(this.editor1_ConfigToCtl);
            this.editor1.CtlToConfig += new System.EventHandler(this.editor1_CtlToConfig);
            // 
            // OperationAggeregateView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.pnlDbl);
            this.Name = "OperationAggeregateView";
            this.Controls.SetChildIndex(this.pnlDbl, 0);
            this.pnlDbl.ResumeLayout(false);
            this.pnlDbl.PerformLayout();
            this.lpOption.ResumeLayout(false);
            this.lpOption.PerformLayout();
            this.linerPanel1.ResumeLayout(false);
            this.linerPanel1.PerformLayout();
            this.lpOperationOff.ResumeLayout(false);
            this.lpOperationOff.PerformLayout();
            this.ctmMenu.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Ralvero.Common.UI.TChartEx graph;
        private Ralvero.Common.UI.DoubleBufferPanel pnlDbl;
        private System.Windows.Forms.ContextMenuStrip ctmMenu;
        private System.Windows.Forms.ToolStripMenuItem tsmExcelOut;
        private System.Windows.Forms.ToolStripMenuItem tsmGraphOut;
        private Ralvero.Common.UI.LinerPanel lpOperationOff;
        private Ralvero.Common.UI.BoolBox bolOffContain;
        private System.Windows.Forms.Label label1;
        private Ralvero.Common.UI.LinerPanel lpOption;
        private Ralvero.Common.UI.Editor editor1;
        private System.Windows.Forms.Panel panel1;
        private Ralvero.Common.UI.LinerPanel linerPanel1;
        private Ralvero.Common.UI.BoolBox blnIsCustomOccupancy;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label3;
        private Ralvero.Common.UI.LinerPanelSeparator linerPanelSeparator1;
        private Ralvero.VALVARIO.KMLib.Controls.KmButton btnCustomOccupancy;
        private System.Windows.Forms.Label lblBarLabel;
    }
}
