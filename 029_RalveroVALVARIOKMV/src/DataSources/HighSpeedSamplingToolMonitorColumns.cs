using Ralvero.VALVARIO.KMV.Columns;

namespace Ralvero.VALVARIO.KMV.DataSources
{
    /// <summary>A grid row of the high speed sampling tool monitor: the tool's maker and model number.</summary>
    public class HighSpeedSamplingToolMonitorColumns : ColumnsBase, IMcColumns
    {
        public string McId { get; set; } = "";

        [GridDisplay(IsDisplay = true, IsSortEnable = true, ColumnOrder = 1, Resource = nameof(ToolChipMakerStr))]
        public string ToolChipMakerStr { get; set; } = "";

        [GridDisplay(IsDisplay = true, IsSortEnable = true, ColumnOrder = 2, Resource = nameof(ModelNo))]
        public string ModelNo { get; set; } = "";

        public override object BeforeGetGraphValue(GraphItemInfo graphItemInfo) => null;
    }
}
