using System;
using System.Collections.Generic;
using GalleVio.AzureDb.SearchConditions.Plugin;
using GalleVio.WcfClass;

namespace GalleVio.AzureDb.SearchConditions
{
    /// <summary>A search condition that filters by the tool master entries (categories by No, makers by Id, materials by No), the codes and the cutting ranges; each filter is on or off on its own.</summary>
    public interface ICuttingConditionSearchCondition
    {
        SearchConditionInfo<List<int>> SelectedMajorCategoryList { get; set; }
        SearchConditionInfo<List<int>> SelectedMinorCategoryList { get; set; }
        SearchConditionInfo<List<int>> ToolManufactures { get; set; }
        SearchConditionInfo<List<int>> SelectedToolMaterialList { get; set; }
        SearchConditionInfo<List<int>> ToolHeadType { get; set; }
        SearchConditionInfo<List<int>> McType { get; set; }
        SearchConditionInfo<List<string>> G9697 { get; set; }
        SearchConditionInfo<List<string>> G9495 { get; set; }
        SearchConditionInfo<List<string>> MtType { get; set; }
        SearchConditionInfo<List<string>> ModalG { get; set; }
        SearchConditionInfo<RangeDouble> ModalS { get; set; }
        SearchConditionInfo<RangeDouble> SRpm { get; set; }
        SearchConditionInfo<RangeDouble> SMPerMin { get; set; }
        SearchConditionInfo<RangeDouble> ModalF { get; set; }
        SearchConditionInfo<RangeDouble> FMmMin { get; set; }
        SearchConditionInfo<RangeDouble> FMmRev { get; set; }
    }
}
