/*
 * Draws a top view of a large work table with evenly spaced grooves on a TeeChart control and
 * overlays arrows and a pitch label. Draw is the entry point: it sizes the plot to the table's
 * aspect ratio with AdjustSize, sets both X axes and the Y axis to table millimetres, adds one
 * dashed vertical line and numbered label per groove through DrawGrooves, then subscribes an
 * AfterDraw handler that paints pixel-space decorations. ForLogger switches to larger fonts and
 * millimetre axis titles and leaves out the groove arrow and pitch text. The table sizes,
 * GrooveNum and GroovePitch must be set before Draw, because every position is computed from them
 * when drawn.
 */
using Ralvero.Common;
using Ralvero.Common.Data;
using Ralvero.Common.UI;
using Steema.TeeChart;
using Steema.TeeChart.Drawing;
using Steema.TeeChart.Styles;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;

namespace Ralvero.VALVARIO.KMLL.Controls
{
    public class SupportMultiWorkLargeTableGraph
    {
        /// <summary>
        /// ピッチ
        /// </summary>
        string GrooveArrowText => ResStr(1).FormatStr(GroovePitch);

        /// <summary>
        /// Grooves start and end 2% of the table width in from each edge; with TableSizeX 5000 that
        /// is 100 and 4900 mm.
        /// </summary>
        double GrvStartPer => 0.02;
        double GrvEndPer => 0.02;

        double GrvStartPos => TableSizeX * GrvStartPer;
        double GrvEndPos => TableSizeX - TableSizeX * GrvEndPer;
        /// <summary>
        /// Spacing is derived from the table width, not from GroovePitch, which only feeds the
        /// label text; e.g. 4800 mm over 19 gaps gives about 252.6 mm for 20 grooves.
        /// </summary>
        double GrvPitch => (GrvEndPos - GrvStartPos) / (GrooveNum - 1);
        /// <summary>
        /// The pitch arrow sits between groove GrooveNum/3 and the next one; 20 grooves give index
        /// 6, the 7th and 8th grooves.
        /// </summary>
        int GrvArrowIndex => GrooveNum / 3;
        double GrvArrowYPos => TableSizeY * 0.3;

        public double GrvXPos(int grooveIndex)
        {
            return GrvStartPos + GrvPitch * grooveIndex;
        }
        TChartEx Chart { get; }
        public bool ForLogger { get; set; }
        public int TableSizeX { get; set; } = 5000;
        public int TableSizeY { get; set; } = 2000;
        public int GrooveNum { get; set; } = 20;
        public int GroovePitch { get; set; } = 250;
        public bool AlignHorizonLeft { get; set; } = true;

        public SupportMultiWorkLargeTableGraph(TChartEx chart)
        {
            Chart = chart;
        }

        int LoggerFontSize => 14;
        int XLabelSize => ForLogger ? LoggerFontSize : 6;
        int YLabelSize => ForLogger ? LoggerFontSize : 8;

        /// <summary>
        /// 描く
        /// </summary>
        public void Draw()
        {
            // The axes are only drawn for a chart that has a series, so a placeholder is added
            // when none exists.
            if (Chart.Series.Count == 0) Chart.AddDummySeries();
            // Binding the series to both horizontal axes makes the top X2 axis show alongside the
            // bottom one.
            Chart.Series[0].HorizAxis = HorizontalAxis.Both;

            AdjustSize();
            Chart.XAxis.SetMinMax(0, TableSizeX);
            Chart.YAxis.SetMinMax(0, TableSizeY);
            Chart.X2Axis.SetMinMax(0, TableSizeX);

            Chart.XAxis.Grid.Visible = false;
            if (ForLogger) Chart.XAxis.Labels.Font.Size = LoggerFontSize;

            Chart.X2Axis.Visible = true;
            Chart.X2Axis.Grid.Visible = false;
            Chart.X2Axis.Title.Text = "X";
            Chart.X2Axis.Labels.Style = AxisLabelStyle.None;
            Chart.X2Axis.Labels.CustomSize = XLabelSize;

            Chart.YAxis.Grid.Visible = true;
            Chart.YAxis.Grid.Style = DashStyle.Solid;
            Chart.YAxis.Increment = 0;
            Chart.YAxis.Title.Text = " Y";
            Chart.YAxis.Title.Angle = 0;
            Chart.YAxis.Labels.Style = AxisLabelStyle.None;
            Chart.YAxis.Labels.CustomSize = YLabelSize;
            Chart.YAxis.Labels.Visible = true;

            Chart.XAxis.Ticks.Visible = Chart.XAxis.MinorTicks.Visible = false;
            Chart.YAxis.Ticks.Visible = Chart.YAxis.MinorTicks.Visible = false;

            if (ForLogger)
            {
                Chart.X2Axis.Title.Text = $"X:{TableSizeX}mm";
                Chart.YAxis.Title.Text = $"Y:{TableSizeY}mm ";
                Chart.YAxis.Title.Angle = 90;
            }

            DrawGrooves();

            // Arrows and text are drawn in pixel space after each repaint, because the axis pixel
            // positions they need are only known once the chart has been laid out.
            Chart.AfterDraw += (_, g) =>
            {
                AfterDrawAxisArrow(g);
                if (ForLogger.Not())
                {
                    AfterDrawGrooveArrow(g);
                    AfterDrawGrooveText(g);
                }
            };

            Chart.Refresh();
        }

