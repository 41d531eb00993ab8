/*
 * A grid row for a machine's process start: the machine id, kept but not shown, then the start
 * time and work part number as the first and second displayed, sortable columns.
 */
using System;
using Ralvero.VALVARIO.KMV.Columns;

namespace Ralvero.VALVARIO.KMV.DataSources
{
    public class ProcessStartColumns : ColumnsBase, IMcColumns
    {
        public string McId { get; set; } = "";

        /// <summary>The row as an end row, for the checks that work on end rows.</summary>
        public ProcessEndColumns ToEndColmuns() => new ProcessEndColumns { McId = McId, StartDate = StartDate, WorkPartsNo = WorkPartsNo };

        [GridDisplay(IsDisplay = true, IsSortEnable = true, ColumnOrder = 1, Resource = nameof(StartDate))]
        public DateTime StartDate { get; set; }

        [GridDisplay(IsDisplay = true, IsSortEnable = true, ColumnOrder = 2, Resource = nameof(WorkPartsNo))]
        public string WorkPartsNo { get; set; } = "";

        /// <summary>
        /// Gives null for every graph item, whatever it asks for.
        /// </summary>
        public override object BeforeGetGraphValue(GraphItemInfo graphItemInfo) => null;
    }
}
