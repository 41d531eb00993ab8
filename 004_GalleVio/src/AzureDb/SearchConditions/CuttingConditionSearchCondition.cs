using System;
using System.Collections.Generic;

namespace GalleVio.AzureDb.SearchConditions
{
    public class CuttingConditionSearchCondition : SearchConditionBase, ICuttingConditionSearchCondition, IWorkPartsNoCondition
    {
        public bool ToolNameFilterEnabled { get; set; }
        public List<string> SelectedToolNameList { get; set; }
        public bool ToolNoFilterEnabled { get; set; }
        public List<int> SelectedToolNoList { get; set; }
        public bool ToolTypeFileterEnabled { get; set; }
        public List<string> SelectedToolTypeList { get; set; }
        public bool LubricationPresenceFilterEnabled { get; set; }
        public List<string> SelectedLubricationPresenceList { get; set; }
        public bool MaterialFilterEnabled { get; set; }
        public List<string> SelectedMaterialList { get; set; }
        public List<string> SelectedMaterialRawList { get; set; }
        public bool HeatTreatmentSymbolFilterEnabled { get; set; }
        public List<string> SelectedHeatTreatmentSymbolList { get; set; }
        public bool ToolDiameterFilterEnabled { get; set; }
        public double ToolDiameterFrom { get; set; }
        public double ToolDiameterTo { get; set; }
        public bool ToolIdFilterEnabled { get; set; }
        public List<string> SelectedToolIdList { get; set; }
        public bool CuttingRoughnessFilterEnabled { get; set; }
        public List<string> SelectedCuttingRoughnessList { get; set; }
        public bool WorkPartsNoFilterEnabled { get; set; }
        public List<string> SelectedWorkPartsNoList { get; set; }
        public bool WorkPartsNameFilterEnabled { get; set; }
        public List<string> SelectedWorkPartsNameList { get; set; }
        public List<int> SelectedMajorCategoryList { get; set; }
        public List<int> SelectedMinorCategoryList { get; set; }
        public List<int> ToolManufactures { get; set; }
        public List<int> SelectedToolMaterialList { get; set; }
    }
}
