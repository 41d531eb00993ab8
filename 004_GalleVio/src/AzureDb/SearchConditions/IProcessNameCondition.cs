using System.Collections.Generic;

namespace GalleVio.AzureDb.SearchConditions
{
    /// <summary>A search condition that can filter by process name.</summary>
    public interface IProcessNameCondition
    {
        bool ProcessNameFilterEnabled { get; set; }
        List<string> SelectedProcessNameList { get; set; }
    }
}
