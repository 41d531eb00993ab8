/*
 * Contract for conditions that carry a from date and a to date.
 */
using System;
using System.Collections.Generic;

namespace GalleVio.AzureDb.SearchConditions
{
    public interface IDateRangeCondition
    {
        DateTime FromDate { get; set; }
        DateTime ToDate { get; set; }
    }
}
