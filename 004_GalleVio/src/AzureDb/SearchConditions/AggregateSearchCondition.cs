using System;
using System.Collections.Generic;

namespace GalleVio.AzureDb.SearchConditions
{
    public class AggregateSearchCondition : SearchConditionBase
    {
        public string SelectedAggregateType { get; set; }
    }
}
