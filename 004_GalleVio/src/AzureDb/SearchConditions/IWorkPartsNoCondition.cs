using System.Collections.Generic;

namespace GalleVio.AzureDb.SearchConditions
{
    /// <summary>A search condition that can filter by parts number.</summary>
    public interface IWorkPartsNoCondition
    {
        bool WorkPartsNoFilterEnabled { get; set; }
        List<string> SelectedWorkPartsNoList { get; set; }
    }
}