        /// <summary>
        /// チャート部分マージンを調整
        /// </summary>
        public void AdjustSize()
        {
            // The plot keeps the table's X:Y shape: rate is (min/Y, min/X), so with 5000 x 2000 it
            // is (1, 0.4), and on an 800 x 400 chart sz becomes 800 x 320 and rate2 stays 1
            // because that box already fits.
            var biggerSize = (TableSizeX, TableSizeY).Min().ToOver(1).ToFloat();
            var rate = new SizeF(biggerSize / TableSizeY, biggerSize / TableSizeX);
            var max = new[] { Chart.Width, Chart.Height }.Max();
            var sz = new SizeF(max * rate.Width, max * rate.Height);
            var rateW = Chart.Width / sz.Width;
            var rateH = Chart.Height / sz.Height;
            var rate2 = new[] { rateW, rateH }.Min();
            var szW = sz.Width * rate2;
            var szH = sz.Height * rate2;
            // In the 800 x 400 example the left-aligned branch gives horiz = 4 and verti = 44, so
            // the plot box keeps a small fixed left margin and any extra width becomes right
            // margin.
            if (AlignHorizonLeft)
            {
                //先頭は切れてはいけないので少し内側に入れる
                var horiz = Chart.Width - szW + 4;
                var verti = (Chart.Height - szH) / 2 + 4;
                Chart.Panel.SetMargin(4, verti, horiz, verti);
            }
            else
            {
                var horiz = (Chart.Width - szW) / 2 + 4;
                var verti = (Chart.Height - szH) / 2 + 4;
                Chart.Panel.SetMargin(horiz, verti, horiz, verti);
            }
        }

        void DrawGrooves()
        {
            Chart.XAxis.Grid.Visible = false;
            // Existing labels are cleared so the axis shows only the groove numbers 1 to GrooveNum
            // instead of numeric ticks.
            Chart.XAxis.Labels.Items.Clear();
            var gridColor = Color.Black.Blend(Color.White, 0.8);
            foreach (var i in GrooveNum.Times())
            {
                var xPos = GrvXPos(i);
                Chart.XAxis.Labels.Items.Add(xPos, $"{i + 1}");
                Chart.XAxis.Labels.Items[i].Font.Color = Chart.XAxis.Labels.Font.Color;
                if (ForLogger) Chart.XAxis.Labels.Items[i].Font.Size = LoggerFontSize;

                // Each groove is a vertical line shape spanning the full table height in axis
                // units, so it moves with the axes when the chart is resized.
                var shape = Chart.AddShape(xPos, 0d, xPos, TableSizeY.ToDbl(), gridColor, ShapeStyles.VertLine);
                shape.Pen.Color = gridColor;
                shape.Pen.Width = 2;
                shape.Pen.Style = DashStyle.Dash;
            }
        }

