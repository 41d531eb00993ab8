/*
 * Indicator data search filtered by name. Its list lacks the Selected prefix most other lists use.
 */
using System.Collections.Generic;

namespace GalleVio.AzureDb.SearchConditions
{
    public class McIndicatorDataSearchCondition : SearchConditionBase
    {
        public bool IndicatorNameFilterEnabled { get; set; }
        public List<string> IndicatorNameList { get; set; } = new List<string>();
    }
}
