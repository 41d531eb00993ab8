/*
 * Factories for Range<T> over comparable structs, plus a DateTime span helper. New() with no
 * arguments returns default(Range<T>).
 */
using System;

namespace Ralvero.Common.Data {
    public static class Range {
        public static Range<T> New<T>() where T : struct, IComparable<T> {
            return default(Range<T>);
        }

        public static Range<T> New<T>(T min, T max) where T : struct, IComparable<T> {
            return new Range<T>(min, max);
        }

        public static Range<T> New<T>(T min, T max, T step) where T : struct, IComparable<T> {
            return new Range<T>(min, max, step);
        }
    }

    public static partial class RangeMixIn {
        /// <summary>
        /// Max minus Min, so a range whose Max precedes Min gives a negative TimeSpan.
        /// </summary>
        public static TimeSpan Span(this Range<DateTime> range) {
            return range.Max - range.Min;
        }
    }
}
