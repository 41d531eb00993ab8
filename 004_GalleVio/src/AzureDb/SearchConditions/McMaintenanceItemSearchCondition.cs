/*
 * Maintenance item search with a scheduled inspection date window.
 */
using System;
using System.Collections.Generic;

namespace GalleVio.AzureDb.SearchConditions
{
    public class McMaintenanceItemSearchCondition : SearchConditionBase
    {
        /// <summary>
        /// A new Range is built on each read, so it always reflects the current from and to dates.
        /// </summary>
        public Ralvero.Common.Data.Range<DateTime> InspectionScheguledFromToDateRange => new Ralvero.Common.Data.Range<DateTime>(InspectionScheguledFromDate, InspectionScheguledToDate);
        public DateTime InspectionScheguledToDate { get; set; }
        public DateTime InspectionScheguledFromDate { get; set; }
    }
}
