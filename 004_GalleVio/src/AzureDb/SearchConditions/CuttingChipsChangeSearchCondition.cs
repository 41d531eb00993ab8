/*
 * Filters for cutting chip change records: tool name, number and type, part and program names,
 * tool categories, parts numbers and process names. Most filters are a flag plus a list. The two
 * category filters are SearchConditionInfo wrappers over int lists instead of separate flags.
 */
using System.Collections.Generic;
using GalleVio.AzureDb.SearchConditions.Plugin;
namespace GalleVio.AzureDb.SearchConditions
{
    public class CuttingChipsChangeSearchCondition : SearchConditionBase, IWorkPartsNoCondition, IProcessNameCondition
    {
        public bool ToolNameFilterEnabled { get; set; }
        public List<string> SelectedToolNameList { get; set; } = new List<string>();
        public bool ToolNoFilterEnabled { get; set; }
        public List<int> SelectedToolNoList { get; set; } = new List<int>();
        public bool ToolTypeFilterEnabled { get; set; }
        public List<string> SelectedToolTypeList { get; set; } = new List<string>();
        public bool PartsNameFilterEnabled { get; set; }
        public List<string> SelectedPartsNameList { get; set; } = new List<string>();
        public bool ProgramNameFilterEnabled { get; set; }
        public List<string> SelectedProgramNameList { get; set; } = new List<string>();
        public SearchConditionInfo<List<int>> SelectedMajorCategoryList { get; set; } = new SearchConditionInfo<List<int>>();
        public SearchConditionInfo<List<int>> SelectedMinorCategoryList { get; set; } = new SearchConditionInfo<List<int>>();
        /// <summary>
        /// This pair and the process name pair below implement IWorkPartsNoCondition and
        /// IProcessNameCondition, so renaming them breaks those interfaces.
        /// </summary>
        public bool WorkPartsNoFilterEnabled { get; set; }
        public List<string> SelectedWorkPartsNoList { get; set; } = new List<string>();
        public bool ProcessNameFilterEnabled { get; set; }
        public List<string> SelectedProcessNameList { get; set; } = new List<string>();
    }
}
