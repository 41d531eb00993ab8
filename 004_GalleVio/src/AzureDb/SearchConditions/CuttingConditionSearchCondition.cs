using System;
using System.Collections.Generic;
using GalleVio.AzureDb.SearchConditions.Plugin;
using GalleVio.WcfClass;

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
        public List<bool> SelectedLubricationPresenceList { get; set; }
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
        public List<int> SelectedCuttingRoughnessList { get; set; }
        public bool WorkPartsNoFilterEnabled { get; set; }
        public List<string> SelectedWorkPartsNoList { get; set; }
        public bool WorkPartsNameFilterEnabled { get; set; }
        public List<string> SelectedWorkPartsNameList { get; set; }
        public SearchConditionInfo<List<int>> SelectedMajorCategoryList { get; set; } = new SearchConditionInfo<List<int>>();
        public SearchConditionInfo<List<int>> SelectedMinorCategoryList { get; set; } = new SearchConditionInfo<List<int>>();
        public SearchConditionInfo<List<int>> ToolManufactures { get; set; } = new SearchConditionInfo<List<int>>();
        public SearchConditionInfo<List<int>> SelectedToolMaterialList { get; set; } = new SearchConditionInfo<List<int>>();
        public SearchConditionInfo<List<int>> ToolHeadType { get; set; } = new SearchConditionInfo<List<int>>();
        public SearchConditionInfo<List<int>> McType { get; set; } = new SearchConditionInfo<List<int>>();
        public SearchConditionInfo<List<string>> G9697 { get; set; } = new SearchConditionInfo<List<string>>();
        public SearchConditionInfo<List<string>> G9495 { get; set; } = new SearchConditionInfo<List<string>>();
        public SearchConditionInfo<List<string>> MtType { get; set; } = new SearchConditionInfo<List<string>>();
        public SearchConditionInfo<List<string>> ModalG { get; set; } = new SearchConditionInfo<List<string>>();
        public SearchConditionInfo<RangeDouble> ModalS { get; set; } = new SearchConditionInfo<RangeDouble>();
        public SearchConditionInfo<RangeDouble> SRpm { get; set; } = new SearchConditionInfo<RangeDouble>();
        public SearchConditionInfo<RangeDouble> SMPerMin { get; set; } = new SearchConditionInfo<RangeDouble>();
        public SearchConditionInfo<RangeDouble> ModalF { get; set; } = new SearchConditionInfo<RangeDouble>();
        public SearchConditionInfo<RangeDouble> FMmMin { get; set; } = new SearchConditionInfo<RangeDouble>();
        public SearchConditionInfo<RangeDouble> FMmRev { get; set; } = new SearchConditionInfo<RangeDouble>();
    }
}
