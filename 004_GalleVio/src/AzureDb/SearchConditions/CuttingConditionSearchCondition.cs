/*
 * Holds every filter of a cutting condition search. Tool, lubrication, material, heat treatment,
 * diameter, roughness and part filters are flag-plus-list pairs. The
 * ICuttingConditionSearchCondition members are SearchConditionInfo wrappers over int lists, string
 * lists or RangeDouble ranges. The anonymous and latest cutting condition searches derive from it
 * unchanged, so any filter added here applies to them too.
 */
using System;
using System.Collections.Generic;
using GalleVio.AzureDb.SearchConditions.Plugin;
using GalleVio.WcfClass;

namespace GalleVio.AzureDb.SearchConditions
{
    public class CuttingConditionSearchCondition : SearchConditionBase, ICuttingConditionSearchCondition, IWorkPartsNoCondition
    {
        public bool ToolNameFilterEnabled { get; set; }
        public List<string> SelectedToolNameList { get; set; } = new List<string>();
        public bool ToolNoFilterEnabled { get; set; }
        public List<int> SelectedToolNoList { get; set; } = new List<int>();
        public bool ToolTypeFileterEnabled { get; set; }
        public List<string> SelectedToolTypeList { get; set; } = new List<string>();
        public bool LubricationPresenceFilterEnabled { get; set; }
        public List<bool> SelectedLubricationPresenceList { get; set; } = new List<bool>();
        public bool MaterialFilterEnabled { get; set; }
        public List<string> SelectedMaterialList { get; set; } = new List<string>();
        /// <summary>
        /// This has no flag of its own beside SelectedMaterialList; MaterialFilterEnabled is the
        /// only material switch in this class.
        /// </summary>
        public List<string> SelectedMaterialRawList { get; set; } = new List<string>();
        public bool HeatTreatmentSymbolFilterEnabled { get; set; }
        public List<string> SelectedHeatTreatmentSymbolList { get; set; } = new List<string>();
        /// <summary>
        /// The diameter range is two plain bounds rather than a RangeDouble. Both bounds default to
        /// 0, so turning the filter on without setting them leaves a 0 to 0 range.
        /// </summary>
        public bool ToolDiameterFilterEnabled { get; set; }
        public double ToolDiameterFrom { get; set; }
        public double ToolDiameterTo { get; set; }
        public bool ToolIdFilterEnabled { get; set; }
        public List<string> SelectedToolIdList { get; set; } = new List<string>();
        public bool CuttingRoughnessFilterEnabled { get; set; }
        public List<int> SelectedCuttingRoughnessList { get; set; } = new List<int>();
        /// <summary>
        /// This implements IWorkPartsNoCondition. Unlike the cutting chip and photo searches, this
        /// class has no process name filter.
        /// </summary>
        public bool WorkPartsNoFilterEnabled { get; set; }
        public List<string> SelectedWorkPartsNoList { get; set; } = new List<string>();
        public bool WorkPartsNameFilterEnabled { get; set; }
        public List<string> SelectedWorkPartsNameList { get; set; } = new List<string>();
        /// <summary>
        /// From here on, every filter is a SearchConditionInfo wrapper. These sixteen members
        /// implement ICuttingConditionSearchCondition and must keep its names and types.
        /// </summary>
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
        /// <summary>
        /// The RangeDouble filters from here to the end hold numeric ranges instead of value lists.
        /// </summary>
        public SearchConditionInfo<RangeDouble> ModalS { get; set; } = new SearchConditionInfo<RangeDouble>();
        public SearchConditionInfo<RangeDouble> SRpm { get; set; } = new SearchConditionInfo<RangeDouble>();
        public SearchConditionInfo<RangeDouble> SMPerMin { get; set; } = new SearchConditionInfo<RangeDouble>();
        public SearchConditionInfo<RangeDouble> ModalF { get; set; } = new SearchConditionInfo<RangeDouble>();
        public SearchConditionInfo<RangeDouble> FMmMin { get; set; } = new SearchConditionInfo<RangeDouble>();
        public SearchConditionInfo<RangeDouble> FMmRev { get; set; } = new SearchConditionInfo<RangeDouble>();
    }
}
