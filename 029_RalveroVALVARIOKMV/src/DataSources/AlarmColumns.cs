/*
 * A grid row of the alarm history, filled from an Alarm by CommonColumns.ToColumns: the machine,
 * and the start time, alarm number and alarm content as sortable columns one to three.
 */
using System;
using Ralvero.VALVARIO.KMV.Columns;

namespace Ralvero.VALVARIO.KMV.DataSources
{
    public class AlarmColumns : ColumnsBase, IMcColumns
    {
        public string McId { get; set; } = "";

        [GridDisplay(IsDisplay = true, IsSortEnable = true, ColumnOrder = 1, Resource = nameof(StartDate))]
        public DateTime StartDate { get; set; }

        [GridDisplay(IsDisplay = true, IsSortEnable = true, ColumnOrder = 2, Resource = nameof(AlarmNo))]
        public string AlarmNo { get; set; } = "";

        [GridDisplay(IsDisplay = true, IsSortEnable = true, ColumnOrder = 3, Resource = nameof(AlarmContent))]
        public string AlarmContent { get; set; } = "";

        /// <summary>
        /// Returns null for any graph item.
        /// </summary>
        public override object BeforeGetGraphValue(GraphItemInfo graphItemInfo) => null;
    }
}
