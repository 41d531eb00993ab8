using System;
using System.Collections.Generic;

namespace GalleVio
{
    /// <summary>
    /// The deposit of one wire (WeldingCoefficientKey: diameter, type, gas, stick-out) as a quadratic in the
    /// welding current: weight per minute = A * I^2 + B * I + C.
    /// </summary>
    public class WeldingCoefficient
    {
        public double A { get; set; }
        public double B { get; set; }
        public double C { get; set; }

        /// <summary>The welding weight per minute at current.</summary>
        public double CalcWeldingWeight(double current) => A * current * current + B * current + C;

        /// <summary>The current that deposits weight per minute (the non-negative root; 0 when there is none).</summary>
        public double CalcCurrent(double weight)
        {
            if (A == 0) return B == 0 ? 0 : Math.Max(0, (weight - C) / B);
            var d = B * B - 4 * A * (C - weight);
            if (d < 0) return 0;
            return Math.Max(0, (-B + Math.Sqrt(d)) / (2 * A));
        }
    }
}
