using Ralvero.VALVARIO.KMV.Columns;

namespace Ralvero.VALVARIO.KMV.DataSources
{
    public class AiAlarmColumns : ColumnsBase, IMcColumns
    {
        public string McId { get; set; } = "";

        public override object BeforeGetGraphValue(GraphItemInfo graphItemInfo) => null;
    }
}
