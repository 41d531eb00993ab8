using System;
using GalleVio.AzureDb;

namespace GalleVio.FactoryComparison
{
    public static class GroupTypeMixIn
    {
        /// <summary>Groups by date (the operating-ratio graphs) rather than by place.</summary>
        public static bool IsOperatingRatioType(this GroupType type) =>
            type == GroupType.Month || type == GroupType.Day || type == GroupType.DayHour;

        /// <summary>The aggregate unit the operating-ratio graph of this grouping is searched in.</summary>
        public static AggregateType GetRatioAggType(this GroupType type) =>
            type == GroupType.Month ? AggregateType.Monthly : type == GroupType.DayHour ? AggregateType.Min15 : AggregateType.Daily;

        /// <summary>
        /// The start of the operating-ratio graph's span ending at spanEnd: the twelve months, the thirty days
        /// or the day up to it.
        /// </summary>
        public static DateTime GetRatioSearchStartDate(this GroupType type, DateTime spanEnd) =>
            type == GroupType.Month ? new DateTime(spanEnd.Year, spanEnd.Month, 1).AddMonths(-11)
            : type == GroupType.Day ? spanEnd.Date.AddDays(-29)
            : spanEnd.Date;
    }
}
