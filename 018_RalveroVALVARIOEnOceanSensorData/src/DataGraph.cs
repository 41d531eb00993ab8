/*
 * Shows sensor trend data as line series over a one-day time axis, with one custom vertical axis
 * for each visible graph item setting. The constructor prepares an empty chart; Init must supply a
 * DataSeq before Draw or the settings button is used, because both read Seq. Draw rebuilds the
 * trend axes, adds the line series for each axis, scales the axes, then refreshes the time strip
 * drawn at the top. CreatePosStr is handed to the chart, which uses it to build the cursor label
 * from values interpolated at the pointer's time.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Security.Cryptography;
using System.Windows.Forms;
using Steema.TeeChart;
using Ralvero.Common.Data;
using Ralvero.Common.UI;
using Ralvero.VALVARIO.KMLib.Controls;
using Ralvero.VALVARIO.KMLib.Enums;
using Ralvero.VALVARIO.ViewerPluginBase;
using static Ralvero.Common.Data.ListMixIn;

namespace Ralvero.VALVARIO.EnOceanSensorDataPlugin;

public partial class DataGraph : UserControl
{
    /// <summary>
    /// Stays null until Init is called.
    /// </summary>
    public DataSeq Seq { get; private set; } = null;

    /// <summary>
    /// Rebuilt on every Draw; each axis carries its GraphItemConfig in Tag, and the drawing and
    /// scaling steps read it back from there.
    /// </summary>
    private List<Steema.TeeChart.Axis> TrendAxes { get; } = new();

    private UpperTimeChartDrawer TimeChart { get; }

    public DataGraph()
    {
        this.InitializeComponent();
        // In design mode the method returns here, so TimeChart is left unset and the graph is not
        // initialised.
        if (Program.IsDesignMode) return;
        btnGraphSetting.Text = ResStr(6);
        TimeChart = new UpperTimeChartDrawer(Graph);
        InitGraph();
    }

    public void Init(DataSeq seq)
    {
        Seq = seq;
    }

    private void InitGraph()
    {
        Graph.ShowPosLabel = true;
        // The dummy series gives the date-time X axis a series to work with before any data is
        // drawn.
        var s = Graph.AddDummySeries();
        s.XValues.DateTime = true;
        // The X axis spans day 0 to day 1 in steps of one minute, each value converted to the
        // chart's double form.
        Graph.XAxis.SetParam(true, Ralvero.Common.UI.TChartMixIn.ToDblForTChart(IntMixIn.Day(0)), Ralvero.Common.UI.TChartMixIn.ToDblForTChart(IntMixIn.Day(1)), Ralvero.Common.UI.TChartMixIn.ToDblForTChart(IntMixIn.Minute(1)));
        Graph.XAxis.Title.SetParam(false, null, ResStr(1));
        Graph.XAxis.Labels.SetParam(true, 10 * ControlMixIn.ForcedFontSizeRate);
        Graph.XAxis.Labels.DateTimeFormat = "HH:mm";
        Graph.XAxis.SetLimit(Graph.XAxis.Minimum, Graph.XAxis.Maximum);


        Graph.YAxis.SetParam(false, 0, 100);
        Graph.YAxis.SetLimit(Graph.YAxis.Minimum, Graph.YAxis.Maximum);
        Graph.Panel.SetMargin(null, 20, 30, 30);
        Graph.Zoom.SetParam();
        Graph.Panning.Allow = Steema.TeeChart.ScrollModes.Both;
        Graph.CreatePosStr = CreatePosStr;
        Graph.Refresh();
    }

    private string CreatePosStr(Point pt)
    {
        var names = new List<string>();
        var values = new List<string>();
        // The pixel X position is turned into one axis value, and every line is interpolated at
        // that same value, so all shown values refer to one time.
        double dbl = Graph.XAxis.CalcPosPoint(pt.X);
        TimeSpan time = Ralvero.Common.UI.TChartMixIn.ToTimeSpanForTChart(dbl);
        (names, values).Add(Graph.XAxis.Title.Text, time.ToHHMMSS(false));
        foreach (var series in Graph.Series.ToList().OfType<Steema.TeeChart.Styles.BaseLine>())
        {
            // If interpolation gives no usable value, for example inside a NaN gap, the series
            // still gets a name entry with an empty value.
            var y = series.GetYByInterpolation(dbl);
            (names, values).Add(series.Title, (y.IsValue()) ? y.ToString("G5") : "");
        }
        return Graph.JoinPosInfo(names, values);
    }

    public void Draw()
    {
        Graph.ResetZoom();
        // Series are cleared before the axes are rebuilt, because each new series is attached to
        // one of the new custom axes.
        Graph.Series.Clear();
        RefreshTrendAxes();
        foreach (var axis in TrendAxes)
            DrawGraph(axis);
        // If no setting produced any line, a dummy series keeps the date-time axis in place.
        if (Graph.Series.IsNullOrEmpty())
        {
            var s = Graph.AddDummySeries();
            s.XValues.DateTime = true;
        }
        RefreshYAxisScale();

        TimeChart.Height = 5;
        TimeChart.AlarmVisible = true;
        TimeChart.BeginDate = Seq.Result.DateOnly;
        TimeChart.Refresh(Seq.Result.Operations, Seq.Result.Alarms);
        Graph.Refresh();
    }

    private void DrawGraph(Steema.TeeChart.Axis axis)
    {
        var ga = axis.TagOrDefault<GraphItemConfig>();
        if (ga == null) return;
        // In all-days mode outside day mode, each day's result adds its own line; for example,
        // three days give three lines per axis, with titles ending in " M/D".
        var results = !Seq.IsDayMode && Seq.GraphType == GraphType.AllDays ? Seq.Results.Items : [Seq.Result];
        if (!results.Any()) return;
        // Every line uses the first result's times as its X values.
        var time = results.First().Times.ToList(x => x.ToDateTimeForTChart());
        foreach (var res in results)
        {
            var item = res.Items.ValueOrDefault(ga.TrendType);
            if (item == null) continue;
            var values = item.Values;
            // In dark mode the colour is blended 0.2 toward white.
            var color = ga.Color.Blend(Color.White, Gui.DarkMode ? 0.2 : 0.0);
            var line = Graph.AddLineSeries(time, values, color);
            var day = !Seq.IsDayMode && Seq.GraphType == GraphType.AllDays ? $" {res.DateOnly.Month}/{res.DateOnly.Day}" : "";
            line.Title = item.NameAndUnit + day;
            line.SetNullIfNaN();
            line.TreatNaNAsNull = true;
            line.CustomVertAxis = axis;
        }
        axis.Title.Font.Color = ga.Color;
        axis.Labels.Font.Color = ga.Color;
        axis.Grid.Color = Gui.GraphGridColor;
        axis.Grid.UseStyling = true;
        axis.Grid.Style = DashStyle.Dot;
        axis.MinorGrid.Color = Gui.GraphGridColor;
        axis.MinorGrid.UseStyling = true;
        axis.MinorGrid.Style = DashStyle.Dot;

        axis.Automatic = ga.IsAutoScale;
    }

    private void RefreshYAxisScale()
    {
        foreach (var axis in TrendAxes)
        {
            var config = axis.TagOrDefault<GraphItemConfig>();
            if (config == null) return;
            if (!config.IsAutoScale)
            {
                axis.Minimum = config.Min;
                axis.Maximum = config.Max;
            }
            // Auto-scaled axes, and fixed axes whose Min equals Max, get their maximum adjusted
            // with a margin of TimeChart.HeightOffset/100 + 0.05; for example, a HeightOffset of
            // 10 gives 0.15. Their minimum is then set to 0.
            if (config.IsAutoScale || config.Min.NearlyEquals(config.Max))
            {
                GetSameScaleAxes(config, axis).AdjustMax(TimeChart.HeightOffset / 100.0 + 0.05, 0);
                axis.Minimum = 0;
            }
            axis.SetLimitMin(axis.Minimum);
            axis.SetLimitMax(axis.Maximum);
        }
    }

    private List<Steema.TeeChart.Axis> GetSameScaleAxes(GraphItemConfig config, Steema.TeeChart.Axis axis)
    {
        // An auto-scaled axis is grouped with every other auto-scaled axis whose trend type is in
        // its same-scale set, so the whole group is adjusted together; a fixed axis is adjusted
        // alone.
        if (config.IsAutoScale)
        {
            var types = config.TrendType.GetSameScaleTypes();
            return TrendAxes.Where(x => x.TagOrDefault<GraphItemConfig>() is var c && c != null && c.IsAutoScale && types.Contains(c.TrendType)).ToList();
        }
        return List.New(axis);
    }

    private void RefreshTrendAxes()
    {
        var configs = Seq.VisibleGraphItemConfigs;
        // The old custom axes are removed from the chart before new ones are made, so axes do not
        // pile up across redraws.
        foreach (var axis in TrendAxes) Graph.Axes.Custom.Remove(axis);
        TrendAxes.Clear();
        foreach (var (config, i) in configs.AndIndex())
        {
            var axis = Graph.AddAxis();
            axis.Init();
            axis.SetZoomable(true);
            axis.AxisPen.Color = Gui.GraphLineColor;
            axis.Title.Caption = Seq.Results.NameAndUnit(config.TrendType);
            axis.Title.Visible = true;
            axis.Title.Font.SizeFloat = 10 * ControlMixIn.ForcedFontSizeRate;
            axis.Labels.Font.SizeFloat = 10 * ControlMixIn.ForcedFontSizeRate;
            axis.Title.Font.Color = Gui.GraphTextColor;
            axis.Title.Angle = 90;
            axis.PositionUnits = Steema.TeeChart.PositionUnits.Pixels;
            // Each axis sits 50 pixels further left than the one before it: index 0 is at 0 and
            // index 2 is at -100.
            axis.RelativePosition = -50 * i;
            axis.Labels.Angle = 90;
            axis.Tag = config;
            TrendAxes.Add(axis);
        }
        // The left margin grows by 50 pixels per axis, so three settings give 150.
        Graph.Panel.MarginLeft = (50 * configs.Count).ToOver(50);
    }

    private static string ResStr(int no) => ViewerPlugin.ResStr.Get("DataForm", no);

    private void btnGraphSetting_Click(object sender, EventArgs e)
    {
        // The settings are edited with the parent form as owner, and the graph is then redrawn so
        // that changes take effect.
        Seq.EditGraphConfig(ParentForm);
        Draw();
    }
}
