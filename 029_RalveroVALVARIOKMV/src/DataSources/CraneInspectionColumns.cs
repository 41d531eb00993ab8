/*
 * A grid row of the crane inspection history: the machine, and the inspection date as sortable
 * column one. It returns null for any graph item.
 */
using System;
using Ralvero.VALVARIO.KMV.Columns;

namespace Ralvero.VALVARIO.KMV.DataSources
{
    public class CraneInspectionColumns : ColumnsBase, IMcColumns
    {
        public string McId { get; set; } = "";

        [GridDisplay(IsDisplay = true, IsSortEnable = true, ColumnOrder = 1, Resource = nameof(Date))]
        public DateTime Date { get; set; }

        public override object BeforeGetGraphValue(GraphItemInfo graphItemInfo) => null;
    }
}
