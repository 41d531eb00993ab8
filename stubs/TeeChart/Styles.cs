// Stand-in for Steema TeeChart (not available here): the series types this suite's code builds.
// Each keeps its values, labels and format settings; nothing is rendered.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Steema.TeeChart.Drawing;

namespace Steema.TeeChart.Styles
{
    public enum HorizontalAxis { Bottom, Top, Both, Custom }
    public enum VerticalAxis { Left, Right, Both, Custom }
    public enum PointerStyles { Rectangle, Circle, Triangle, DownTriangle, Cross, DiagCross, Star, Diamond, SmallDot, Nothing }
    public enum ShapeStyles { Rectangle, Circle, VertLine, HorizLine, Triangle, InvertTriangle, Line, Diamond, Cube, Cross, DiagCross, Star, Pyramid, InvertPyramid }
    public enum ShapeTextVertAlign { Top, Center, Bottom }
    public enum ShapeTextHorizAlign { Left, Center, Right }
    public enum MultiBars { None, Side, Stacked, Stacked100, SelfStack }

    public delegate void GetSeriesMarkEventHandler(Series series, GetSeriesMarkEventArgs e);

    public class GetSeriesMarkEventArgs : EventArgs
    {
        public GetSeriesMarkEventArgs(int valueIndex, string markText) { this.ValueIndex = valueIndex; this.MarkText = markText; }
        public int ValueIndex { get; }
        public string MarkText { get; set; }
    }

    /// <summary>Values of one dimension of a series; date-time values are held as OLE automation dates.</summary>
    public class ValueList
    {
        public List<double> Values { get; } = new List<double>();
        public bool DateTime { get; set; }
        public int Count => this.Values.Count;
        public double this[int index] { get { return this.Values[index]; } set { this.Values[index] = value; } }
        public double Minimum => this.Values.DefaultIfEmpty(0).Min();
        public double Maximum => this.Values.DefaultIfEmpty(0).Max();
    }

    /// <summary>Point labels; setting an index past the end grows the list.</summary>
    public class StringList : System.Collections.ArrayList
    {
        public new string this[int index]
        {
            get { return index < this.Count ? (string)base[index] : ""; }
            set { while (this.Count <= index) { this.Add(""); } base[index] = value; }
        }
    }

    public class SeriesMarks : TextShape
    {
        public SeriesMarks() { this.Visible = false; }
        public ChartPen Arrow { get; } = new ChartPen();
        public int ArrowLength { get; set; } = 8;
    }

    public class SeriesPointer
    {
        public PointerStyles Style { get; set; } = PointerStyles.Rectangle;
        public int HorizSize { get; set; } = 4;
        public int VertSize { get; set; } = 4;
        public bool Visible { get; set; } = true;
        public ChartPen Pen { get; } = new ChartPen();
        public ChartBrush Brush { get; } = new ChartBrush();
    }

    public class Series
    {
        private Axis customHorizAxis;
        private Axis customVertAxis;

        public Chart Chart { get; internal set; }
        public ValueList XValues { get; } = new ValueList();
        public ValueList YValues { get; } = new ValueList();
        public StringList Labels { get; set; } = new StringList();
        public List<Color> Colors { get; } = new List<Color>();
        public SeriesMarks Marks { get; } = new SeriesMarks();
        public ChartPen Pen { get; } = new ChartPen();
        public ChartBrush Brush { get; } = new ChartBrush();
        public Gradient Gradient => this.Brush.Gradient;
        public Color Color { get; set; } = Color.Red;
        public string Title { get; set; } = "";
        public bool ShowInLegend { get; set; } = true;
        public bool Active { get; set; } = true;
        public object Tag { get; set; }
        public HorizontalAxis HorizAxis { get; set; } = HorizontalAxis.Bottom;
        public VerticalAxis VertAxis { get; set; } = VerticalAxis.Left;
        public Axis CustomHorizAxis { get { return this.customHorizAxis; } set { this.customHorizAxis = value; if (value != null) { this.HorizAxis = HorizontalAxis.Custom; } } }
        public Axis CustomVertAxis { get { return this.customVertAxis; } set { this.customVertAxis = value; if (value != null) { this.VertAxis = VerticalAxis.Custom; } } }
        public int Count => this.YValues.Count;

