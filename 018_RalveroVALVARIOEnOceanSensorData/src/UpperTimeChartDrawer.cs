using System;
using System.Collections.Generic;
using System.Drawing;
using Steema.TeeChart.Styles;
using Ralvero.Common.UI;
using Ralvero.VALVARIO.KMLib;
using Ralvero.VALVARIO.KMLib.Mc;
using Ralvero.VALVARIO.KMLib.Operation;

namespace Ralvero.VALVARIO.EnOceanSensorDataPlugin;

/// <summary>
/// Draws the day's operations (in their operation colours) as a band at the top of the chart
/// and, below it, the alarms as red marks; each band is Height percent of the chart high, on a
/// hidden 0-100 axis. The X positions are the times from BeginDate.
/// </summary>
public class UpperTimeChartDrawer
{
    private TChartEx Graph { get; }
    private Steema.TeeChart.Axis Axis { get; set; }

    public double Height { get; set; } = 5;
    public bool AlarmVisible { get; set; }
    public DateTime BeginDate { get; set; }

    /// <summary>Percent of the chart height the bands take.</summary>
    public double HeightOffset => AlarmVisible ? Height * 2 : Height;

    public UpperTimeChartDrawer(TChartEx graph)
    {
        Graph = graph;
    }

    public void Refresh(List<Operation> operations, List<McAlarm> alarms)
    {
        if (Axis == null)
        {
            Axis = Graph.AddAxis();
            Axis.Visible = false;
        }
        foreach (var op in operations)
        {
            AddBand(op.BeginDate, op.EndDate, 100, op.Type.GraphColor());
        }
        if (!AlarmVisible) return;
        foreach (var alarm in alarms)
        {
            AddBand(alarm.BeginDate, alarm.EndDate, 100 - Height, Color.Red);
        }
    }

    private void AddBand(DateTime begin, DateTime end, double top, Color color)
    {
        var shape = Graph.AddShape((begin - BeginDate).ToDblForTChart(), top, (end - BeginDate).ToDblForTChart(), top - Height, color, ShapeStyles.Rectangle);
        shape.CustomVertAxis = Axis;
    }
}
