using System.Collections.Generic;

namespace GalleVio.AzureDb.SearchConditions
{
    /// <summary>A search condition that filters by the tool master entries (categories by No, makers by Id, materials by No).</summary>
    public interface ICuttingConditionSearchCondition
    {
        List<int> SelectedMajorCategoryList { get; set; }
        List<int> SelectedMinorCategoryList { get; set; }
        List<int> ToolManufactures { get; set; }
        List<int> SelectedToolMaterialList { get; set; }
    }
}
