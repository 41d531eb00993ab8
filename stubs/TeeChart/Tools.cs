// Stand-in for Steema TeeChart (not available here): the chart tools this suite's code adds.
using System;
using System.Collections.Generic;
using Steema.TeeChart.Drawing;

namespace Steema.TeeChart.Tools
{
    public enum CursorToolStyles { Horizontal, Vertical, Both }

    public class Tool
    {
        public bool Active { get; set; } = true;
        public ChartPen Pen { get; } = new ChartPen();
    }

    public class ToolsCollection : List<Tool> { }

    /// <summary>Rotates a 3D chart with the mouse.</summary>
    public class Rotate : Tool { }

    /// <summary>A line across the chart at a value of an axis.</summary>
    public class ColorLine : Tool
    {
        public Axis Axis { get; set; }
        public double Value { get; set; }
        public bool AllowDrag { get; set; } = true;
        public bool DrawBehind { get; set; } = true;
    }

    public class CursorChangeEventArgs : EventArgs
    {
        public double XValue { get; set; }
        public double YValue { get; set; }
        public int x { get; set; }
        public int y { get; set; }
    }

    public delegate void CursorChangeEventHandler(object sender, CursorChangeEventArgs e);

    /// <summary>A cursor line at XValue/YValue; moving it raises Change.</summary>
    public class CursorTool : Tool
    {
        private double xValue;
        private double yValue;

        public CursorToolStyles Style { get; set; } = CursorToolStyles.Both;
        public double XValue { get { return this.xValue; } set { this.xValue = value; this.OnChange(); } }
        public double YValue { get { return this.yValue; } set { this.yValue = value; this.OnChange(); } }

        public event CursorChangeEventHandler Change;

        private void OnChange() { this.Change?.Invoke(this, new CursorChangeEventArgs { XValue = this.xValue, YValue = this.yValue }); }
    }

    /// <summary>A text box drawn over the chart.</summary>
    public class Annotation : Tool
    {
        public TextShape Shape { get; } = new TextShape();
        public string Text { get; set; } = "";
    }
}
