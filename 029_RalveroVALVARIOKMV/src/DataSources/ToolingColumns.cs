using Ralvero.VALVARIO.KMLib.ToolRelated;
using Ralvero.VALVARIO.KMV.Columns;

namespace Ralvero.VALVARIO.KMV.DataSources
{
    public class ToolingColumns : ColumnsBase, IMcColumns
    {
        public string McId { get; set; } = "";

        public static ToolInfos ToolInfos { get; set; }

        public override object BeforeGetGraphValue(GraphItemInfo graphItemInfo) => null;
    }
}
