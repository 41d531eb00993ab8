/*
 * Maps a double range onto an inner HScrollBar that always runs over the integers 0 to Resolution,
 * scaling positions and change sizes by the fraction of Maximum - Minimum they cover. Each range
 * or change setter calls Apply, which rescales the inner bar and re-clamps its position; Setting
 * keeps Scroll quiet while the control moves the inner bar itself.
 */
using System;
using System.Windows.Forms;

namespace Ralvero.Common.UI
{
    /// <summary>
    /// Horizontal scroll bar over a double range. Value is the left end of a window LargeChange
    /// wide, so it runs from Minimum to Maximum - LargeChange.
    /// </summary>
    public class DoubleScrollBar : UserControl
    {
        private const int Resolution = 10000;
        private HScrollBar bar;
        private bool Setting { get; set; }

        public DoubleScrollBar()
        {
            this.bar = new HScrollBar { Dock = DockStyle.Fill, Minimum = 0, Maximum = Resolution };
            this.bar.Scroll += (s, e) => { if (!this.Setting) { this.Scroll(this, EventArgs.Empty); } };
            this.Controls.Add(this.bar);
            this.Height = this.bar.Height;
        }

        public new event EventHandler Scroll = (s, e) => { };

        private double _Minimum;
        public double Minimum { get { return this._Minimum; } set { this._Minimum = value; this.Apply(); } }

        private double _Maximum = 100;
        public double Maximum { get { return this._Maximum; } set { this._Maximum = value; this.Apply(); } }

        private double _SmallChange = 1;
        public double SmallChange { get { return this._SmallChange; } set { this._SmallChange = value; this.Apply(); } }

        private double _LargeChange = 10;
        public double LargeChange { get { return this._LargeChange; } set { this._LargeChange = value; this.Apply(); } }

        private double Span => this.Maximum - this.Minimum;

        /// <summary>
        /// The value's fraction of the span, clamped to 0..1, in steps of 1/Resolution; over
        /// 0..100, 25 gives 2500, and an empty or inverted span gives 0.
        /// </summary>
        private int ToInt(double value) => this.Span <= 0 ? 0 : (int)Math.Round(Math.Max(0, Math.Min(1, value / this.Span)) * Resolution);

        public double Value
        {
            get { return this.Minimum + this.Span * this.bar.Value / Resolution; }
            set
            {
                this.Setting = true;
                // The highest position an HScrollBar reaches is Maximum - LargeChange + 1: with
                // LargeChange 10 over 0..100 the inner LargeChange is 1000, so the position stops
                // at 9001, read back as 90.01.
                try { this.bar.Value = Math.Max(0, Math.Min(this.bar.Maximum - this.bar.LargeChange + 1, this.ToInt(value - this.Minimum))); }
                finally { this.Setting = false; }
            }
        }

        private void Apply()
        {
            // Read with the new Minimum and span, so writing it back keeps the thumb's relative
            // position, clamped to the new end.
            var value = this.Value;
            this.Setting = true;
            try
            {
                this.bar.LargeChange = Math.Max(1, this.ToInt(this.LargeChange));
                this.bar.SmallChange = Math.Max(1, this.ToInt(this.SmallChange));
            }
            finally { this.Setting = false; }
            this.Value = value;
        }
    }
}
