/*
 * A grid row of the AI alarm history: the machine, and the start time and learning result name as
 * sortable columns one and two.
 */
using System;
using Ralvero.VALVARIO.KMV.Columns;

namespace Ralvero.VALVARIO.KMV.DataSources
{
    public class AiAlarmColumns : ColumnsBase, IMcColumns
    {
        public string McId { get; set; } = "";

        [GridDisplay(IsDisplay = true, IsSortEnable = true, ColumnOrder = 1, Resource = nameof(StartDate))]
        public DateTime StartDate { get; set; }

        [GridDisplay(IsDisplay = true, IsSortEnable = true, ColumnOrder = 2, Resource = nameof(LearningResultName))]
        public string LearningResultName { get; set; } = "";

        /// <summary>
        /// Returns null for any graph item; the row only feeds the grid.
        /// </summary>
        public override object BeforeGetGraphValue(GraphItemInfo graphItemInfo) => null;
    }
}
