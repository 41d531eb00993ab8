/*
 * A grid row of the cutting condition history, built from both named and anonymous condition
 * records: the machine, and the process begin time and tool name as sortable columns one and two.
 */
using System;
using GalleVio.SqlServerModel;
using Ralvero.VALVARIO.KMLib.ToolRelated;
using System.Collections.Generic;
using Ralvero.VALVARIO.KMV.Columns;

namespace Ralvero.VALVARIO.KMV.DataSources
{
    public class CuttingCondition2Columns : ColumnsBase, IMcColumns
    {
        public string McId { get; set; } = "";

        /// <summary>
        /// Static like WorkMaterials: one list for every row of this type. Neither converter in
        /// CommonColumns sets these lists.
        /// </summary>
        public static ToolInfos ToolInfos { get; set; }

        public static List<WorkMaterial> WorkMaterials { get; set; }

        [GridDisplay(IsDisplay = true, IsSortEnable = true, ColumnOrder = 1, Resource = nameof(ProcessBeginDate))]
        public DateTime ProcessBeginDate { get; set; }

        [GridDisplay(IsDisplay = true, IsSortEnable = true, ColumnOrder = 2, Resource = nameof(ToolName))]
        public string ToolName { get; set; } = "";

        public override object BeforeGetGraphValue(GraphItemInfo graphItemInfo) => null;
    }
}
