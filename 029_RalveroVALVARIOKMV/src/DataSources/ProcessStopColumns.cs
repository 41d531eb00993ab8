/*
 * A grid row for a machine's process stop: the machine id is kept but not shown, and the start
 * time is the one displayed, sortable column.
 */
using System;
using Ralvero.VALVARIO.KMV.Columns;

namespace Ralvero.VALVARIO.KMV.DataSources
{
    public class ProcessStopColumns : ColumnsBase, IMcColumns
    {
        public string McId { get; set; } = "";

        [GridDisplay(IsDisplay = true, IsSortEnable = true, ColumnOrder = 1, Resource = nameof(StartDate))]
        public DateTime StartDate { get; set; }

        public override object BeforeGetGraphValue(GraphItemInfo graphItemInfo) => null;
    }
}
