/*
 * A grid row of one tool of a machine, showing only the tool name as a sortable column.
 */
using Ralvero.VALVARIO.KMLib.ToolRelated;
using Ralvero.VALVARIO.KMV.Columns;

namespace Ralvero.VALVARIO.KMV.DataSources
{
    public class ToolingColumns : ColumnsBase, IMcColumns
    {
        public string McId { get; set; } = "";

        /// <summary>
        /// Static, so one ToolInfos is shared by every row rather than held per row.
        /// </summary>
        public static ToolInfos ToolInfos { get; set; }

        [GridDisplay(IsDisplay = true, IsSortEnable = true, ColumnOrder = 1, Resource = nameof(ToolName))]
        public string ToolName { get; set; } = "";

        public override object BeforeGetGraphValue(GraphItemInfo graphItemInfo) => null;
    }
}
