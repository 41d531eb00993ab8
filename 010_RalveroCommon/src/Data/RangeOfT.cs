/*
 * Numeric ranges: Range<T> is a closed interval with an optional step, and extension methods
 * expand int and double ranges into linear or logarithmic value lists. Width and Center go through
 * double and back via Convert, so T must be a type that Convert can handle.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Ralvero.Common.Data {
    /// <summary>Closed interval [Min, Max], with an optional step for value lists.</summary>
    public struct Range<T> where T : struct, IComparable<T> {
        public Range(T min, T max) : this(min, max, null) { }

        public Range(T min, T max, T? step) {
            Min = min;
            Max = max;
            Step = step;
        }

        public T Min { get; set; }
        public T Max { get; set; }
        public T? Step { get; set; }

        /// <summary>
        /// For an int range 1 to 4, Center is 2.5 converted back by Convert.ChangeType, which
        /// rounds half to even and gives 2.
        /// </summary>
        public T Width => FromDbl(ToDbl(Max) - ToDbl(Min));
        public T Center => FromDbl((ToDbl(Min) + ToDbl(Max)) / 2);

        /// <summary>
        /// Both ends are included; when Min is greater than Max, every value fails.
        /// </summary>
        public bool Contains(T value) => Min.CompareTo(value) <= 0 && value.CompareTo(Max) <= 0;

        /// <summary>value moved into [Min, Max].</summary>
        public T ValidateValue(T value) {
            if (value.CompareTo(Min) < 0) return Min;
            if (value.CompareTo(Max) > 0) return Max;
            return value;
        }

        public override string ToString() => Min + "-" + Max;

        private static double ToDbl(T value) => Convert.ToDouble(value);
        private static T FromDbl(double value) => (T)Convert.ChangeType(value, typeof(T));
    }

    public static partial class RangeMixIn {
        /// <summary>Min, Min+Step, ... up to Max (Step 1 when not set).</summary>
        public static List<int> GetValues(this Range<int> range) {
            int step = range.Step ?? 1;
            var ret = new List<int>();
            // With Min 0, Max 10 and Step 3, this gives 0, 3, 6, 9.
            for (int v = range.Min; v <= range.Max; v += step) ret.Add(v);
            return ret;
        }

        public static List<double> GetValues(this Range<double> range) {
            double step = range.Step ?? 1;
            var ret = new List<double>();
            // Each value is computed as Min + step*i rather than by summing, so rounding errors do
            // not build up; the step*1e-9 allowance keeps Max when rounding puts it just above, so
            // 0 to 1 by 0.1 includes 1.
            for (int i = 0; range.Min + step * i <= range.Max + step * 1e-9; i++) ret.Add(range.Min + step * i);
            return ret;
        }

        /// <summary>count values from Min to Max spaced evenly on a log scale (equal ratios).</summary>
        public static IEnumerable<double> GetLogValues(this Range<double> range, int count) {
            // A count of 0 or 1 still returns just Min.
            if (count <= 1) return new[] { range.Min };
            // Value i is min*rate^(i/(count-1)); for 1 to 100 with count 3, this gives 1, 10, 100.
            double min = range.Min, rate = range.Max / range.Min;
            return Enumerable.Range(0, count).Select(i => min * Math.Pow(rate, (double)i / (count - 1)));
        }

        public static IEnumerable<int> GetLogValues(this Range<int> range, int count) {
            // Rounds each double value: 1 to 10 with count 3 gives 1, then 3.16 rounded to 3, then
            // 10.
            return new Range<double>(range.Min, range.Max).GetLogValues(count).Select(x => (int)Math.Round(x));
        }
    }
}
