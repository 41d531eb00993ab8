/*
 * A grid row of the process end history: the machine, and the start time and work parts number as
 * sortable columns one and two.
 */
using System;
using Ralvero.VALVARIO.KMV.Columns;

namespace Ralvero.VALVARIO.KMV.DataSources
{
    public class ProcessEndColumns : ColumnsBase, IMcColumns
    {
        public string McId { get; set; } = "";

        [GridDisplay(IsDisplay = true, IsSortEnable = true, ColumnOrder = 1, Resource = nameof(StartDate))]
        public DateTime StartDate { get; set; }

        [GridDisplay(IsDisplay = true, IsSortEnable = true, ColumnOrder = 2, Resource = nameof(WorkPartsNo))]
        public string WorkPartsNo { get; set; } = "";

        /// <summary>
        /// Looks the machine up by McId on every call; the row caches nothing.
        /// </summary>
        public KMLib.MachineInfo CreateMachineInfo() => KMLib.MachineInfo.GetMachineInfo(McId);

        public override object BeforeGetGraphValue(GraphItemInfo graphItemInfo) => null;
    }
}
