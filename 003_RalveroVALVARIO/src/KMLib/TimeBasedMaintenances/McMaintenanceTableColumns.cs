/*
 * Describes one row of the maintenance grid: the GridDisplay attributes give each column's
 * resource number, order, visibility, freezing and alignment, and GetInfos turns them into column
 * infos. The six location columns are not stored but are read from McInfo on each access, while
 * the maintenance fields are plain properties.
 */
using System;
using System.Collections.Generic;
using GalleVio;
using GalleVio.TimeBasedMaintenance;
using Ralvero.VALVARIO.KMV.DataSources;
using GridDisplayAttribute = Ralvero.VALVARIO.KMLib.ManageEdgeDevices.GridDisplayAttribute;

namespace Ralvero.VALVARIO.KMLib.TimeBasedMaintenances
{
    /// <summary>
    /// A row of the maintenance table: a maintenance item (its fields copied by name) and the place of its
    /// machine. Only the fields a McMaintenanceItem holds are columns; the headers are numbered as in the
    /// accident table (McAccidentTableColumns), the other numbers follow in field order.
    /// </summary>
    public class McMaintenanceTableColumns : ColumnsBase
    {
        /// <summary>
        /// Starts as an empty MachineInfo, so the location columns have an object to read before a
        /// machine is assigned.
        /// </summary>
        public MachineInfo McInfo { get; set; } = new MachineInfo();

        /// <summary>
        /// Id and McId are hidden in the grid (IsDisplay = false) but marked as detail columns;
        /// they and every column through MachineryName are frozen.
        /// </summary>
        [GridDisplay(IsDetail = true, Resource = 1, ColumnOrder = 1, IsDisplay = false, IsFrozen = true)]
        public string Id { get; set; }

        [GridDisplay(IsDetail = true, Resource = 2, ColumnOrder = 2, IsDisplay = false, IsFrozen = true)]
        public string McId { get; set; }

        [GridDisplay(IsDetail = true, Resource = 3, ColumnOrder = 3, IsDisplay = true, IsFrozen = true)]
        public string Country => ((MachineInfoKey)McInfo).Country;

        [GridDisplay(IsDetail = true, Resource = 4, ColumnOrder = 4, IsDisplay = true, IsFrozen = true)]
        public string Company => ((MachineInfoKey)McInfo).Company;

        [GridDisplay(IsDetail = true, Resource = 5, ColumnOrder = 5, IsDisplay = true, IsFrozen = true)]
        public string Factory => ((MachineInfoKey)McInfo).Factory;

        [GridDisplay(IsDetail = true, Resource = 6, ColumnOrder = 6, IsDisplay = true, IsFrozen = true)]
        public string Building => ((MachineInfoKey)McInfo).Building;

        [GridDisplay(IsDetail = true, Resource = 7, ColumnOrder = 7, IsDisplay = true, IsFrozen = true)]
        public string LineName => ((MachineInfoKey)McInfo).LineName;

        /// <summary>
        /// MachineryName is the last frozen column and the first with IsDetail set to false.
        /// </summary>
        [GridDisplay(IsDetail = false, Resource = 8, ColumnOrder = 8, IsDisplay = true, IsFrozen = true)]
        public string MachineryName => ((MachineInfoKey)McInfo).Name;

        [GridDisplay(IsDetail = false, Resource = 9, ColumnOrder = 9, IsDisplay = true)]
        public DateTime StartDate { get; set; }

        [GridDisplay(IsDetail = false, Resource = 10, ColumnOrder = 10, IsDisplay = true)]
        public DateTime EndDate { get; set; }

        [GridDisplay(IsDetail = false, Resource = 11, ColumnOrder = 11, IsDisplay = true, IsRight = true)]
        public int MaintenanceCycle { get; set; }

        [GridDisplay(IsDetail = false, Resource = 12, ColumnOrder = 12, IsDisplay = true, IsCenter = true)]
        public string CycleUnit { get; set; }

        /// <summary>
        /// Supplies no graph value for any graph item.
        /// </summary>
        public override object BeforeGetGraphValue(GraphItemInfo graphItemInfo) => null;

        /// <summary>
        /// Builds the column list from this type's attributes; when App.Service is null, the length
        /// unit passed on is null.
        /// </summary>
        public static List<GridDisplayInfo> GetInfos() =>
            GridDisplayInfo.GetDisplayColumns(typeof(McMaintenanceTableColumns), App.Service?.AccountLengthUnit);
    }
}
