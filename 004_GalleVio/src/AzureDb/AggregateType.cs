using System;

namespace GalleVio.AzureDb
{
    /// <summary>Aggregate units of AggregateSearchCondition.SelectedAggregateType.</summary>
    public static class AggregateType
    {
        public const string Daily = "Daily";
        public const string Weekly = "Weekly";
        public const string Monthly = "Monthly";

        /// <summary>The start of the aggregate unit after the one starting at date.</summary>
        public static DateTime NextDate(this string type, DateTime date) =>
            type == Monthly ? date.AddMonths(1) : type == Weekly ? date.AddDays(7) : date.AddDays(1);
    }
}
