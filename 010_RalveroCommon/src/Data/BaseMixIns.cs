/*
 * Small extension helpers: integer to TimeSpan conversions, boolean negation and throw-if-false
 * checks, sleeping for a span, absolute value, and fixed date-time formats with or without
 * separators.
 */
using System;
using System.Threading;

// The few basic mixins the core needs; the common-mixins branch holds the full classes.
namespace Ralvero.Common.Data
{
    public static partial class IntMixIn
    {
        public static TimeSpan MSec(this int value) => TimeSpan.FromMilliseconds(value);
        public static TimeSpan Sec(this int value) => TimeSpan.FromSeconds(value);
        public static TimeSpan Hour(this int value) => TimeSpan.FromHours(value);
    }

    public static partial class BoolMixIn
    {
        public static bool Not(this bool value) => !value;

        public static void IfFalseThenException(this bool value)
        {
            if (!value) throw new ApplicationException();
        }

        public static void IfFalseThenException(this bool value, Exception exception, string message)
        {
            // When message.IsNullOrEmpty() is true, the given exception itself is thrown.
            // Otherwise it becomes the inner exception of a new ApplicationException that carries
            // the message.
            if (!value) throw message.IsNullOrEmpty() ? exception : new ApplicationException(message, exception);
        }
    }

    public static partial class TimeSpanMixIn
    {
        public static void Sleep(this TimeSpan span) => Thread.Sleep(span);
    }

    public static partial class DoubleMixIn
    {
        public static double Abs(this double value) => Math.Abs(value);
    }

    public static partial class DateTimeMixIn
    {
        /// <summary>
        /// The '/' and ':' in the separated forms are custom-format placeholders, so the current
        /// culture's date and time separators replace them.
        /// </summary>
        public static string ToYYYYMMDD(this DateTime date, bool noSeparator) => date.ToString(noSeparator ? "yyyyMMdd" : "yyyy/MM/dd");
        public static string ToHHMMSSFFF(this DateTime date, bool noSeparator) => date.ToString(noSeparator ? "HHmmssfff" : "HH:mm:ss.fff");
        public static string ToYYMMDD_HHMMSS(this DateTime date, bool noSeparator) => date.ToString(noSeparator ? "yyMMdd_HHmmss" : "yy/MM/dd HH:mm:ss");
        public static string ToYYYYMMDD_HHMMSSFFF(this DateTime date, bool noSeparator) => date.ToString(noSeparator ? "yyyyMMdd_HHmmssfff" : "yyyy/MM/dd HH:mm:ss.fff");
    }
}
