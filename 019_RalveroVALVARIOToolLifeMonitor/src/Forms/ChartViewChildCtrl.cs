/*
 * Draws one machine's timeline in a TeeChart: a schedule band at the top of a hidden 0–100 custom
 * vertical axis, one row per tool below it holding wear-state rectangles, tool names as labels of
 * a transparent bar series, and a red line at the current time. Every X value is an offset from
 * ChartMinDate, not an absolute date; the axis-label event and the hover text add ChartMinDate
 * back to show clock times. Init must run before DrawChart, which reads MachineInfo, McKey and Seq
 * set there. Each DrawChart recomputes the time window, clears and rebuilds the series, and reuses
 * the custom axis.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using Steema.TeeChart;
using Steema.TeeChart.Drawing;
using Steema.TeeChart.Styles;
using Steema.TeeChart.Tools;
using Ralvero.Common.Data;
using Ralvero.Common.UI;
using Ralvero.VALVARIO;
using Ralvero.VALVARIO.KMVL.CalcSchedules;
using Ralvero.VALVARIO.KMLib;
using Ralvero.VALVARIO.KMLib.ToolRelated;
using Ralvero.VALVARIO.ToolLifeMonitor.LifeCharts;
using Ralvero.VALVARIO.ViewerPluginBase;
using GalleVio;
using GalleVio.SqlServerModel;

namespace Ralvero.VALVARIO.ToolLifeMonitor.Forms
{
    public partial class ChartViewChildCtrl : UserControl
    {
        public static int BaseCtrlSize => 150;

        public static int BaseYRange => 100;
        /// <summary>
        /// Height of the schedule band in custom-axis units; with a maximum of 100 the band covers
        /// 70 to 100 and tool rows start at 70.
        /// </summary>
        public double ScheduleHeight => 30;

        public double HeightOffset => ScheduleHeight + 2;

        /// <summary>
        /// Height of one tool row: row idx spans from 70 - 14*idx down to 56 - 14*idx, so row 0 is
        /// 70..56 and row 4 is 14..0, the last that fits above zero.
        /// </summary>
        public double ToolChartHeight => 14;

        private MachineInfo MachineInfo { get; set; }

        private McIdInfo McKey { get; set; }

        private ToolMonitorSeq Seq { get; set; }

        /// <summary>
        /// Reads through Seq, so it is usable only after Init.
        /// </summary>
        private ChartsSeq ChartsSeq => Seq.ChartsSeq;

        /// <summary>
        /// Created lazily by AddScheduleChart and kept across redraws; DrawToolLife and
        /// DrawLabelGraph place shapes by its Maximum, so AddScheduleChart must run before them.
        /// </summary>
        private Axis ScheduleChartAxis { get; set; }

        private ChartConfig ChartConfig => Seq.Config.ChartConfig;

        /// <summary>
        /// Left edge of the visible window; every shape's X is its time minus this value.
        /// </summary>
        public System.DateTime ChartMinDate { get; set; }


        /// <summary>
        /// Label series from the previous draw, removed before a new one is added so labels do not
        /// pile up.
        /// </summary>
        private Series LabelSeries { get; set; }

        /// <summary>
        /// Fixed pixel width of the Y-axis label area, so tool names line up between redraws.
        /// </summary>
        private readonly int LabelWidth = 110;

        /// <summary>
        /// Hides the no-schedule overlay until DrawChart finds the machine has no schedule, and
        /// routes the graph's hover text through CreatePosStr.
        /// </summary>
        public ChartViewChildCtrl()
        {
            InitializeComponent();
            lblNonSchedule.Text = ResStr(4);
            graph.CreatePosStr = CreatePosStr;
            pnlNonSchedule.Visible = false;
            lblNonSchedule.ForeColor = Color.Black;
        }

        internal void DrawChart()
        {
            lblMcName.Text = MachineInfo.Name;
            // The overlay depends on the machine's full schedule list, before it is narrowed to
            // the window.
            pnlNonSchedule.Visible = ! (ChartsSeq.McIdSchedulePair[McKey].Count > 0);
            // The window runs from ChartMinHour before now to ChartMaxHour after it; with 2 and 6
            // the X axis spans 0 to 8 hours.
            ChartMinDate = DateTime.Now.AddHours(-ChartConfig.ChartMinHour);
            var maxDate = DateTime.Now.AddHours(ChartConfig.ChartMaxHour);
            Ralvero.Common.UI.AxisMixIn.SetParam(graph.XAxis, true,
                min: IntMixIn.Day(0).ToDblForTChart(),
                max: (maxDate - ChartMinDate).ToDblForTChart(),
                inc: IntMixIn.Minute(1).ToDblForTChart());
            graph.Series.Clear();
            graph.AddDummySeries().XValues.DateTime = true;
            var curSchedule = ChartsSeq.McIdSchedulePair[McKey];
            // Keeps schedules that overlap the window: ending at or after its left edge and
            // starting at or before its right edge, so one spanning the whole window stays.
            curSchedule = curSchedule.Where(x => x.ProcessEnd >= ChartMinDate && x.ProcessStart <= maxDate).ToList();
            // Order matters: AddScheduleChart sets up ScheduleChartAxis, which the tool rows and
            // label series are positioned on.
            AddScheduleChart(curSchedule);
            DrawToolLife();
            DrawNowLine();
            graph.XAxis.Labels.Visible = true;
            graph.XAxis.Labels.DateTimeFormat = "HH:mm:ss";
        }

        private void DrawToolLife()
        {
            var curSchedule = ChartsSeq.McIdSchedulePair[McKey];
            // Recomputed from a fresh DateTime.Now, so it can sit slightly later than the bound
            // used in DrawChart.
            var maxDate = DateTime.Now.AddHours(ChartConfig.ChartMaxHour);
            curSchedule = curSchedule.Where(x => x.ProcessEnd >= ChartMinDate && x.ProcessStart <= maxDate).ToList();
            var toolLife = Seq.GetTargetToolLife(MachineInfo.McId);
            // Enumeration order of the result decides each tool's row index; DrawLabelGraph
            // receives the keys in the same order so labels match rows.
            var toolList = ChartsSeq.CalcToolWearRate(MachineInfo.McId, curSchedule, toolLife);
            var idx = 0;
            foreach (var (life, tool) in toolList)
            {
                var minX = graph.XAxis.Minimum;
                var maxX = graph.XAxis.Maximum;
                // Full-width background rectangle for this tool's row, drawn before the state
                // rectangles so they appear over it.
                var areaMaxY = ScheduleChartAxis.Maximum - ScheduleHeight - idx * ToolChartHeight;
                var areaMinY = areaMaxY - ToolChartHeight;
                var areaShape = graph.AddShape(minX, areaMaxY, maxX, areaMinY,
                    OperationType.MainteEnd.GraphColor(),
                    ShapeStyles.Rectangle);
                areaShape.CustomVertAxis = ScheduleChartAxis;
                areaShape.XValues.DateTime = true;
                foreach (var chartInfo in tool.Charts)
                {
                    // Converted to an offset from ChartMinDate to match the X axis, which starts
                    // at zero.
                    var shapeMinX = chartInfo.ProcessStart.ToDblForTChart() -
                                    ChartMinDate.ToDblForTChart();
                    var minY = ScheduleChartAxis.Maximum - ScheduleHeight - idx * ToolChartHeight;
                    var maxY = minY - ToolChartHeight;
                    var shapeMaxX = (chartInfo.ProcessEnd - ChartMinDate).ToDblForTChart();
                    var graphSh = graph.AddShape(shapeMinX, minY, shapeMaxX, maxY,
                        ToolLifeStateToColor(chartInfo.LifeState),
                        ShapeStyles.Rectangle);
                    graphSh.CustomVertAxis = ScheduleChartAxis;
                    // This state is drawn as a left-to-right gradient from the OK base colour to
                    // the tool-change base colour rather than a flat fill.
                    if (chartInfo.LifeState.Equals(ToolLifeStateType.LimitOverInProcess))
                    {
                        graphSh.Gradient.Visible = true;
                        graphSh.Gradient.StartColor = MonitorForm.OkColorBase;
                        graphSh.Gradient.EndColor = MonitorForm.ToolChangeColorBase;
                        graphSh.Gradient.Direction = LinearGradientMode.Horizontal;
                    }

                    graphSh.Tag = chartInfo;
                    graphSh.XValues.DateTime = true;
                }

                idx++;
            }

            DrawLabelGraph(toolList.Keys.ToList());
        }

        /// <summary>
        /// Standard and Extend map to the tool-change colour and NoLimitOver to the OK colour, each
        /// blended 20% toward black; any other state falls through to black, which
        /// LimitOverInProcess shapes then cover with their gradient.
        /// </summary>
        private Color ToolLifeStateToColor(ToolLifeStateType type)
        {
            switch (type)
            {
                case ToolLifeStateType.Standard:
                case ToolLifeStateType.Extend:
                    return MonitorForm.ToolChangeColorBase.Blend(Color.Black, 0.2);
                case ToolLifeStateType.NoLimitOver:
                    return MonitorForm.OkColorBase.Blend(Color.Black, 0.2);
            }

            return Color.Black;
        }

        private void DrawNowLine()
        {
            // Clearing first keeps exactly one now-line; its value is now minus ChartMinDate, so
            // with ChartMinHour 2 it sits 2 hours from the left edge.
            graph.Tools.Clear();
            var colorLine = new ColorLine();
            colorLine.AllowDrag = false;
            colorLine.Axis = graph.Axes.Bottom;
            colorLine.Pen.Color = Color.Red;
            colorLine.Value = (DateTime.Now - ChartMinDate).ToDblForTChart();
            colorLine.Pen.Width = 2;
            graph.Tools.Add(colorLine);
        }

        private void AddScheduleChart(List<ScheduleInfo> curSchedule)
        {
            // Fixes the custom axis to 0–100 and hides it, so band positions are stable units
            // regardless of data.
            if (ScheduleChartAxis == null) ScheduleChartAxis = graph.AddAxis();
            ScheduleChartAxis.Maximum = 100;
            ScheduleChartAxis.Minimum = 0;
            ScheduleChartAxis.Visible = false;
            ScheduleChartAxis.SetLimitMin(0);

            var minX = graph.XAxis.Minimum;
            var maxX = graph.XAxis.Maximum;
            var maxY = ScheduleChartAxis.Maximum;
            var minY = maxY - ScheduleHeight;
            var areaShape = graph.AddShape(minX, maxY, maxX, minY,
                OperationType.MainteEnd.GraphColor(),
                ShapeStyles.Rectangle);
            areaShape.CustomVertAxis = ScheduleChartAxis;
            areaShape.XValues.DateTime = true;
            foreach (var schedule in curSchedule)
            {
                var shapeMinX = schedule.ProcessStart.ToDblForTChart() - ChartMinDate.ToDblForTChart();
                var shapeMaxY = 100;
                var shapeMinY = shapeMaxY - ScheduleHeight;
                var duration = schedule.ProcessEnd - schedule.ProcessStart;
                var shapeMaxX = (schedule.ProcessEnd - ChartMinDate).ToDblForTChart();
                var graphSh = graph.AddShape(shapeMinX, (double)shapeMaxY, shapeMaxX, shapeMinY,
                    OperationType.Process.GraphColor(), ShapeStyles.Rectangle);
                graphSh.CustomVertAxis = ScheduleChartAxis;
                graphSh.VertAlignment = ShapeTextVertAlign.Center;
                if (schedule.IsCalcSchedule.Not())
                {
                    var text = $"{schedule.PartsNo}\n{schedule.ProcessName}";
                    // Text is shown only if the schedule's estimated pixel width, from the control
                    // width scaled by its share of the axis span, is at least the text width plus
                    // 5; with 454 px, an 8-hour window and a 1-hour schedule that is about 56.75
                    // px.
                    if (graph.Width * duration.TotalSeconds /
                        Ralvero.Common.UI.AxisMixIn.Width(graph.XAxis).ToTimeSpanForTChart().TotalSeconds >= graphSh.Font.DrawingFont.PreferredWidth(text) + 5)
                        graphSh.Text = text.Split('\n');
                    else
                        graphSh.Text = null;
                }

                // The Tag lets CreatePosStr recover the schedule under the cursor.
                graphSh.Tag = schedule;
                graphSh.XValues.DateTime = true;
            }
        }

        private Series GetSeries(int x, int y)
        {
            // LastOrDefault picks the latest-added series under the point, so a schedule shape
            // wins over the band background added before it.
            return graph.Series.ToList().LastOrDefault(s2 => s2.IsHit(x, y));
        }

        internal void Init(McIdInfo mc, ToolMonitorSeq monitorSeq)
        {
            // FirstOrDefault leaves MachineInfo null when no machine in monitorSeq has mc.McId.
            MachineInfo = monitorSeq.Mcs.FirstOrDefault(x => x.McId == mc.McId);
            Seq = monitorSeq;
            McKey = mc;
            graph.ShowPosLabel = true;
            graph.AddDummySeries().XValues.DateTime = true;
            // Provisional one-day X range; DrawChart replaces it with the configured window.
            Ralvero.Common.UI.AxisMixIn.SetParam(graph.XAxis, true,
                min: IntMixIn.Day(0).ToDblForTChart(),
                max: IntMixIn.Day(1).ToDblForTChart(), inc: IntMixIn.Minute(1).ToDblForTChart());
            Ralvero.Common.UI.AxisMixIn.SetParam(graph.XAxis.Title, false,
                default(float?),
                ResStr(1));
            Ralvero.Common.UI.AxisMixIn.SetParam(graph.XAxis.Labels, true,
                10 * ControlMixIn.ForcedFontSizeRate,
            null
            );
            graph.XAxis.Labels.DateTimeFormat = "HH:mm:ss";
            graph.XAxis.SetLimit(graph.XAxis.Minimum, graph.XAxis.Maximum);

            graph.YAxis.Automatic = false;
            Ralvero.Common.UI.AxisMixIn.SetParam(graph.YAxis, true, 0, BaseYRange);
            graph.YAxis.SetLimit(graph.YAxis.Minimum, graph.YAxis.Maximum);
            graph.YAxis.Visible = true;
            graph.YAxis.Grid.Visible = false;
            graph.YAxis.Labels.CustomSize = LabelWidth;
            graph.YAxis.Labels.AutoSize = false;
            graph.YAxis.Labels.Font.Size = 9;

            graph.XAxis.Labels.Visible = false;
            graph.Panel.SetMargin(10, 10, 30, 0);

            graph.WheelZoomAllow = false;
        }

        private void Graph_GetAxisLabel(object sender, GetAxisLabelEventArgs e)
        {
            if (sender == graph.XAxis)
            {
                // Axis labels carry offsets, so they are rewritten as clock times.
                RefreshXAxisLabel(e);
            }
        }

        private void RefreshXAxisLabel(GetAxisLabelEventArgs e)
        {
            // With ChartMinDate at 08:00, label "01:30:00" becomes 09:30:00; default(TimeSpan) is
            // passed as the parse fallback.
            var text = e.LabelText.ToTimeSpan(default(TimeSpan));
            var newDate = ChartMinDate + text;
            e.LabelText = newDate.ToHHMMSS(false);
        }


        /// <summary>
        /// Builds the hover text: the X offset becomes a clock time, and when the series under the
        /// cursor carries a non-calculated ScheduleInfo, its parts number and process name are
        /// added if non-empty.
        /// </summary>
        private string CreatePosStr(Point pt)
        {
            try
            {
                graph.CreatePosInfo(pt, out var axisTitles, out var values,
                    new List<Axis>() {graph.XAxis});
                var text = values[0].ToTimeSpan(default(TimeSpan));
                var newDate = ChartMinDate + text;
                values[0] = newDate.ToHHMMSS(false);
                var series = GetSeries(pt.X, pt.Y);
                var schedule = series?.TagOrDefault<ScheduleInfo>();
                if (schedule != null && schedule.IsCalcSchedule.Not())
                {
                    if (schedule.PartsNo.IsNullOrEmpty().Not())
                        (axisTitles, values).Add(ResStr(2), schedule.PartsNo);
                    if (schedule.ProcessName.IsNullOrEmpty().Not())
                        (axisTitles, values).Add(ResStr(3), schedule.ProcessName);
                }

                return graph.JoinPosInfo(axisTitles, values);
            }
            catch (Exception ex)
            {
                // Errors are reported and an empty string returned so the hover never throws into
                // the chart.
                Program.SetErr(ex);
                return "";
            }
        }
        private void DrawLabelGraph(List<ToolLife> lifeList)
        {
            if (LabelSeries != null)
                graph.Series.Remove(LabelSeries);
            // With no tools a one-point dummy series with a blank label is added instead.
            if (lifeList.Count <= 0)
            {
                AddDummyLabelGraph();
                return;
            }

            List<DateTime> dtLst = new List<DateTime>();
            var count = lifeList.Count;
            dtLst.Initialize(TimeSpan.Zero.ToDateTimeForTChart(), count);
            // Row centres on the same 0–100 scale, e.g. 63 for row 0 and 49 for row 1; no custom
            // axis is set, so they land on the main Y axis, whose 0–100 range from Init matches.
            var mid = Enumerable.Range(0, count).Select(
                x => ScheduleChartAxis.Maximum - ScheduleHeight -
                     x * ToolChartHeight - ToolChartHeight / 2
            ).ToList();
            var toolGroup = new List<string>();
            toolGroup.AddRange(lifeList.Select(x => ToolBase.ToolHeadStr(x.ToolIsH) + x.ToolNo));
            var series = graph.AddHorizBarSeries(dtLst, mid, toolGroup, Color.Black);
            // Bars are made transparent, leaving only their tool labels visible.
            series.Color = Color.Transparent;
            LabelSeries = series;
            series.XValues.DateTime = true;
        }
        private void AddDummyLabelGraph()
        {
            var series = graph.AddHorizBarSeries(new List<int> {1}, new List<int> {0}, new List<string>() {" "},
                Color.Black);
            series.Color = Color.Transparent;
            LabelSeries = series;
        }

        private static string ResStr(int no)
        {
            // Looks up localized strings filed under this control's name by number.
            return ViewerPlugin.ResStr.Get("ChartViewChildCtrl", no);
        }
    }
}
