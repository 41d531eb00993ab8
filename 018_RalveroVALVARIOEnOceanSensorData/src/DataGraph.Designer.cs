namespace Ralvero.VALVARIO.EnOceanSensorDataPlugin;

partial class DataGraph
{
    /// <summary> 
    /// 必要なデザイナー変数です。
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary> 
    /// 使用中のリソースをすべてクリーンアップします。
    /// </summary>
    /// <param name="disposing">マネージ リソースを破棄する場合は true を使用し、その他の場合は false を使用します。</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region コンポーネント デザイナーで生成されたコード

    /// <summary> 
    /// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
    /// コード エディターで変更しないでください。
    /// </summary>
    private void InitializeComponent()
    {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataGraph));
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnGraphSetting = new Ralvero.VALVARIO.KMLib.Controls.KmButton();
            this.Graph = new Ralvero.Common.UI.TChartEx();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnGraphSetting);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 486);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(2);
            this.panel1.Size = new System.Drawing.Size(879, 40);
            this.panel1.TabIndex = 14;
            // 
            // btnGraphSetting
            // 
            this.btnGraphSetting.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnGraphSetting.BackgroundImage")));
            this.btnGraphSetting.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnGraphSetting.BackgroundSize = 0;
            this.btnGraphSetting.DisabledImage = null;
            this.btnGraphSetting.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnGraphSetting.EnabledImage = null;
            this.btnGraphSetting.FillColor = System.Drawing.Color.Transparent;
            this.btnGraphSetting.FillColor2 = System.Drawing.Color.Transparent;
            this.btnGraphSetting.Location = new System.Drawing.Point(2, 2);
            this.btnGraphSetting.Name = "btnGraphSetting";
            this.btnGraphSetting.Size = new System.Drawing.Size(192, 36);
            this.btnGraphSetting.Style = Ralvero.Common.UI.ButtonStyle.Normal;
            this.btnGraphSetting.TabIndex = 12;
            this.btnGraphSetting.Text = "||表示値設定||";
            this.btnGraphSetting.UseVisualStyleBackColor = true;
            this.btnGraphSetting.Click += new System.EventHandler(this.btnGraphSetting_Click);
            // 
            // Graph
            // 
            this.Graph.Aspect.View3D = false;
            this.Graph.Axes.Bottom.Automatic = false;
            this.Graph.Axes.Bottom.AutomaticMaximum = false;
            this.Graph.Axes.Bottom.AutomaticMinimum = false;
            this.Graph.Axes.Bottom.AxisPen.Width = 1;
            this.Graph.Axes.Bottom.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.Graph.Axes.Bottom.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.Graph.Axes.Bottom.Labels.Bevel.StringColorOne = "FFFFFFFF";
            this.Graph.Axes.Bottom.Labels.Bevel.StringColorTwo = "FF808080";
            this.Graph.Axes.Bottom.Labels.Font.Name = "ＭＳ Ｐゴシック";
            this.Graph.Axes.Bottom.Labels.Font.Size = 9;
            this.Graph.Axes.Bottom.Labels.Font.SizeFloat = 9F;
            this.Graph.Axes.Bottom.Labels.Separation = 1;
            this.Graph.Axes.Bottom.Labels.ValueFormat = "0.#####;;0";
            this.Graph.Axes.Bottom.Maximum = 100D;
            this.Graph.Axes.Bottom.MaximumOffset = 1;
            this.Graph.Axes.Bottom.Minimum = 0D;
            this.Graph.Axes.Bottom.MinimumOffset = 1;
            this.Graph.Axes.Bottom.MinorTicks.Color = System.Drawing.Color.Black;
            this.Graph.Axes.Bottom.MinorTicks.Length = 1;
            this.Graph.Axes.Bottom.PositionUnits = Steema.TeeChart.PositionUnits.Pixels;
            this.Graph.Axes.Bottom.Ticks.Color = System.Drawing.Color.Black;
            this.Graph.Axes.Bottom.Ticks.Length = 3;
            this.Graph.Axes.Bottom.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.Graph.Axes.Bottom.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.Graph.Axes.Bottom.Title.Bevel.StringColorOne = "FFFFFFFF";
            this.Graph.Axes.Bottom.Title.Bevel.StringColorTwo = "FF808080";
            this.Graph.Axes.Bottom.Title.Font.Name = "ＭＳ Ｐゴシック";
            this.Graph.Axes.Bottom.Title.Font.Size = 9;
            this.Graph.Axes.Bottom.Title.Font.SizeFloat = 9F;
            this.Graph.Axes.Depth.Automatic = false;
            this.Graph.Axes.Depth.AutomaticMaximum = false;
            this.Graph.Axes.Depth.AutomaticMinimum = false;
            this.Graph.Axes.Depth.AxisPen.Width = 1;
            this.Graph.Axes.Depth.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.Graph.Axes.Depth.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.Graph.Axes.Depth.Labels.Bevel.StringColorOne = "FFFFFFFF";
            this.Graph.Axes.Depth.Labels.Bevel.StringColorTwo = "FF808080";
            this.Graph.Axes.Depth.Labels.Font.Name = "ＭＳ Ｐゴシック";
            this.Graph.Axes.Depth.Labels.Font.Size = 9;
            this.Graph.Axes.Depth.Labels.Font.SizeFloat = 9F;
            this.Graph.Axes.Depth.Labels.Separation = 1;
            this.Graph.Axes.Depth.Labels.ValueFormat = "0.#####;;0";
            this.Graph.Axes.Depth.LabelsAsSeriesTitles = true;
            this.Graph.Axes.Depth.Maximum = 100D;
            this.Graph.Axes.Depth.MaximumOffset = 1;
            this.Graph.Axes.Depth.Minimum = 0D;
            this.Graph.Axes.Depth.MinimumOffset = 1;
            this.Graph.Axes.Depth.MinorTicks.Color = System.Drawing.Color.Black;
            this.Graph.Axes.Depth.MinorTicks.Length = 1;
            this.Graph.Axes.Depth.PositionUnits = Steema.TeeChart.PositionUnits.Pixels;
            this.Graph.Axes.Depth.RelativePosition = 1D;
            this.Graph.Axes.Depth.Ticks.Color = System.Drawing.Color.Black;
            this.Graph.Axes.Depth.Ticks.Length = 3;
            this.Graph.Axes.Depth.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.Graph.Axes.Depth.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.Graph.Axes.Depth.Title.Bevel.StringColorOne = "FFFFFFFF";
            this.Graph.Axes.Depth.Title.Bevel.StringColorTwo = "FF808080";
            this.Graph.Axes.Depth.Title.Font.Name = "ＭＳ Ｐゴシック";
            this.Graph.Axes.Depth.Title.Font.Size = 9;
            this.Graph.Axes.Depth.Title.Font.SizeFloat = 9F;
            this.Graph.Axes.DepthTop.Automatic = false;
            this.Graph.Axes.DepthTop.AutomaticMaximum = false;
            this.Graph.Axes.DepthTop.AutomaticMinimum = false;
            this.Graph.Axes.DepthTop.AxisPen.Width = 1;
            this.Graph.Axes.DepthTop.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.Graph.Axes.DepthTop.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.Graph.Axes.DepthTop.Labels.Bevel.StringColorOne = "FFFFFFFF";
            this.Graph.Axes.DepthTop.Labels.Bevel.StringColorTwo = "FF808080";
            this.Graph.Axes.DepthTop.Labels.Font.Name = "ＭＳ Ｐゴシック";
            this.Graph.Axes.DepthTop.Labels.Font.Size = 9;
            this.Graph.Axes.DepthTop.Labels.Font.SizeFloat = 9F;
            this.Graph.Axes.DepthTop.Labels.Separation = 1;
            this.Graph.Axes.DepthTop.Labels.ValueFormat = "0.#####;;0";
            this.Graph.Axes.DepthTop.LabelsAsSeriesTitles = true;
            this.Graph.Axes.DepthTop.Maximum = 100D;
            this.Graph.Axes.DepthTop.MaximumOffset = 1;
            this.Graph.Axes.DepthTop.Minimum = 0D;
            this.Graph.Axes.DepthTop.MinimumOffset = 1;
            this.Graph.Axes.DepthTop.MinorTicks.Color = System.Drawing.Color.Black;
            this.Graph.Axes.DepthTop.MinorTicks.Length = 1;
            this.Graph.Axes.DepthTop.PositionUnits = Steema.TeeChart.PositionUnits.Pixels;
            this.Graph.Axes.DepthTop.Ticks.Color = System.Drawing.Color.Black;
            this.Graph.Axes.DepthTop.Ticks.Length = 3;
            this.Graph.Axes.DepthTop.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.Graph.Axes.DepthTop.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.Graph.Axes.DepthTop.Title.Bevel.StringColorOne = "FFFFFFFF";
            this.Graph.Axes.DepthTop.Title.Bevel.StringColorTwo = "FF808080";
            this.Graph.Axes.DepthTop.Title.Font.Name = "ＭＳ Ｐゴシック";
            this.Graph.Axes.DepthTop.Title.Font.Size = 9;
            this.Graph.Axes.DepthTop.Title.Font.SizeFloat = 9F;
            this.Graph.Axes.Left.Automatic = false;
            this.Graph.Axes.Left.AutomaticMaximum = false;
            this.Graph.Axes.Left.AutomaticMinimum = false;
            this.Graph.Axes.Left.AxisPen.Width = 1;
            this.Graph.Axes.Left.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.Graph.Axes.Left.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.Graph.Axes.Left.Labels.Bevel.StringColorOne = "FFFFFFFF";
            this.Graph.Axes.Left.Labels.Bevel.StringColorTwo = "FF808080";
            this.Graph.Axes.Left.Labels.Font.Name = "ＭＳ Ｐゴシック";
            this.Graph.Axes.Left.Labels.Font.Size = 9;
            this.Graph.Axes.Left.Labels.Font.SizeFloat = 9F;
            this.Graph.Axes.Left.Labels.Separation = 1;
            this.Graph.Axes.Left.Labels.ValueFormat = "0.#####;;0";
            this.Graph.Axes.Left.Maximum = 100D;
            this.Graph.Axes.Left.MaximumOffset = 1;
            this.Graph.Axes.Left.Minimum = 0D;
            this.Graph.Axes.Left.MinimumOffset = 1;
            this.Graph.Axes.Left.MinorTicks.Color = System.Drawing.Color.Black;
            this.Graph.Axes.Left.MinorTicks.Length = 1;
            this.Graph.Axes.Left.PositionUnits = Steema.TeeChart.PositionUnits.Pixels;
            this.Graph.Axes.Left.Ticks.Color = System.Drawing.Color.Black;
            this.Graph.Axes.Left.Ticks.Length = 3;
            this.Graph.Axes.Left.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.Graph.Axes.Left.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.Graph.Axes.Left.Title.Bevel.StringColorOne = "FFFFFFFF";
            this.Graph.Axes.Left.Title.Bevel.StringColorTwo = "FF808080";
            this.Graph.Axes.Left.Title.Font.Name = "ＭＳ Ｐゴシック";
            this.Graph.Axes.Left.Title.Font.Size = 9;
            this.Graph.Axes.Left.Title.Font.SizeFloat = 9F;
            this.Graph.Axes.Right.Automatic = false;
            this.Graph.Axes.Right.AutomaticMaximum = false;
            this.Graph.Axes.Right.AutomaticMinimum = false;
            this.Graph.Axes.Right.AxisPen.Width = 1;
            this.Graph.Axes.Right.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.Graph.Axes.Right.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.Graph.Axes.Right.Labels.Bevel.StringColorOne = "FFFFFFFF";
            this.Graph.Axes.Right.Labels.Bevel.StringColorTwo = "FF808080";
            this.Graph.Axes.Right.Labels.Font.Name = "ＭＳ Ｐゴシック";
            this.Graph.Axes.Right.Labels.Font.Size = 9;
            this.Graph.Axes.Right.Labels.Font.SizeFloat = 9F;
            this.Graph.Axes.Right.Labels.Separation = 1;
            this.Graph.Axes.Right.Labels.ValueFormat = "0.#####;;0";
            this.Graph.Axes.Right.Maximum = 100D;
            this.Graph.Axes.Right.MaximumOffset = 1;
            this.Graph.Axes.Right.Minimum = 0D;
            this.Graph.Axes.Right.MinimumOffset = 1;
            this.Graph.Axes.Right.MinorTicks.Color = System.Drawing.Color.Black;
            this.Graph.Axes.Right.MinorTicks.Length = 1;
            this.Graph.Axes.Right.PositionUnits = Steema.TeeChart.PositionUnits.Pixels;
            this.Graph.Axes.Right.RelativePosition = 1D;
            this.Graph.Axes.Right.Ticks.Color = System.Drawing.Color.Black;
            this.Graph.Axes.Right.Ticks.Length = 3;
            this.Graph.Axes.Right.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.Graph.Axes.Right.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.Graph.Axes.Right.Title.Bevel.StringColorOne = "FFFFFFFF";
            this.Graph.Axes.Right.Title.Bevel.StringColorTwo = "FF808080";
            this.Graph.Axes.Right.Title.Font.Name = "ＭＳ Ｐゴシック";
            this.Graph.Axes.Right.Title.Font.Size = 9;
            this.Graph.Axes.Right.Title.Font.SizeFloat = 9F;
            this.Graph.Axes.Right.Visible = false;
            this.Graph.Axes.Top.Automatic = false;
            this.Graph.Axes.Top.AutomaticMaximum = false;
            this.Graph.Axes.Top.AutomaticMinimum = false;
            this.Graph.Axes.Top.AxisPen.Width = 1;
            this.Graph.Axes.Top.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.Graph.Axes.Top.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.Graph.Axes.Top.Labels.Bevel.StringColorOne = "FFFFFFFF";
            this.Graph.Axes.Top.Labels.Bevel.StringColorTwo = "FF808080";
            this.Graph.Axes.Top.Labels.Font.Name = "ＭＳ Ｐゴシック";
            this.Graph.Axes.Top.Labels.Font.Size = 9;
            this.Graph.Axes.Top.Labels.Font.SizeFloat = 9F;
            this.Graph.Axes.Top.Labels.Separation = 1;
            this.Graph.Axes.Top.Labels.ValueFormat = "0.#####;;0";
            this.Graph.Axes.Top.Maximum = 100D;
            this.Graph.Axes.Top.MaximumOffset = 1;
            this.Graph.Axes.Top.Minimum = 0D;
            this.Graph.Axes.Top.MinimumOffset = 1;
            this.Graph.Axes.Top.MinorTicks.Color = System.Drawing.Color.Black;
            this.Graph.Axes.Top.MinorTicks.Length = 1;
            this.Graph.Axes.Top.PositionUnits = Steema.TeeChart.PositionUnits.Pixels;
            this.Graph.Axes.Top.RelativePosition = 1D;
            this.Graph.Axes.Top.Ticks.Color = System.Drawing.Color.Black;
            this.Graph.Axes.Top.Ticks.Length = 3;
            this.Graph.Axes.Top.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.Graph.Axes.Top.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.Graph.Axes.Top.Title.Bevel.StringColorOne = "FFFFFFFF";
            this.Graph.Axes.Top.Title.Bevel.StringColorTwo = "FF808080";
            this.Graph.Axes.Top.Title.Font.Name = "ＭＳ Ｐゴシック";
            this.Graph.Axes.Top.Title.Font.Size = 9;
            this.Graph.Axes.Top.Title.Font.SizeFloat = 9F;
            this.Graph.Axes.Top.Visible = false;
            this.Graph.BackColor = System.Drawing.Color.Transparent;
            this.Graph.BufferStyle = Steema.TeeChart.Drawing.BufferStyle.High;
            this.Graph.CanMovePosLabelToHorizon = true;
            this.Graph.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Graph.Footer.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.Graph.Footer.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.Graph.Footer.Bevel.StringColorOne = "FFFFFFFF";
            this.Graph.Footer.Bevel.StringColorTwo = "FF808080";
            this.Graph.Footer.Font.Name = "ＭＳ Ｐゴシック";
            this.Graph.Header.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.Graph.Header.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.Graph.Header.Bevel.StringColorOne = "FFFFFFFF";
            this.Graph.Header.Bevel.StringColorTwo = "FF808080";
            this.Graph.Header.Font.Brush.Color = System.Drawing.Color.Black;
            this.Graph.Header.Font.Name = "ＭＳ Ｐゴシック";
            this.Graph.Header.Lines = new string[0];
            this.Graph.Header.Visible = false;
            this.Graph.Legend.Alignment = Steema.TeeChart.LegendAlignments.Bottom;
            this.Graph.Legend.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.Graph.Legend.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.Graph.Legend.Bevel.StringColorOne = "FFFFFFFF";
            this.Graph.Legend.Bevel.StringColorTwo = "FF808080";
            this.Graph.Legend.Font.Name = "ＭＳ Ｐゴシック";
            this.Graph.Legend.LegendStyle = Steema.TeeChart.LegendStyles.Series;
            this.Graph.Legend.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.Graph.Legend.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.Graph.Legend.Title.Bevel.StringColorOne = "FFFFFFFF";
            this.Graph.Legend.Title.Bevel.StringColorTwo = "FF808080";
            this.Graph.Legend.Title.Font.Name = "ＭＳ Ｐゴシック";
            this.Graph.Legend.Visible = false;
            this.Graph.Location = new System.Drawing.Point(0, 0);
            this.Graph.Name = "Graph";
            this.Graph.Panel.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.Graph.Panel.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.Graph.Panel.Bevel.Outer = Steema.TeeChart.Drawing.BevelStyles.None;
            this.Graph.Panel.Bevel.StringColorOne = "FFFFFFFF";
            this.Graph.Panel.Bevel.StringColorTwo = "FF808080";
            this.Graph.Panel.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(216)))), ((int)(((byte)(216)))));
            this.Graph.Panel.Brush.Gradient.Visible = false;
            this.Graph.Panel.MarginBottom = 6D;
            this.Graph.Panel.MarginLeft = 6D;
            this.Graph.Panel.MarginRight = 20D;
            this.Graph.Panel.MarginTop = 12D;
            this.Graph.Panel.MarginUnits = Steema.TeeChart.PanelMarginUnits.Pixels;
            this.Graph.Panel.Transparent = true;
            this.Graph.Panning.Allow = Steema.TeeChart.ScrollModes.None;
            this.Graph.PosLabelBackColor = System.Drawing.SystemColors.ControlLight;
            this.Graph.PosLabelForeColor = System.Drawing.SystemColors.ControlText;
            this.Graph.PosLabelTextAlign = Ralvero.Common.Data.Way2H.Center;
            this.Graph.ShowPosLabel = true;
            this.Graph.Size = new System.Drawing.Size(879, 486);
            this.Graph.SubFooter.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.Graph.SubFooter.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.Graph.SubFooter.Bevel.StringColorOne = "FFFFFFFF";
            this.Graph.SubFooter.Bevel.StringColorTwo = "FF808080";
            this.Graph.SubFooter.Font.Name = "ＭＳ Ｐゴシック";
            this.Graph.SubHeader.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.Graph.SubHeader.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.Graph.SubHeader.Bevel.StringColorOne = "FFFFFFFF";
            this.Graph.SubHeader.Bevel.StringColorTwo = "FF808080";
            this.Graph.SubHeader.Font.Name = "ＭＳ Ｐゴシック";
            this.Graph.TabIndex = 15;
            this.Graph.Walls.Back.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.Graph.Walls.Back.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.Graph.Walls.Back.Bevel.StringColorOne = "FFFFFFFF";
            this.Graph.Walls.Back.Bevel.StringColorTwo = "FF808080";
            this.Graph.Walls.Back.Brush.Color = System.Drawing.Color.White;
            this.Graph.Walls.Back.Brush.Gradient.Visible = false;
            this.Graph.Walls.Bottom.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.Graph.Walls.Bottom.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.Graph.Walls.Bottom.Bevel.StringColorOne = "FFFFFFFF";
            this.Graph.Walls.Bottom.Bevel.StringColorTwo = "FF808080";
            this.Graph.Walls.Left.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.Graph.Walls.Left.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.Graph.Walls.Left.Bevel.StringColorOne = "FFFFFFFF";
            this.Graph.Walls.Left.Bevel.StringColorTwo = "FF808080";
            this.Graph.Walls.Right.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.Graph.Walls.Right.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.Graph.Walls.Right.Bevel.StringColorOne = "FFFFFFFF";
            this.Graph.Walls.Right.Bevel.StringColorTwo = "FF808080";
            this.Graph.WheelZoomAllow = null;
            this.Graph.Zoom.Animated = true;
            this.Graph.Zoom.AnimatedSteps = 6;
            this.Graph.Zoom.Brush.Color = System.Drawing.Color.Blue;
            this.Graph.Zoom.Brush.Visible = false;
            this.Graph.Zoom.History = true;
            this.Graph.Zoom.MinPixels = 4;
            this.Graph.Zoom.Pen.Color = System.Drawing.Color.Blue;
            // 
            // DataGraph
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.Graph);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Name = "DataGraph";
            this.Size = new System.Drawing.Size(879, 526);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

    }

    #endregion

    private System.Windows.Forms.Panel panel1;
    protected Ralvero.VALVARIO.KMLib.Controls.KmButton btnGraphSetting;
    public Ralvero.Common.UI.TChartEx Graph;
}
