using System.Collections.Generic;

namespace GalleVio.AzureDb.SearchConditions
{
    public class UnusualPcOffSearchCondition : SearchConditionBase
    {
        /// <summary>The machines whose unusual PC-off records are searched.</summary>
        public List<string> McIds { get; set; } = new List<string>();
    }
}