        private HashSet<int> Nulls { get; } = new HashSet<int>();

        /// <summary>A null point is kept but not drawn and not counted in the axis range.</summary>
        public void SetNull(int index) { this.Nulls.Add(index); }

        public bool IsNull(int index) => this.Nulls.Contains(index);

        public event GetSeriesMarkEventHandler GetSeriesMark;

        /// <summary>The mark text of a point: its label, or its value, as handlers of GetSeriesMark leave it.</summary>
        public string GetMarkText(int valueIndex)
        {
            var text = this.Labels[valueIndex];
            var e = new GetSeriesMarkEventArgs(valueIndex, text == "" ? this.YValues[valueIndex].ToString() : text);
            this.GetSeriesMark?.Invoke(this, e);
            return e.MarkText;
        }

        /// <summary>Whether this series is drawn against the axis.</summary>
        public bool AssociatedToAxis(Axis axis)
        {
            var axes = this.Chart?.Axes;
            if (axes == null) { return false; }
            if (axis.Horizontal)
            {
                return this.HorizAxis == HorizontalAxis.Custom ? this.CustomHorizAxis == axis
                    : axis == axes.Bottom && this.HorizAxis != HorizontalAxis.Top || axis == axes.Top && this.HorizAxis != HorizontalAxis.Bottom;
            }
            return this.VertAxis == VerticalAxis.Custom ? this.CustomVertAxis == axis
                : axis == axes.Left && this.VertAxis != VerticalAxis.Right || axis == axes.Right && this.VertAxis != VerticalAxis.Left;
        }

        public Axis GetHorizAxis => this.HorizAxis == HorizontalAxis.Custom ? this.CustomHorizAxis : this.HorizAxis == HorizontalAxis.Top ? this.Chart.Axes.Top : this.Chart.Axes.Bottom;

        public Axis GetVertAxis => this.VertAxis == VerticalAxis.Custom ? this.CustomVertAxis : this.VertAxis == VerticalAxis.Right ? this.Chart.Axes.Right : this.Chart.Axes.Left;

        protected static double ToDouble(object value) => value is DateTime dt ? dt.ToOADate() : value is TimeSpan ts ? ts.TotalDays : Convert.ToDouble(value);

        public int Add(double x, double y)
        {
            this.XValues.Values.Add(x);
            this.YValues.Values.Add(y);
            this.Chart?.Invalidate();
            return this.Count - 1;
        }

        public int Add(double x, double y, string text) { var i = this.Add(x, y); this.Labels[i] = text; return i; }

        public int Add(DateTime x, double y) => this.Add(x.ToOADate(), y);

        public int Add(double y) => this.Add(this.Count, y);

        public void Add(Array xs, Array ys)
        {
            for (var i = 0; i < Math.Min(xs.Length, ys.Length); i++) { this.Add(ToDouble(xs.GetValue(i)), ToDouble(ys.GetValue(i))); }
        }

        public void Add(Array values)
        {
            foreach (var value in values) { this.Add(ToDouble(value)); }
        }

        public virtual void Clear()
        {
            this.XValues.Values.Clear();
            this.YValues.Values.Clear();
            this.Labels.Clear();
            this.Nulls.Clear();
            this.Chart?.Invalidate();
        }

        public double MaxXValue() => this.XValues.Maximum;
        public double MinXValue() => this.XValues.Minimum;
        public double MaxYValue() => this.YValues.Maximum;
        public double MinYValue() => this.YValues.Minimum;

        public double XScreenToValue(int x) => this.GetHorizAxis.CalcPosPoint(x);

        public double YScreenToValue(int y) => this.GetVertAxis.CalcPosPoint(y);

