/*
 * A search condition that adds only the aggregation type to the base search fields.
 */
using System;
using System.Collections.Generic;

namespace GalleVio.AzureDb.SearchConditions
{
    public class AggregateSearchCondition : SearchConditionBase
    {
        public AggregateType SelectedAggregateType { get; set; }
    }
}
