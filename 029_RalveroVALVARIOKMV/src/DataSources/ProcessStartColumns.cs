using Ralvero.VALVARIO.KMV.Columns;

namespace Ralvero.VALVARIO.KMV.DataSources
{
    public class ProcessStartColumns : ColumnsBase, IMcColumns
    {
        public string McId { get; set; } = "";

        /// <summary>The row as an end row, for the checks that work on end rows.</summary>
        public ProcessEndColumns ToEndColmuns() => new ProcessEndColumns { McId = McId };

        public override object BeforeGetGraphValue(GraphItemInfo graphItemInfo) => null;
    }
}
