/*
 * Machine id filter contract, which IsSingleMc tests for exactly one selected id.
 */
using System.Collections.Generic;

namespace GalleVio.AzureDb.SearchConditions
{
    public interface IMcIdSelectableCondition
    {
        bool McIdFilterEnabled { get; set; }
        List<string> SelectedMcIdList { get; set; }
    }
}
