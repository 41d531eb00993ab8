/*
 * Converts dates and time spans to and from the chart's double axis values, which count days, as
 * OLE automation dates do.
 */
using System;

namespace Ralvero.Common.UI {
    /// <summary>Chart axes keep date-time values as OLE automation dates (days).</summary>
    public static partial class TChartMixIn {
        public static double ToDblForTChart(this DateTime date) => date.ToOADate();
        public static double ToDblForTChart(this TimeSpan span) => span.TotalDays;
        /// <summary>
        /// The span's days are read as an OLE date, so it becomes that offset from the OLE base
        /// date.
        /// </summary>
        public static DateTime ToDateTimeForTChart(this TimeSpan span) => DateTime.FromOADate(span.TotalDays);
        public static TimeSpan ToTimeSpanForTChart(this double value) => TimeSpan.FromDays(value);
    }
}
