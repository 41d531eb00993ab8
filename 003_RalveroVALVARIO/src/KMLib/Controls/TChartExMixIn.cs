/*
 * Extension methods for TeeChart charts that size the X axis to fit its labels, recolor chart
 * parts from the Gui palette, and switch a chart to a print palette for a while. RefreshForPrint
 * saves the current colors of the axes, header, walls, legend, panel and annotations. It then
 * forces Init with the print converter, runs the caller's action, and restores the saved colors in
 * a finally block. CreateBitmapForPrint builds on RefreshForPrint and also reshapes 3D charts
 * before rendering. The remaining helpers add a rate line series and configure a zoom tool.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Ralvero.Common.UI;
using Steema.TeeChart;
using Steema.TeeChart.Styles;
using Steema.TeeChart.Tools;
using Steema.TeeChart.Drawing;

using Ralvero.Common.Data;

namespace Ralvero.VALVARIO.KMLib.Controls
{
    public static class TChartExMixIn
    {
        /// <summary>
        /// Sets the X axis maximum to the number of whole labelSize-wide slots across the chart
        /// width. For example, width 1000 and labelSize 120 gives 8.33, which floors to 8. A
        /// non-positive width or labelSize leaves the axis unchanged, which also avoids dividing by
        /// zero.
        /// </summary>
        public static void AutoResizeXAxis(this TChartEx graph, int labelSize)
        {
            if (graph.Size.Width <= 0)
            {
                return;
            }
            if (labelSize <= 0)
            {
                return;
            }

            var unitCount = (Math.Floor(graph.Size.Width.ToDbl() / labelSize)).ToInt();

            graph.XAxis.Maximum = unitCount;
        }

        public static Size CalcXLabelSize(this TChartEx graph, StringList labels, int offset = 50) =>
            graph.CalcXLabelSize(labels.Cast<string>(), offset);


        /// <summary>
        /// Measures each label with the X axis label font and keeps the biggest by Area(), adding
        /// offset to the width only. An empty sequence returns 0x0. The stored size already
        /// includes the offset when later labels are compared against it.
        /// </summary>
        public static Size CalcXLabelSize(this TChartEx graph, IEnumerable<string> labels, int offset = 50)
        {
            var max = new Size(0, 0);

            foreach (var label in labels)
            {
                var size = graph.XAxis.Labels.Font.DrawingFont.PreferredSize(label);

                if (max.Area() < size.Area())
                {
                    max = new Size(size.Width + offset, size.Height);
                }
            }

            return max;
        }

        /// <summary>
        /// Wraps the action in a Func that returns true so that both overloads share one
        /// save-and-restore path.
        /// </summary>
        public static void RefreshForPrint(this TChartEx ctl,
            Action printAction) =>
            RefreshForPrint(ctl, () =>
            {
                printAction();
                return true;
            });


        /// <summary>
        /// Any exception from printAction still propagates, but only after every saved color has
        /// been restored.
        /// </summary>
        public static TResult RefreshForPrint<TResult>(
            this TChartEx ctl,
            Func<TResult> printAction)
        {
            // Each dictionary is keyed by the axis object itself, so the restore loops write each
            // color back to the axis it came from.
            var  baxis = ctl.AxisList.ToDictionary(x => x, x => x.Labels.Font.Color);
            var xtaxis = ctl.AxisList.ToDictionary(x => x, x => x.Title.Font.Color);
            var  aaxis = ctl.AxisList.ToDictionary(x => x, x => x.Ticks.Color);
            var  iaxis = ctl.AxisList.ToDictionary(x => x, x => x.MinorTicks.Color);
            var  faxis = ctl.AxisList.ToDictionary(x => x, x => x.AxisPen.Color);

            var bheader = ctl.Header.Font.Color;
            var bBack = ctl.Walls.Back.Color;
            var bLegend = ctl.Legend.Color;
            var bLegendBack = ctl.Legend.Font.Color;
            var bPanel = ctl.Panel.Brush.Color;
            var bWallsBack = ctl.Walls.Back.Pen.Color;

            // Annotations are tools, which Init does not touch, so they are set to a white back
            // and black text here. Undo actions are queued to restore them afterwards.
            var agree = new List<Action>();
            foreach (var tool in ctl.Tools)
            {
                if (tool is Annotation anon)
                {
                    var befoBackColor = anon.Shape.Brush.Color;
                    var befoForeColor = anon.Shape.Font.Color;

                    anon.Shape.Brush.Color = Color.White;
                    anon.Shape.Font.Color = Color.Black;

                    agree.Add(() =>
                    {
                        anon.Shape.Brush.Color = befoBackColor;
                        anon.Shape.Font.Color = befoForeColor;
                    });
                }
            }

            try
            {
                // Forced mode overwrites every part regardless of its current color, and forPrint
                // routes each palette color through ConvertColor.
                ctl.Init(true, true);
                return printAction();
            }
            finally
            {
                // This first resets everything to the screen palette, which also covers grid and
                // position-label colors that are not in the snapshot. The snapshot then overrides
                // the saved parts so any custom colors return.
                ctl.Init(true, false);
                foreach (var (pt, color) in baxis)
                {
                    pt.Labels.Font.Color = color;
                }
                foreach (var (pt, color) in xtaxis)
                {
                    pt.Title.Font.Color = color;
                }
                foreach (var (pt, color) in aaxis)
                {
                    pt.Ticks.Color = color;
                }
                foreach (var (pt, color) in iaxis)
                {
                    pt.MinorTicks.Color = color;
                }
                foreach (var (pt, color) in faxis)
                {
                    pt.AxisPen.Color = color;
                }
                ctl.Header.Font.Color = bheader;
                ctl.Walls.Back.Color = bBack;
                ctl.Legend.Color = bLegend;
                ctl.Legend.Font.Color = bLegendBack;
                ctl.Panel.Brush.Color = bPanel;
                ctl.Walls.Back.Pen.Color = bWallsBack;

                // Annotation colors are restored last, after the chart-level properties.
                agree.ForEach(x => x());
            }
        }

        /// <summary>
        /// Applies the screen palette only to parts that still hold their default-looking colors.
        /// </summary>
        public static void Init(this TChart ctl) => Init(ctl, false, false);

        /// <summary>
        /// Using the | operator on bools gives the same result as ||, so forced always wins over
        /// the color check.
        /// </summary>
        private static void Init(this TChart ctl, bool forced, bool forPrint)
        {
            ///// 配色コンバータ ////
            Func<Color, Color> cc = (c) => ConvertColor(c, forPrint);

            for (var i = 0; i < ctl.Axes.Count; i++)
            {
                ctl.Axes[i].Init(forced, forPrint);
            }

            if (ctl.Header.Font.Color == Color.Black | forced)
            {
                ctl.Header.Font.Color = cc(Gui.GraphTextColor);
            }
            // The wall back is compared by ARGB value, while the other checks use Color equality.
            // System.Drawing's Color equality also compares whether a color is named, so a named
            // color and an equal ARGB value do not match there.
            if (ctl.Walls.Back.Color.ToArgb() == Color.White.ToArgb() | forced)
            {
                ctl.Walls.Back.Color = cc(Gui.DarkBackColor);
            }
            if (ctl.Legend.Color == Color.White | forced)
            {
                ctl.Legend.Color = cc(Gui.GraphLegendColor);
            }
            if (ctl.Legend.Font.Color == Color.Black | forced)
            {
                ctl.Legend.Font.Color = cc(Gui.GraphTextColor);
            }
            if (ctl.Panel.Brush.Color == Color.Empty | forced)
            {
                ctl.Panel.Brush.Color = cc(Gui.BackColor);
            }
            if (ctl.Walls.Back.Pen.Color == Color.Black | forced)
            {
                ctl.Walls.Back.Pen.Color = cc(Gui.GraphLineColor);
            }

            // Position-label colors exist only on TChartEx and are set unconditionally.
            if (ctl is TChartEx chartEx)
            {
                chartEx.PosLabelBackColor = cc(Gui.DarkBackColor);
                chartEx.PosLabelForeColor = cc(Gui.TextColor);
            }

            // The legend title is copied from the legend after the legend's own colors are
            // settled.
            ctl.Legend.Title.Color = ctl.Legend.Color;
            ctl.Legend.Title.Font.Color = ctl.Legend.Font.Color;
        }

        public static void Init(this Axis axis) => axis.Init(false, false);

        /// <summary>
        /// Labels, title and ticks are replaced only while black, and the axis pen only while it is
        /// ARGB 64,64,64, unless forced. Grid colors are overwritten on every call.
        /// </summary>
        private static void Init(this Axis axis, bool forced, bool forPrint)
        {
            // 配色コンバータ
            Func<Color, Color> cc = (c) => ConvertColor(c, forPrint);

            if (axis.Labels.Font.Color == Color.Black | forced)
            {
                axis.Labels.Font.Color = cc(Gui.GraphTextColor);
            }
            if (axis.Title.Font.Color == Color.Black | forced)
            {
                axis.Title.Font.Color = cc(Gui.GraphTextColor);
            }
            if (axis.Ticks.Color == Color.Black | forced)
            {
                axis.Ticks.Color = cc(Gui.GraphLineColor);
            }
            if (axis.MinorTicks.Color == Color.Black | forced)
            {
                axis.MinorTicks.Color = cc(Gui.GraphLineColor);
            }
            if (axis.AxisPen.Color == Color.FromArgb(64, 64, 64) | forced)
            {
                axis.AxisPen.Color = cc(Gui.GraphLineColor);
            }
            axis.Grid.Color = cc(Gui.GraphGridColor);
            axis.MinorGrid.Color = cc(Gui.GraphGridColor);
        }

        /// <summary>
        /// Always applies screen colors; series marks get no print conversion.
        /// </summary>
        public static void Init(this SeriesMarks marks)
        {
            marks.Brush.Color = Gui.LittleLightBackColor;
            marks.Pen.Color = Gui.VeryLightBackColor;
            marks.Font.Color = Gui.TextColor;
            marks.Shadow.Color = Color.Black;
        }

        /// <summary>
        /// In print mode, DarkBackColor is first mapped to black and then inverted with
        /// InvertNaturally like every other color. In screen mode the color comes back unchanged.
        /// </summary>
        private static Color ConvertColor(Color color, bool forPrint)
        {
            if (forPrint)
            {
                if (color == Gui.DarkBackColor)
                {
                    color = Color.Black;
                }
                color = color.InvertNaturally();
            }
            return color;
        }

        public static Bitmap CreateBitmapForPrint(this TChartEx ctl, double zoom = 1, double fontRatio = 1)
        {
            var preDock    = ctl.Dock;
            var preWidth   = ctl.Width;
            var preHeight  = ctl.Height;
            var preZoom    = ctl.Aspect.Zoom;
            // Size, dock and zoom are captured before the try so the finally block can restore
            // them after RefreshForPrint has restored the colors.
            try
            {
                return ctl.RefreshForPrint(() =>
                {
                    // Only 3D charts are undocked, forced to 500x500 at zoom 50, and redrawn
                    // before the bitmap is taken.
                    if (ctl.Aspect.View3D)
                    {
                        ctl.Dock = DockStyle.None;
                        ctl.Height = ctl.Width = 500;
                        ctl.Aspect.Zoom = 50;
                        ctl.Draw();
                    }
                    return ctl.CreateBitmap(zoom, fontRatio);
                });
            }
            finally
            {
                // The restore is wrapped in Skin.ExceptionIgnore and runs only if the chart is
                // still in 3D view.
                Ralvero.Common.Data.Skin.ExceptionIgnore(() =>
                {
                    if (ctl.Aspect.View3D)
                    {
                        ctl.Dock = preDock;
                        ctl.Height = preHeight;
                        ctl.Width = preWidth;
                        ctl.Aspect.Zoom = preZoom;
                        ctl.Draw();
                    }
                });
            }
        }


        /// <summary>
        /// Adds one point per rate, labeled with one decimal (87.456 becomes "87.5"), and styles
        /// the line in orange with rectangle pointers.
        /// </summary>
        public static Line AddOperationRateLine(this TChartEx graph, IEnumerable<double> rates)
        {
            // 稼働率作成
            var line = new Line();
            foreach (var rate in rates)
            {
                line.Add(rate);
                // Count - 1 addresses the point just added, so each label pairs with its own
                // value.
                line.Labels[line.Count - 1] = rate.ToString("f1");
            }

            line.Color = Color.Orange;
            line.Pointer.Visible = true;
            line.Pointer.Style = PointerStyles.Rectangle;
            line.LinePen.Width = 3;

            // The series is added to the chart before its marks are styled.
            graph.Series.Add(line);
            line.Marks.Visible = true;
            line.Marks.Pen.Visible = false;
            line.Marks.Font.Color = Gui.TextColor;
            line.Marks.Font.Name = ControlMixIn.ForcedFontName;
            line.Marks.Brush.Visible = true;
            // Alpha 128 makes the mark background half transparent over the plot.
            line.Marks.Brush.Color = Color.FromArgb(128, Gui.DarkBackColor);
            line.Marks.Shadow.Visible = false;
            line.Marks.Font.Size = 11;
            line.Marks.Arrow.Visible = false;
            line.Marks.ArrowLength = 2;

            return line;
        }

        /// <summary>
        /// Enables zooming by left-dragging without animation, so AnimatedSteps matters only if
        /// Animated is later turned on. The drag rectangle uses a solid pen in the inverse of the
        /// back color.
        /// </summary>
        public static void SetParam(this Zoom zoom)
        {
            zoom.Allow = true;
            zoom.Animated = false;
            zoom.AnimatedSteps = 6;
            zoom.MouseButton = MouseButtons.Left;

            zoom.Pen.Visible = true;
            zoom.Pen.Color = Gui.BackColor.Invert();
            zoom.Pen.Style = System.Drawing.Drawing2D.DashStyle.Solid;
        }
    }
}
