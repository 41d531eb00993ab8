/*
 * Extension helpers on TimeSpan: awaiting, the time a span ago, summing and scaling spans, and
 * writing them as total hours, minutes and seconds. The StringMixIn part reads that format back,
 * so hour counts over 24 survive a round trip. Forms the helpers don't handle themselves go to
 * TimeSpan.Parse.
 */
using System;
using System.Globalization;
using System.Threading;
using System.Threading.Tasks;

namespace Ralvero.Common.Data {
    public static partial class TimeSpanMixIn {
        public static Task Delay(this TimeSpan span) => Task.Delay(span);

        /// <summary>Now minus span.</summary>
        public static DateTime Ago(this TimeSpan span) => DateTime.Now - span;

        public static bool IsDefault(this TimeSpan span) => span == default(TimeSpan);

        public static TimeSpan Sum<T>(this System.Collections.Generic.IEnumerable<T> items, Func<T, TimeSpan> selector) {
            var sum = TimeSpan.Zero;
            foreach (var item in items) sum += selector(item);
            return sum;
        }

        /// <summary>
        /// Ticks are scaled in double, then the cast truncates toward zero.
        /// </summary>
        public static TimeSpan Multiply(this TimeSpan span, double rate) => TimeSpan.FromTicks((long)(span.Ticks * rate));
        public static TimeSpan Divide(this TimeSpan span, double divisor) => TimeSpan.FromTicks((long)(span.Ticks / divisor));
        /// <summary>
        /// Integer division drops the remainder ticks, and a divisor of 0 throws
        /// DivideByZeroException.
        /// </summary>
        public static TimeSpan Divide(this TimeSpan span, long divisor) => TimeSpan.FromTicks(span.Ticks / divisor);


        public static string ToHHMMSS(this TimeSpan span) => span.ToHHMMSS(false);

        /// <summary>Hours are total hours (may pass 24); noSeparator gives HHmmss.</summary>
        public static string ToHHMMSS(this TimeSpan span, bool noSeparator) {
            // The sign is taken before Duration makes the span positive, so the fields print
            // without their own minus: -1h30m5s gives "-01:30:05".
            string sign = span < TimeSpan.Zero ? "-" : "";
            span = span.Duration();
            string sep = noSeparator ? "" : ":";
            // Hours come from truncated TotalHours, so 26 hours gives "26:00:00" rather than
            // wrapping to days.
            return sign + ((long)span.TotalHours).ToString("00") + sep + span.Minutes.ToString("00") + sep + span.Seconds.ToString("00");
        }

        public static string ToHHMMSSFFF(this TimeSpan span) => span.ToHHMMSSFFF(false);

        public static string ToHHMMSSFFF(this TimeSpan span, bool noSeparator) {
            // Milliseconds come from Duration, so there is no second minus: 1.5 s gives
            // "00:00:01.500".
            return span.ToHHMMSS(noSeparator) + (noSeparator ? "" : ".") + span.Duration().Milliseconds.ToString("000");
        }
    }

    public static partial class StringMixIn {
        /// <summary>Reads "[-]H:mm[:ss[.fff]]" (hours may pass 24) or any form TimeSpan.Parse reads.</summary>
        public static TimeSpan ToTimeSpan(this string str) {
            var s = str.Trim();
            bool minus = s.StartsWith("-");
            if (minus) s = s.Substring(1);
            var parts = s.Split(':');
            TimeSpan ret;
            // A '.' in the first part marks a day-first form, which goes to TimeSpan.Parse.
            // "26:30:05.5" is read here as 26 h + 30 min + 5.5 s.
            if (parts.Length >= 2 && parts.Length <= 3 && !parts[0].Contains(".")) {
                // Seconds are parsed as a double, then rounded to whole ticks.
                ret = TimeSpan.FromHours(int.Parse(parts[0], CultureInfo.InvariantCulture))
                    + TimeSpan.FromMinutes(int.Parse(parts[1], CultureInfo.InvariantCulture))
                    + (parts.Length == 3 ? TimeSpan.FromTicks((long)Math.Round(double.Parse(parts[2], CultureInfo.InvariantCulture) * TimeSpan.TicksPerSecond)) : TimeSpan.Zero);
            } else {
                ret = TimeSpan.Parse(s, CultureInfo.InvariantCulture);
            }
            // The sign is applied last, so "-1:30" gives minus 90 minutes.
            return minus ? -ret : ret;
        }

        /// <summary>Like <see cref="ToTimeSpan(string)"/>, defaultValue when str can't be read.</summary>
        public static TimeSpan ToTimeSpan(this string str, TimeSpan defaultValue) {
            try {
                // A null or blank string returns defaultValue without parsing, and any parse
                // exception also gives defaultValue.
                return str.IsNullOrWhiteSpace() ? defaultValue : str.ToTimeSpan();
            } catch (Exception) {
                return defaultValue;
            }
        }
    }
}
