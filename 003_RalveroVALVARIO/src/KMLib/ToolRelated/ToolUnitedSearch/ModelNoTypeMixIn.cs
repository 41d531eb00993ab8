/*
 * Helpers for the tool search. Extensions pick a tool's model number by model number type and
 * build search entries from it, and others test search result types. A lookup finds the tool whose
 * ModelNo1 is nearest to a given model number by edit distance after normalising.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Ralvero.VALVARIO.KMLib.ToolRelated.ToolUnitedSearch
{
    public static class ModelNoTypeMixIn
    {
        /// <summary>
        /// Enum.GetValues returns the values sorted by numeric value.
        /// </summary>
        public static List<ModelNoType> GetAllType() => Enum.GetValues(typeof(ModelNoType)).Cast<ModelNoType>().ToList();

        /// <summary>工具のその種別の型番</summary>
        public static string GetModelNo(this ModelNoType type, ToolBase tool)
        {
            switch (type)
            {
                case ModelNoType.ToolChip: return tool.ModelNo1;
                case ModelNoType.CutterHead: return tool.CutterHeadNum;
                case ModelNoType.Holder: return tool.HolderNum;
                case ModelNoType.Arbor: return tool.ArborNum;
                // Any ModelNoType outside the four handled cases throws.
                default: throw new ArgumentOutOfRangeException(nameof(type), type, null);
            }
        }

        /// <summary>
        /// A null model number is stored as "", so ModelNo is not null in the result.
        /// </summary>
        public static ToolSearchData ToToolSearchData(ModelNoType type, ToolBase tool, int pathNo, string partsNo, string processName)
            => new ToolSearchData
            {
                PathNo = pathNo,
                PartsNo = partsNo,
                ProcessName = processName,
                ToolNoStr = tool.ToolNoStr,
                ModelNoType = type,
                ModelNo = type.GetModelNo(tool) ?? "",
            };
    }

    public static class ToolsUnitedSearchResultTypeMixIn
    {
        /// <summary>検索できた (0件も含む)</summary>
        public static bool IsGetSuccess(this ToolsUnitedSearchResultType type) => type == ToolsUnitedSearchResultType.Success || type == ToolsUnitedSearchResultType.GetZero;

        /// <summary>該当があった</summary>
        public static bool IsSearchSuccess(this ToolsUnitedSearchResultType type) => type == ToolsUnitedSearchResultType.Success;
    }

    public static class ToolsHelper
    {
        /// <summary>部品番号・工程名を問わない (共通工具) の表示</summary>
        public static string GetAnyStr() => "*";

        /// <summary>型番が最も近い工具 (大文字小文字・記号を無視した一致が最優先、次に編集距離)</summary>
        public static ToolBase GetToolWithClosestModelNo(string modelNo, List<ToolBase> tools)
        {
            // Keeps only letters and digits, uppercased, so "ab-12" and "AB12" both become "AB12";
            // null becomes "".
            string Norm(string s) => new string((s ?? "").Where(char.IsLetterOrDigit).Select(char.ToUpperInvariant).ToArray());
            var target = Norm(modelNo);
            // OrderBy is stable, so among equal distances the earlier tool wins; an exact
            // normalised match has distance 0, and an empty list gives null.
            return tools.OrderBy(x => Distance(Norm(x.ModelNo1), target)).FirstOrDefault();
        }

        /// <summary>
        /// Levenshtein distance by dynamic programming: d[i, j] is the edit count between the first
        /// i characters of a and the first j of b, with each insert, delete or substitution costing
        /// 1. For example, "AB12" to "AB12X" is 1.
        /// </summary>
        private static int Distance(string a, string b)
        {
            var d = new int[a.Length + 1, b.Length + 1];
            for (var i = 0; i <= a.Length; i++) d[i, 0] = i;
            for (var j = 0; j <= b.Length; j++) d[0, j] = j;
            for (var i = 1; i <= a.Length; i++)
                for (var j = 1; j <= b.Length; j++)
                    d[i, j] = Math.Min(Math.Min(d[i - 1, j] + 1, d[i, j - 1] + 1), d[i - 1, j - 1] + (a[i - 1] == b[j - 1] ? 0 : 1));
            return d[a.Length, b.Length];
        }
    }
}
