/*
 * Formats dates with fixed custom patterns and works with month boundaries, ranges and clamping.
 * In .NET custom formats, '/' and ':' become the current culture's date and time separators, so
 * the separated forms can differ by culture. The forms without separators do not. Month helpers
 * keep the input's Kind and return times at 0:00.
 */
using System;
using System.Collections.Generic;

namespace Ralvero.Common.Data {
    /// <summary>
    /// Date formatting: the bool argument noSeparator drops the '/', ':' and ' ' separators
    /// (for file names); the forms without it keep them.
    /// </summary>
    public static partial class DateTimeMixIn {
        /// <summary>
        /// Picks the pattern by noSeparator and formats with the current culture.
        /// </summary>
        private static string Fmt(DateTime date, string withSep, string noSep, bool noSeparator) => date.ToString(noSeparator ? noSep : withSep);

        public static string ToYYYY(this DateTime date) => date.ToString("yyyy");
        public static string ToMM(this DateTime date) => date.ToString("MM");
        public static string ToDD(this DateTime date) => date.ToString("dd");
        public static string ToYYYYMM(this DateTime date) => date.ToYYYYMM(false);
        public static string ToYYYYMM(this DateTime date, bool noSeparator) => Fmt(date, "yyyy/MM", "yyyyMM", noSeparator);
        public static string ToYYYYMMDD(this DateTime date) => date.ToYYYYMMDD(false);
        public static string ToYYMMDD(this DateTime date) => date.ToYYMMDD(false);
        public static string ToYYMMDD(this DateTime date, bool noSeparator) => Fmt(date, "yy/MM/dd", "yyMMdd", noSeparator);
        public static string ToHHMM(this DateTime date) => date.ToHHMM(false);
        public static string ToHHMM(this DateTimeOffset date) => date.LocalDateTime.ToHHMM(false);
        public static string ToHHMM(this DateTime date, bool noSeparator) => Fmt(date, "HH:mm", "HHmm", noSeparator);
        public static string ToHHMMSS(this DateTime date) => date.ToHHMMSS(false);
        public static string ToHHMMSS(this DateTime date, bool noSeparator) => Fmt(date, "HH:mm:ss", "HHmmss", noSeparator);
        public static string ToHHMMSSFFF(this DateTime date) => date.ToHHMMSSFFF(false);
        public static string ToYYMMDD_HHMMSS(this DateTime date) => date.ToYYMMDD_HHMMSS(false);
        public static string ToYYMMDD_HHMMSSFFF(this DateTime date) => date.ToYYMMDD_HHMMSSFFF(false);
        /// <summary>
        /// Without separators this gives six date digits, an underscore, then nine time digits
        /// including milliseconds, which sort correctly as file names.
        /// </summary>
        public static string ToYYMMDD_HHMMSSFFF(this DateTime date, bool noSeparator) => Fmt(date, "yy/MM/dd HH:mm:ss.fff", "yyMMdd_HHmmssfff", noSeparator);
        public static string ToYYMMDD_HHMM(this DateTime date) => date.ToString("yy/MM/dd HH:mm");
        public static string ToYYYYMMDD_HHMM(this DateTime date) => date.ToYYYYMMDD_HHMM(false);
        public static string ToYYYYMMDD_HHMM(this DateTime date, bool noSeparator) => Fmt(date, "yyyy/MM/dd HH:mm", "yyyyMMdd_HHmm", noSeparator);
        public static string ToYYYYMMDD_HHMM(this DateTimeOffset date, bool noSeparator) => date.LocalDateTime.ToYYYYMMDD_HHMM(noSeparator);
        public static string ToYYYYMMDD_HHMMSS(this DateTime date) => date.ToYYYYMMDD_HHMMSS(false);
        public static string ToYYYYMMDD_HHMMSS(this DateTime date, bool noSeparator) => Fmt(date, "yyyy/MM/dd HH:mm:ss", "yyyyMMdd_HHmmss", noSeparator);
        public static string ToYYYYMMDD_HHMMSSFFF(this DateTime date) => date.ToYYYYMMDD_HHMMSSFFF(false);

        public static bool IsDefault(this DateTime date) => date == default(DateTime);
        /// <summary>
        /// Subtracts the sub-second ticks, so 10:00:05.750 becomes 10:00:05; Kind is kept.
        /// </summary>
        public static DateTime WithoutMsec(this DateTime date) => date.AddTicks(-(date.Ticks % TimeSpan.TicksPerSecond));
        public static bool EqualsWithoutMsec(this DateTime date, DateTime other) => date.WithoutMsec() == other.WithoutMsec();
        /// <summary>Equal within one millisecond.</summary>
        public static bool NearlyEquals(this DateTime date, DateTime other) => Math.Abs((date - other).Ticks) < TimeSpan.TicksPerMillisecond;
        /// <summary>
        /// Time of day only; the date part is dropped.
        /// </summary>
        public static TimeSpan ToTimeSpan(this DateTime date) => date.TimeOfDay;

        /// <summary>
        /// Keeps Kind and drops the time of day.
        /// </summary>
        public static DateTime ToFirstDayOfMonth(this DateTime date) => new DateTime(date.Year, date.Month, 1, 0, 0, 0, date.Kind);
        /// <summary>
        /// The day before the first of the next month, so February in a leap year gives the 29th,
        /// at 0:00.
        /// </summary>
        public static DateTime ToLastDayOfMonth(this DateTime date) => date.ToFirstDayOfMonth().AddMonths(1).AddDays(-1);

        /// <summary>Every first day of a month from the month of begin to the month of end.</summary>
        public static List<DateTime> ToAllFirstOfYearMonth(Range<DateTime> period) {
            var ret = new List<DateTime>();
            // Starts at the first of Min's month and runs while the date is at or before Max, so a
            // Max at 0:00 on a month's first still includes that month. A Max earlier than that
            // start gives an empty list.
            for (var d = period.Min.ToFirstDayOfMonth(); d <= period.Max; d = d.AddMonths(1)) ret.Add(d);
            return ret;
        }

        /// <summary>Every day (at 0:00) of the month of date.</summary>
        public static List<DateTime> ToAllDayOfMonth(DateTime date) {
            var ret = new List<DateTime>();
            // Stops as soon as adding a day moves into the next month.
            for (var d = date.ToFirstDayOfMonth(); d.Month == date.Month; d = d.AddDays(1)) ret.Add(d);
            return ret;
        }

        public static bool IsBetween(this DateTime date, DateTime min, DateTime max) => min <= date && date <= max;
        public static DateTime ToOver(this DateTime date, DateTime min) => date < min ? min : date;
        public static DateTime ToUnder(this DateTime date, DateTime max) => date > max ? max : date;
        /// <summary>
        /// The min is applied first, so when min &gt; max the result is max.
        /// </summary>
        public static DateTime ToBetween(this DateTime date, DateTime min, DateTime max) => date.ToOver(min).ToUnder(max);
    }
}
