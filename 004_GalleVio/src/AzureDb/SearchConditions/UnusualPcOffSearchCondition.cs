using System.Collections.Generic;

namespace GalleVio.AzureDb.SearchConditions
{
    public class UnusualPcOffSearchCondition : SearchConditionBase
    {
        /// <summary>The machines searched (SelectedMcIdList).</summary>
        public List<string> McIds => SelectedMcIdList ??= new List<string>();
    }
}
