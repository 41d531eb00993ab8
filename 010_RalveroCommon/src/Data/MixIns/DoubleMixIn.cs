/*
 * Extension helpers for double and float: time spans, casts, away-from-zero rounding, tolerance
 * comparisons, clamping and division with a fallback for a zero divisor.
 */
using System;

namespace Ralvero.Common.Data {
    public static partial class DoubleMixIn {
        /// <summary>
        /// Absolute tolerance that does not scale with the values compared.
        /// </summary>
        public const double NearlyThreshold = 1e-9;

        public static TimeSpan MSec(this double value) => TimeSpan.FromMilliseconds(value);
        public static TimeSpan Sec(this double value) => TimeSpan.FromSeconds(value);
        public static TimeSpan Minute(this double value) => TimeSpan.FromMinutes(value);

        /// <summary>
        /// The cast truncates toward zero: 2.7 gives 2 and -2.7 gives -2.
        /// </summary>
        public static int ToInt(this double value) => (int)value;
        public static float ToFloat(this double value) => (float)value;
        /// <summary>
        /// The explicit cast throws OverflowException for NaN, infinities and values outside the
        /// decimal range.
        /// </summary>
        public static decimal ToDecimal(this double value) => (decimal)value;

        /// <summary>
        /// Midpoints go away from zero: 2.5 gives 3 and -2.5 gives -3, where the default rounding
        /// would give 2 and -2.
        /// </summary>
        public static double Round(this double value) => Math.Round(value, MidpointRounding.AwayFromZero);
        public static double Round(this double value, int digits) => Math.Round(value, digits, MidpointRounding.AwayFromZero);
        public static double Floor(this double value) => Math.Floor(value);
        public static double Ceiling(this double value) => Math.Ceiling(value);
        public static double Pow2(this double value) => value * value;

        /// <summary>Not NaN and not infinite.</summary>
        public static bool IsValue(this double value) => !double.IsNaN(value) && !double.IsInfinity(value);
        public static bool IsNaN(this double value) => double.IsNaN(value);

        public static bool NearlyEquals(this double value, double other) => value.NearlyEquals(other, NearlyThreshold);
        /// <summary>
        /// The bound is inclusive; a NaN on either side never compares as near.
        /// </summary>
        public static bool NearlyEquals(this double value, double other, double threshold) => Math.Abs(value - other) <= threshold;
        public static bool Nearly0(this double value) => value.NearlyEquals(0);

        /// <summary>
        /// Clamps negatives to 0.
        /// </summary>
        public static double ToOver(this double value) => value.ToOver(0);
        public static double ToOver(this double value, double min) => Math.Max(value, min);
        public static double ToUnder(this double value, double max) => Math.Min(value, max);
        /// <summary>
        /// The min is applied first, so when min &gt; max the result is max.
        /// </summary>
        public static double ToBetween(this double value, double min, double max) => value.ToOver(min).ToUnder(max);
        public static bool IsBetween(this double value, double min, double max) => min <= value && value <= max;

        /// <summary>value / divisor, or valueIfZero when divisor is 0.</summary>
        public static double Div(this double value, double divisor, double valueIfZero) => divisor == 0 ? valueIfZero : value / divisor;
        /// <summary>
        /// Only an exact zero divisor, or -0, gives 0; a tiny divisor is divided normally, so
        /// 1.0.Div(1e-300) is 1e300.
        /// </summary>
        public static double Div(this double value, double divisor) => value.Div(divisor, 0);
    }

    public static partial class FloatMixIn {
        /// <summary>
        /// Wider than the double tolerance because float keeps only about seven significant digits.
        /// </summary>
        public const float NearlyThreshold = 1e-6f;

        public static double ToDbl(this float value) => value;
        public static int ToInt(this float value) => (int)value;
        public static float Abs(this float value) => Math.Abs(value);
        /// <summary>
        /// Math.Round has no float overload, so the value is widened to double, rounded and
        /// narrowed back.
        /// </summary>
        public static float Round(this float value) => (float)Math.Round(value, MidpointRounding.AwayFromZero);
        public static float Round(this float value, int digits) => (float)Math.Round(value, digits, MidpointRounding.AwayFromZero);
        public static bool IsValue(this float value) => !float.IsNaN(value) && !float.IsInfinity(value);
        public static bool NearlyEquals(this float value, float other) => value.NearlyEquals(other, NearlyThreshold);
        public static bool NearlyEquals(this float value, float other, float threshold) => Math.Abs(value - other) <= threshold;
        public static bool Nearly0(this float value) => value.NearlyEquals(0f);
        public static float ToOver(this float value, float min) => Math.Max(value, min);
        public static float ToUnder(this float value, float max) => Math.Min(value, max);
        public static bool IsBetween(this float value, float min, float max) => min <= value && value <= max;
    }
}
