using System.Collections.Generic;
using GalleVio.AzureDb.SearchConditions.Plugin;
namespace GalleVio.AzureDb.SearchConditions
{
    public class CuttingChipsChangeSearchCondition : SearchConditionBase, IWorkPartsNoCondition, IProcessNameCondition
    {
        public bool ToolNameFilterEnabled { get; set; }
        public List<string> SelectedToolNameList { get; set; }
        public bool ToolNoFilterEnabled { get; set; }
        public List<int> SelectedToolNoList { get; set; }
        public bool ToolTypeFilterEnabled { get; set; }
        public List<string> SelectedToolTypeList { get; set; }
        public bool PartsNameFilterEnabled { get; set; }
        public List<string> SelectedPartsNameList { get; set; }
        public bool ProgramNameFilterEnabled { get; set; }
        public List<string> SelectedProgramNameList { get; set; }
        public SearchConditionInfo<List<int>> SelectedMajorCategoryList { get; set; } = new SearchConditionInfo<List<int>>();
        public SearchConditionInfo<List<int>> SelectedMinorCategoryList { get; set; } = new SearchConditionInfo<List<int>>();
        public bool WorkPartsNoFilterEnabled { get; set; }
        public List<string> SelectedWorkPartsNoList { get; set; }
        public bool ProcessNameFilterEnabled { get; set; }
        public List<string> SelectedProcessNameList { get; set; }
    }
}