        public int CalcXPos(int index) => this.GetHorizAxis.CalcXPosValue(this.XValues[index]);

        public int CalcYPos(int index) => this.GetVertAxis.CalcYPosValue(this.YValues[index]);

        /// <summary>The index of the point within a few pixels of (x, y), or -1.</summary>
        public virtual int Clicked(int x, int y)
        {
            // Unlike TeeChart's series, which test the shape they draw, such as a line segment or
            // a bar, a point here is hit only when both screen coordinates lie within 3 pixels of
            // it, and the lowest such index wins: a point drawn at (100, 50) is hit by (103, 47)
            // but not by (104, 50).
            if (this.Chart == null || !this.Active) { return -1; }
            for (var i = 0; i < this.Count; i++)
            {
                if (Math.Abs(this.CalcXPos(i) - x) <= 3 && Math.Abs(this.CalcYPos(i) - y) <= 3) { return i; }
            }
            return -1;
        }
    }

    public class BaseLine : Series
    {
        public ChartPen LinePen { get; } = new ChartPen();
        public bool DrawBehind { get; set; }
    }

    public class CustomPoint : BaseLine
    {
        public SeriesPointer Pointer { get; } = new SeriesPointer();
    }

    public class Line : CustomPoint
    {
        public Line() { this.Pointer.Visible = false; }
    }

    public class FastLine : BaseLine
    {
        /// <summary>NaN values leave a gap in the line.</summary>
        public bool TreatNaNAsNull { get; set; }
    }

    public class Points : CustomPoint { }

    public class Area : Line
    {
        public ChartBrush AreaBrush { get; } = new ChartBrush();
        public ChartPen AreaLines { get; } = new ChartPen();
        public bool Stairs { get; set; }
    }

    public class Points3D : CustomPoint
    {
        public ValueList ZValues { get; } = new ValueList();

        public void Add(Array xs, Array ys, Array zs)
        {
            var count = Math.Min(xs.Length, Math.Min(ys.Length, zs.Length));
            for (var i = 0; i < count; i++)
            {
                this.Add(ToDouble(xs.GetValue(i)), ToDouble(ys.GetValue(i)));
                this.ZValues.Values.Add(ToDouble(zs.GetValue(i)));
            }
        }

        public override void Clear() { base.Clear(); this.ZValues.Values.Clear(); }
    }

    public class CustomBar : Series
    {
        public bool SideMargins { get; set; }
        public MultiBars MultiBar { get; set; } = MultiBars.Side;
        public int CustomBarWidth { get; set; }
    }

    public class Bar : CustomBar
    {
        public int BarWidthPercent { get; set; } = 70;
    }

    public class HorizBar : CustomBar
    {
        public int BarHeightPercent { get; set; } = 70;
    }

    public class Circular : Series
    {
        public bool Circled { get; set; }
        public int RotationAngle { get; set; }
    }

    public class Pie : Circular { }

    public class Donut : Pie
    {
        public int DonutPercent { get; set; } = 50;
    }

    public class Shape : Series
    {
        public ShapeStyles Style { get; set; }
        public string[] Text { get; set; } = new string[0];
        public ChartFont Font { get; } = new ChartFont();
        public ShapeTextVertAlign VertAlignment { get; set; } = ShapeTextVertAlign.Center;
        public ShapeTextHorizAlign HorizAlignment { get; set; } = ShapeTextHorizAlign.Center;
        public bool Transparent { get; set; }

        /// <summary>Within the rectangle between its two points.</summary>
        public override int Clicked(int x, int y)
        {
            if (this.Chart == null || this.Count < 2) { return -1; }
            var rect = Rectangle.FromLTRB(Math.Min(this.CalcXPos(0), this.CalcXPos(1)), Math.Min(this.CalcYPos(0), this.CalcYPos(1)),
                Math.Max(this.CalcXPos(0), this.CalcXPos(1)), Math.Max(this.CalcYPos(0), this.CalcYPos(1)));
            return rect.Contains(x, y) ? 0 : -1;
        }
    }
}
