/*
 * Lets callers read and set a WinForms track bar's limits, value and step sizes as doubles. Each
 * Scaled getter multiplies the integer property by ScalingRate. Each setter divides by ScalingRate
 * and rounds to the nearest integer through ToInt. Set ScalingRate before the Scaled values,
 * because the stored integers do not change when the rate changes.
 */
using System;
using System.Windows.Forms;

namespace Ralvero.Common.UI
{
    /// <summary>
    /// Track bar whose Scaled values are its integer values times ScalingRate, so it can step
    /// through fractional values (rate 0.1 gives steps of 0.1).
    /// </summary>
    public class TrackBarEx : TrackBar
    {
        private double _ScalingRate = 1;
        /// <summary>
        /// A zero or negative rate is ignored, which keeps ToInt from dividing by zero or flipping
        /// sign.
        /// </summary>
        public double ScalingRate { get { return this._ScalingRate; } set { if (value > 0) { this._ScalingRate = value; } } }

        private int ToInt(double scaled) => (int)Math.Round(scaled / this.ScalingRate);

        public double ScaledMinimum { get { return this.Minimum * this.ScalingRate; } set { this.Minimum = this.ToInt(value); } }
        public double ScaledMaximum { get { return this.Maximum * this.ScalingRate; } set { this.Maximum = this.ToInt(value); } }
        /// <summary>
        /// The value is clamped to Minimum..Maximum before it is assigned. With rate 0.1, setting
        /// 2.34 stores round(23.4) = 23, which reads back as about 2.3.
        /// </summary>
        public double ScaledValue { get { return this.Value * this.ScalingRate; } set { this.Value = Math.Max(this.Minimum, Math.Min(this.Maximum, this.ToInt(value))); } }
        public double ScaledSmallChange { get { return this.SmallChange * this.ScalingRate; } set { this.SmallChange = this.ToInt(value); } }
        public double ScaledLargeChange { get { return this.LargeChange * this.ScalingRate; } set { this.LargeChange = this.ToInt(value); } }
        public double ScaledTickFrequency { get { return this.TickFrequency * this.ScalingRate; } set { this.TickFrequency = this.ToInt(value); } }
    }
}
