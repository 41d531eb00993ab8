using System.Collections.Generic;

namespace GalleVio.AzureDb.SearchConditions
{
    public class UnusualPcOffSearchCondition : SearchConditionBase
    {
        /// <summary>The search is always one of the chosen machines (McIds), so its machine filter is on.</summary>
        public UnusualPcOffSearchCondition() { McIdFilterEnabled = true; }

        /// <summary>The machines whose unusual PC-off records are searched.</summary>
        public List<string> McIds { get; set; } = new List<string>();
    }
}
