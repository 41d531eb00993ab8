/*
 * Extension helpers on int, long and char: time spans from counts, clamping and range checks,
 * counting ranges, repeated creation or action, and retrying a failing call. Every Times overload
 * builds on Times(count), which treats a negative count as zero. The selector overloads collect
 * their results into a TimesList at once. The void Retry wraps its action so that it shares the
 * generic retry loop.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace Ralvero.Common.Data {
    public static partial class IntMixIn {
        public static TimeSpan Minute(this int value) => TimeSpan.FromMinutes(value);
        public static TimeSpan Day(this int value) => TimeSpan.FromDays(value);
        /// <summary>
        /// Multiplies in double, so a large week count does not overflow int arithmetic before the
        /// conversion.
        /// </summary>
        public static TimeSpan Week(this int value) => TimeSpan.FromDays(value * 7.0);
        public static TimeSpan Year(this int value) => TimeSpan.FromDays(value * 365.0);

        public static double ToDbl(this int value) => value;
        public static float ToFloat(this int value) => value;
        public static bool IsOdd(this int value) => value % 2 != 0;
        public static bool IsEven(this int value) => value % 2 == 0;
        /// <summary>
        /// The product is int arithmetic: 3 gives 3145728, and values above 2047 pass the int
        /// range.
        /// </summary>
        public static int Mega(this int value) => value * 1024 * 1024;

        public static int ToOver(this int value, int min) => Math.Max(value, min);
        public static int ToUnder(this int value, int max) => Math.Min(value, max);
        /// <summary>
        /// Applies min first, then max, so when min &gt; max the result is max: 5.ToBetween(10, 3)
        /// gives 10, then 3.
        /// </summary>
        public static int ToBetween(this int value, int min, int max) => value.ToOver(min).ToUnder(max);
        public static bool IsBetween(this int value, int min, int max) => min <= value && value <= max;

        /// <summary>0 .. count-1</summary>
        public static IEnumerable<int> Times(this int count) => Enumerable.Range(0, Math.Max(count, 0));

        /// <summary>selector(0) .. selector(count-1).</summary>
        public static TimesList<T> Times<T>(this int count, Func<int, T> selector) => new TimesList<T>(count.Times().Select(selector));

        /// <summary>count values made by creator.</summary>
        public static TimesList<T> Times<T>(this int count, Func<T> creator) => count.Times(_ => creator());

        /// <summary>Runs action for 0 .. count-1.</summary>
        public static void Times(this int count, Action<int> action) {
            // A count of zero or less runs the action no times.
            foreach (var i in count.Times()) action(i);
        }

        /// <summary>from .. to (both included, counts down when to &lt; from)</summary>
        public static IEnumerable<int> To(this int from, int to) {
            // 5.To(3) yields 5, 4, 3, and 2.To(2) yields only 2.
            if (from <= to) {
                for (int i = from; i <= to; i++) yield return i;
            } else {
                for (int i = from; i >= to; i--) yield return i;
            }
        }

        /// <summary>Runs action up to count times until it does not throw; the last exception is rethrown.</summary>
        public static void Retry(this int count, Action action) {
            // The action is wrapped as a func returning null so both overloads share one loop.
            count.Retry<object>(() => { action(); return null; });
        }

        public static T Retry<T>(this int count, Func<T> func) {
            // i counts attempts from 1. With count 3, func runs at most three times, with a 100 ms
            // sleep after each failure. With a count of 0 or 1 there is a single attempt, and the
            // bare throw keeps the original stack trace.
            for (int i = 1; ; i++) {
                try {
                    return func();
                } catch (Exception) {
                    if (i >= count) throw;
                    Thread.Sleep(100);
                }
            }
        }
    }

    /// <summary>The list <see cref="IntMixIn.Times{T}(int, Func{int, T})"/> gives; it also converts to an array.</summary>
    public class TimesList<T> : List<T> {
        /// <summary>
        /// Copies items at construction, so a selector passed to Times runs once for each index
        /// right away.
        /// </summary>
        public TimesList(IEnumerable<T> items) : base(items) { }

        /// <summary>
        /// Each conversion builds a new array, and later changes to the list do not reach it.
        /// </summary>
        public static implicit operator T[](TimesList<T> list) => list.ToArray();
    }

    public static partial class LongMixIn {
        /// <summary>
        /// For values outside int range, the unchecked cast keeps only the low 32 bits.
        /// </summary>
        public static int ToInt(this long value) => (int)value;
        public static double ToDbl(this long value) => value;
    }

    public static partial class CharMixIn {
        public static bool IsBetween(this char value, char min, char max) => min <= value && value <= max;
        public static bool EqualsAny(this char value, params char[] values) => values.Contains(value);
    }
}
