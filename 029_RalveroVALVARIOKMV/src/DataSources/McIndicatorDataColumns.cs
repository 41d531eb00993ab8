/*
 * A grid row of the machine indicator data history: the machine, and the date and indicator name
 * as sortable columns one and two.
 */
using System;
using Ralvero.VALVARIO.KMV.Columns;

namespace Ralvero.VALVARIO.KMV.DataSources
{
    public class McIndicatorDataColumns : ColumnsBase, IMcColumns
    {
        public string McId { get; set; } = "";

        [GridDisplay(IsDisplay = true, IsSortEnable = true, ColumnOrder = 1, Resource = nameof(Date))]
        public DateTime Date { get; set; }

        [GridDisplay(IsDisplay = true, IsSortEnable = true, ColumnOrder = 2, Resource = nameof(IndicatorName))]
        public string IndicatorName { get; set; } = "";

        /// <summary>
        /// Returns null for any graph item.
        /// </summary>
        public override object BeforeGetGraphValue(GraphItemInfo graphItemInfo) => null;
    }
}