        void AfterDrawAxisArrow(Graphics3D g)
        {
            var color = Color.White;
            var arrowMargin = 8;
            var arrowPen = 3;
            var arrowW = 6;
            var arrowH = 8;
            var axisXStart = Chart.XAxis.IStartPos;
            var axisXEnd = Chart.XAxis.IEndPos;
            var axisYStart = Chart.YAxis.IStartPos;
            var axisYEnd = Chart.YAxis.IEndPos;
            var posPairs = new List<(Point, Point)>();
            // Two double-headed arrows: one along the X extent 8 pixels off the Y axis start
            // position, and one along the Y extent 8 pixels left of the X axis start position;
            // drawing each segment in both directions gives heads at both ends.
            posPairs.Add((new Point(axisXStart, axisYStart - arrowMargin), new Point(axisXEnd, axisYStart - arrowMargin)));
            posPairs.Add((new Point(axisXStart - arrowMargin, axisYStart), new Point(axisXStart - arrowMargin, axisYEnd)));
            foreach (var (v1, v2) in posPairs)
            {
                g.Pen.Width = arrowPen;
                g.Pen.EndCap = LineCap.Round;
                g.Pen.Color = color;
                g.Brush.Color = color;
                g.Arrow(true, v1, v2, arrowW, arrowH, 0, 1);
                g.Arrow(true, v2, v1, arrowW, arrowH, 0, 1);
            }
        }

        void AfterDrawGrooveArrow(Graphics3D g)
        {
            // A groove after GrvArrowIndex must exist for the arrow; with GrooveNum 1 the index is
            // 0 and nothing is drawn.
            if (GrooveNum <= GrvArrowIndex + 1) return;
            var color = Color.LightYellow;
            var arrowPen = 3;
            var arrowW = 15;
            var arrowH = 8;
            var pos1 = GrvXPos(GrvArrowIndex);
            var pos2 = pos1 + GrvPitch;
            var pos1Y = GrvArrowYPos;
            var pos2Y = GrvArrowYPos;
            g.Pen.Color = color;
            g.Pen.Width = arrowPen;
            g.Pen.EndCap = LineCap.Round;
            g.Brush.Color = color;
            var pix1 = new Point(GetPixPosX(pos1), GetPixPosY(pos1Y));
            var pix2 = new Point(GetPixPosX(pos2), GetPixPosY(pos2Y));
            // Arrowheads shrink when grooves are closer than 30 pixels on screen; at 15 pixels the
            // rate is 0.5, halving the 15 x 8 head size.
            var rate = (pix2.X - pix1.X, 30).Min().ToDbl() / 30;
            var rateArrowW = (arrowW * rate).ToInt();
            var rateArrowH = (arrowH * rate).ToInt();
            g.Arrow(true, pix1, pix2, rateArrowW, rateArrowH, 0, 1);
            g.Arrow(true, pix2, pix1, rateArrowW, rateArrowH, 0, 1);
        }

        void AfterDrawGrooveText(Graphics3D g)
        {
            if (GrooveNum <= GrvArrowIndex + 1) return;
            // The label is anchored at the midpoint between the two arrowed grooves and shifted 50
            // pixels left and 40 up so it sits above the arrow.
            var pos1 = GrvXPos(GrvArrowIndex) + GrvPitch / 2;
            var pos1Y = GrvArrowYPos;
            var textX = GetPixPosX(pos1) - 50;
            var textY = GetPixPosY(pos1Y) - 40;
            var textW = g.TextWidth(GrooveArrowText).ToInt();
            var textH = g.TextHeight(GrooveArrowText).ToInt();
            var rect = new Rectangle(textX, textY, textW, textH);
            g.Brush.Color = Color.LightYellow;
            g.Brush.Solid = true;
            // The pen is hidden so the filled background has no border; the inflated rectangle
            // adds 8 pixels of padding left and right and 4 above and below the text.
            g.Pen.Visible = false;
            var rectAround = rect;
            rectAround.Inflate(8, 4);
            g.Rectangle(rectAround);
            g.Font.Color = Color.Black;
            g.TextOut(rect.X, rect.Y, GrooveArrowText);
        }

        /// <summary>
        /// Converts table millimetres to screen pixels through the current axis scale, so these are
        /// only meaningful after the chart has been drawn.
        /// </summary>
        int GetPixPosX(double mm) => Chart.XAxis.CalcXPosValue(mm);
        int GetPixPosY(double mm) => Chart.YAxis.CalcYPosValue(mm);

        static string ResStr(int no) => Program.ResStr.Get(nameof(SupportMultiWorkLargeTableGraph), no);
    }
}
