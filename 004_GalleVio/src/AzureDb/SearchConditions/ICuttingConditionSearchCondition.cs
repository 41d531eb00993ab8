using System;
using System.Collections.Generic;

namespace GalleVio.AzureDb.SearchConditions
{
    public interface ICuttingConditionSearchCondition
    {
        string FMmRev { get; set; }
        string MtType { get; set; }
        string McType { get; set; }
        string ModalG { get; set; }
        List<string> SelectedMajorCategoryList { get; set; }
        List<string> SelectedMinorCategoryList { get; set; }
        string ToolManufactures { get; set; }
        List<string> SelectedToolMaterialList { get; set; }
        string ToolHeadType { get; set; }
        string G9697 { get; set; }
        string ModalS { get; set; }
        string SRpm { get; set; }
        double SMPerMin { get; set; }
        string G9495 { get; set; }
        string ModalF { get; set; }
    }
}
