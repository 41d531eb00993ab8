/*
 * Holds one search entry: a model number of one tool, with the path, part, process and tool number
 * where it is used. Its key matches entries by value.
 */
namespace Ralvero.VALVARIO.KMLib.ToolRelated.ToolUnitedSearch
{
    /// <summary>
    /// ToolsUnited検索の1件 (one model number of one tool, with where the tool is used)
    /// </summary>
    public class ToolSearchData
    {
        public int PathNo { get; set; }
        public string PartsNo { get; set; } = "";
        public string ProcessName { get; set; } = "";
        public string ToolNoStr { get; set; } = "";
        public ModelNoType ModelNoType { get; set; }
        public string ModelNo { get; set; } = "";

        /// <summary>
        /// The key omits ModelNo, so entries that differ only in model number share a key.
        /// </summary>
        public ToolSearchDataKey ToKey() => new ToolSearchDataKey(PathNo, PartsNo, ProcessName, ToolNoStr, ModelNoType);
    }

    /// <summary>検索結果の選択を引くキー</summary>
    public class ToolSearchDataKey
    {
        public ToolSearchDataKey(int pathNo, string partsNo, string processName, string toolNoStr, ModelNoType modelNoType)
        {
            PathNo = pathNo; PartsNo = partsNo; ProcessName = processName; ToolNoStr = toolNoStr; ModelNoType = modelNoType;
        }

        public int PathNo { get; }
        public string PartsNo { get; }
        public string ProcessName { get; }
        public string ToolNoStr { get; }
        public ModelNoType ModelNoType { get; }

        /// <summary>
        /// The string fields compare with ==, which is ordinal and case-sensitive.
        /// </summary>
        public override bool Equals(object obj) => obj is ToolSearchDataKey k && k.PathNo == PathNo && k.PartsNo == PartsNo
            && k.ProcessName == ProcessName && k.ToolNoStr == ToolNoStr && k.ModelNoType == ModelNoType;

        /// <summary>
        /// Equal keys build the same joined string and so get the same hash.
        /// </summary>
        public override int GetHashCode() => $"{PathNo}\n{PartsNo}\n{ProcessName}\n{ToolNoStr}\n{ModelNoType}".GetHashCode();
    }
}
