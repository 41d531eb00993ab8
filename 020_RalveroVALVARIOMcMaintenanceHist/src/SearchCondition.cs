using System;
using System.Collections.Generic;
using Ralvero.Common.Data;
using GalleVio;
using GalleVio.AzureDb.SearchConditions;

namespace Ralvero.VALVARIO.McMaintenanceHistoryPlanPlugin
{
    /// <summary>Machines and period of the history/plan list; the service conditions are made from them.</summary>
    internal class SearchCondition : PropertiesConfigBase
    {
        public List<string> SelectedMcIdList { get; set; } = new List<string>();
        public DateTime PeriodFrom { get; set; } = DateTime.Today.ToFirstDayOfMonth();
        public DateTime PeriodTo { get; set; } = DateTime.Today.ToFirstDayOfMonth().AddMonths(1).AddDays(-1);

        public Range<DateTime> Period => Range.New(PeriodFrom.Date, PeriodTo.Date);

        /// <summary>Items of the machines with the inspections scheduled in the period.</summary>
        public McMaintenanceItemSearchCondition ForMcMaintenanceItem => new McMaintenanceItemSearchCondition
        {
            McIdFilterEnabled = true,
            SelectedMcIdList = new List<string>(SelectedMcIdList),
            InspectionScheguledFromDate = PeriodFrom.Date,
            InspectionScheguledToDate = PeriodTo.Date.AddDays(1).AddMilliseconds(-1),
        };

        /// <summary>Accidents of the machines that occurred in the period.</summary>
        public McAccidentSearchCondition ForMcAccident => new McAccidentSearchCondition
        {
            McIdFilterEnabled = true,
            SelectedMcIdList = new List<string>(SelectedMcIdList),
            FromDate = PeriodFrom.Date,
            ToDate = PeriodTo.Date.AddDays(1).AddMilliseconds(-1),
        };
    }
}
