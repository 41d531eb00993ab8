using System.Collections.Generic;
namespace GalleVio.AzureDb.SearchConditions
{
    public class ToolingListSearchCondition : SearchConditionBase
    {
        public bool ToolNameFilterEnabled { get; set; }
        public List<string> SelectedToolNameList { get; set; }
        public bool UsedToolFilterEnabled { get; set; }
        /// <summary>Whether used tools, unused tools or both are searched.</summary>
        public List<bool> SelectedUsedToolFilter { get; set; }
        public List<int> SelectedMajorCategoryList { get; set; }
        public List<int> SelectedMinorCategoryList { get; set; }
        public List<int> ToolManufactures { get; set; }
        public List<int> SelectedToolMaterialList { get; set; }
        public bool ModelNoFilterEnabled { get; set; }
        public List<string> ModelNoFilterList { get; set; }
        public bool ArborModelNoFilterEnabled { get; set; }
        public List<string> ArborModelNoFilterList { get; set; }
        public bool HolderModelNoFilterEnabled { get; set; }
        public List<string> HolderModelNoFilterList { get; set; }
    }
}
