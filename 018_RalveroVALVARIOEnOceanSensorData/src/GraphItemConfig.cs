using System.ComponentModel;
using System.Drawing;
using Ralvero.VALVARIO.KMLib.Enums;

namespace Ralvero.VALVARIO.EnOceanSensorDataPlugin;

/// <summary>How one sensor trend is drawn: shown or not, its colour and its axis range.</summary>
public class GraphItemConfig
{
    [ReadOnly(true)]
    public CutResultTrendType TrendType { get; set; }

    public bool Visible { get; set; } = true;

    public Color Color { get; set; } = Color.Blue;

    public bool IsAutoScale { get; set; } = true;

    public double Min { get; set; }

    public double Max { get; set; } = 100;
}
