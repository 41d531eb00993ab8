using System;
using System.Collections.Generic;

namespace GalleVio.AzureDb.SearchConditions
{
    /// <summary>Members every history search condition shares: date range, sort and machine filter.</summary>
    public abstract class SearchConditionBase : PropertiesConfigBase, IMcIdSelectableCondition, IDateRangeCondition
    {
        public DateTime FromDate { get; set; }
        public DateTime ToDate { get; set; }
        public string SortColumn { get; set; }
        public bool Acending { get; set; }
        public bool McIdFilterEnabled { get; set; }
        public List<string> SelectedMcIdList { get; set; } = new List<string>();
    }
}
