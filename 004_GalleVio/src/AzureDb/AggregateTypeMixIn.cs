using System;

namespace GalleVio.AzureDb
{
    public static class AggregateTypeMixIn
    {
        /// <summary>The start of the aggregate unit after the one starting at date.</summary>
        public static DateTime NextDate(this AggregateType type, DateTime date) =>
            type == AggregateType.Monthly ? date.AddMonths(1) : type == AggregateType.Weekly ? date.AddDays(7) : date.AddDays(1);
    }
}
