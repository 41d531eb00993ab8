using System;
using System.Drawing;
using System.Linq;
using Steema.TeeChart;
using Steema.TeeChart.Styles;

namespace Ralvero.Common.UI
{
    public static partial class TChartMixIn
    {
        private static readonly Color[] StandardColors =
        {
            Color.Blue, Color.Red, Color.Green, Color.DarkOrange, Color.Purple, Color.DeepSkyBlue, Color.Brown, Color.Magenta, Color.Olive, Color.Teal,
        };

        private static readonly Color[] StandardBarColors =
        {
            Color.SteelBlue, Color.IndianRed, Color.MediumSeaGreen, Color.SandyBrown, Color.MediumPurple, Color.SkyBlue, Color.RosyBrown, Color.Orchid, Color.DarkKhaki, Color.CadetBlue,
        };

        /// <summary>The index-th color of the line palette, repeating after its last.</summary>
        public static Color GetStandardColor(int index) => StandardColors[Math.Abs(index) % StandardColors.Length];

        /// <summary>The index-th color of the bar palette, repeating after its last.</summary>
        public static Color GetStandardBarColor(int index) => StandardBarColors[Math.Abs(index) % StandardBarColors.Length];

        public static Color GetStandardBarColor(this TChart chart, int index) => GetStandardBarColor(index);

        /// <summary>Gives the axes back the scales they had before zooming.</summary>
        public static void ResetZoom(this TChart chart) => chart.Chart.UndoZoom();

        /// <summary>Sets the panel margins in pixels; a null margin is left as it is.</summary>
        public static void SetMargin(this TeePanel panel, double? left, double? top, double? right, double? bottom)
        {
            panel.MarginUnits = PanelMarginUnits.Pixels;
            panel.MarginLeft = left ?? panel.MarginLeft;
            panel.MarginTop = top ?? panel.MarginTop;
            panel.MarginRight = right ?? panel.MarginRight;
            panel.MarginBottom = bottom ?? panel.MarginBottom;
        }

        public static TValue TagOrDefault<TValue>(this Series series, TValue defaultValue = default(TValue)) => series.Tag is TValue value ? value : defaultValue;

        /// <summary>True when a point (or, for a shape, its area) of the series is at the pixel.</summary>
        public static bool IsHit(this Series series, int x, int y) => series.Clicked(x, y) >= 0;

        /// <summary>Marks the points whose value is NaN as null, so the line leaves a gap there.</summary>
        public static void SetNullIfNaN(this Series series)
        {
            for (var i = 0; i < series.Count; i++)
            {
                if (double.IsNaN(series.YValues[i])) { series.SetNull(i); }
            }
        }

        /// <summary>The y of the line at x, by straight interpolation between its neighbouring points; NaN outside the line.</summary>
        public static double GetYByInterpolation(this BaseLine series, double x)
        {
            var points = Enumerable.Range(0, series.Count).Where(i => !series.IsNull(i)).Select(i => (X: series.XValues[i], Y: series.YValues[i])).OrderBy(p => p.X).ToList();
            for (var i = 0; i < points.Count; i++)
            {
                if (points[i].X == x) { return points[i].Y; }
                if (i > 0 && points[i - 1].X < x && x < points[i].X)
                {
                    var (p0, p1) = (points[i - 1], points[i]);
                    return p0.Y + (p1.Y - p0.Y) * (x - p0.X) / (p1.X - p0.X);
                }
            }
            return double.NaN;
        }
    }

    /// <summary>The scale of an axis at one time, to be put back later.</summary>
    public class TChartAxisScale
    {
        public TChartAxisScale(Axis axis)
        {
            this.Min = axis.Minimum;
            this.Max = axis.Maximum;
            this.Automatic = axis.Automatic;
        }

        public double Min { get; }
        public double Max { get; }
        public bool Automatic { get; }

        public void Restore(Axis axis)
        {
            axis.SetMinMax(this.Min, this.Max);
            axis.Automatic = this.Automatic;
        }
    }
}
