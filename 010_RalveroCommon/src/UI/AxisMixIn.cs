using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Ralvero.Common.Data;
using Steema.TeeChart;
using Steema.TeeChart.Drawing;
using Steema.TeeChart.Tools;

namespace Ralvero.Common.UI
{
    /// <summary>
    /// Axis helpers. The scroll limits of an axis are kept by its TChartEx; an axis of a plain
    /// TChart has none.
    /// </summary>
    public static class AxisMixIn
    {
        private static TChartEx Owner(Axis axis) => axis.Chart?.Parent as TChartEx;

        public static double Width(this Axis axis) => axis.Maximum - axis.Minimum;

        public static TValue TagOrDefault<TValue>(this Axis axis, TValue defaultValue = default(TValue)) => axis.Tag is TValue value ? value : defaultValue;

        /// <summary>Shows or hides the axis and gives it a fixed scale; inc 0 leaves the step automatic.</summary>
        public static void SetParam(this Axis axis, bool visible, double min, double max, double inc = 0)
        {
            axis.Visible = visible;
            axis.SetMinMax(min, max);
            axis.Increment = inc;
        }

        /// <summary>A null font size or text keeps the current one.</summary>
        public static void SetParam(this AxisTitle title, bool visible, float? fontSize, string text)
        {
            title.Visible = visible;
            if (fontSize != null) { title.Font.SizeFloat = fontSize.Value; }
            if (text != null) { title.Text = text; }
        }

        public static void SetParam(this AxisLabels labels, bool visible, float? fontSize = null, string valueFormat = null)
        {
            labels.Visible = visible;
            if (fontSize != null) { labels.Font.SizeFloat = fontSize.Value; }
            if (valueFormat != null) { labels.ValueFormat = valueFormat; }
        }

        public static double GetLimitMin(this Axis axis) => Owner(axis)?.GetAxisLimit(axis).Min ?? double.NaN;

        public static double GetLimitMax(this Axis axis) => Owner(axis)?.GetAxisLimit(axis).Max ?? double.NaN;

        /// <summary>Sets how far the axis may be scrolled or zoomed out; NaN leaves that end free.</summary>
        public static void SetLimit(this Axis axis, double min, double max)
        {
            Owner(axis)?.SetAxisLimit(axis, Range.New(min, max));
        }

        public static void SetLimitMin(this Axis axis, double min) => axis.SetLimit(min, axis.GetLimitMax());

        public static void SetLimitMax(this Axis axis, double max) => axis.SetLimit(axis.GetLimitMin(), max);

        /// <summary>
        /// Moves the axis back inside its limits, keeping its width where the limits allow it.
        /// </summary>
        public static void AdjustLimit(this Axis axis)
        {
            double min = axis.GetLimitMin(), max = axis.GetLimitMax();
            double lo = axis.Minimum, hi = axis.Maximum, width = hi - lo;
            if (!double.IsNaN(max) && hi > max) { hi = max; lo = hi - width; }
            if (!double.IsNaN(min) && lo < min) { lo = min; hi = lo + width; }
            if (!double.IsNaN(max) && hi > max) { hi = max; }
            if (lo != axis.Minimum || hi != axis.Maximum) { axis.SetMinMax(lo, hi); }
        }

        private static double MaxValue(Axis axis) => axis.Chart.Series.Where(x => x.Active && x.AssociatedToAxis(axis))
            .SelectMany(x => (axis.Horizontal ? x.XValues : x.YValues).Values).Where(x => !double.IsNaN(x)).DefaultIfEmpty(axis.Minimum).Max();

        /// <summary>
        /// Fixes the maximum at the largest value of the axis' series plus rate of the range, so
        /// the highest point keeps some room above it.
        /// </summary>
        public static void AdjustMax(this Axis axis, double rate)
        {
            var max = MaxValue(axis);
            axis.SetMinMax(axis.Minimum, max + (max - axis.Minimum) * rate);
        }

        /// <summary>Gives the axes one scale from min to the largest value of all their series plus rate of the range.</summary>
        public static void AdjustMax(this IEnumerable<Axis> axes, double rate, double min)
        {
            var list = axes.ToList();
            if (!list.Any()) { return; }
            var max = list.Max(x => MaxValue(x));
            list.ForEach(x => x.SetMinMax(min, max + (max - min) * rate));
        }

        public static void SetZoomable(this Axis axis, bool zoomable) => Owner(axis)?.SetZoomable(axis, zoomable);

        public static void SetAllFontName(this Axis axis, string fontName)
        {
            axis.Labels.Font.Name = fontName;
            axis.Title.Font.Name = fontName;
        }

        public static void SetAllFontSizeRate(this Axis axis, float sizeRate)
        {
            axis.Labels.Font.SizeFloat *= sizeRate;
            axis.Title.Font.SizeFloat *= sizeRate;
        }

        /// <summary>Adds a line across the chart at the value of the axis.</summary>
        public static ColorLine AddLineTool(this Axis axis, double value, Color color)
        {
            var line = new ColorLine { Axis = axis, Value = value, AllowDrag = false };
            line.Pen.Color = color;
            axis.Chart.Tools.Add(line);
            return line;
        }
    }
}
