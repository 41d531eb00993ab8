/*
 * Filters of a tooling-list search. Tool name, used-tool and the three model-number filters are
 * each a flag with a list. The two categories, the manufacturers and the materials each keep their
 * flag and integer list together in a SearchConditionInfo.
 */
using System.Collections.Generic;
using GalleVio.AzureDb.SearchConditions.Plugin;
namespace GalleVio.AzureDb.SearchConditions
{
    public class ToolingListSearchCondition : SearchConditionBase
    {
        public bool ToolNameFilterEnabled { get; set; }
        public List<string> SelectedToolNameList { get; set; } = new List<string>();
        /// <summary>
        /// Its values are the bools in SelectedUsedToolFilter below.
        /// </summary>
        public bool UsedToolFilterEnabled { get; set; }
        /// <summary>Whether used tools, unused tools or both are searched.</summary>
        public List<bool> SelectedUsedToolFilter { get; set; } = new List<bool>();
        /// <summary>
        /// A SearchConditionInfo starts disabled with an empty list, and its converter lets it be
        /// kept as JSON text and read back.
        /// </summary>
        public SearchConditionInfo<List<int>> SelectedMajorCategoryList { get; set; } = new SearchConditionInfo<List<int>>();
        public SearchConditionInfo<List<int>> SelectedMinorCategoryList { get; set; } = new SearchConditionInfo<List<int>>();
        public SearchConditionInfo<List<int>> ToolManufactures { get; set; } = new SearchConditionInfo<List<int>>();
        public SearchConditionInfo<List<int>> SelectedToolMaterialList { get; set; } = new SearchConditionInfo<List<int>>();
        public bool ModelNoFilterEnabled { get; set; }
        public List<string> ModelNoFilterList { get; set; } = new List<string>();
        public bool ArborModelNoFilterEnabled { get; set; }
        public List<string> ArborModelNoFilterList { get; set; } = new List<string>();
        public bool HolderModelNoFilterEnabled { get; set; }
        public List<string> HolderModelNoFilterList { get; set; } = new List<string>();
    }
}
