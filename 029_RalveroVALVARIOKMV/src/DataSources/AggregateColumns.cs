/*
 * A grid row of the aggregate history, filled from an aggregate record by CommonColumns.ToColumns:
 * the machine, and the time the aggregation starts from as sortable column one.
 */
using System;
using Ralvero.VALVARIO.KMV.Columns;

namespace Ralvero.VALVARIO.KMV.DataSources
{
    public class AggregateColumns : ColumnsBase, IMcColumns
    {
        public string McId { get; set; } = "";

        [GridDisplay(IsDisplay = true, IsSortEnable = true, ColumnOrder = 1, Resource = nameof(AggregateFrom))]
        public DateTime AggregateFrom { get; set; }

        /// <summary>
        /// Returns null for any graph item.
        /// </summary>
        public override object BeforeGetGraphValue(GraphItemInfo graphItemInfo) => null;
    }
}
