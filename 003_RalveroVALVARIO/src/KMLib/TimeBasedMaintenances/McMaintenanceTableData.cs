/*
 * Holds the data behind a maintenance table as a plain container, with each property starting as
 * an empty instance so readers get no null unless a caller assigns one.
 */
using System;
using System.Collections.Generic;
using AzureDbKM = GalleVio.AzureDb.SearchConditions;

namespace Ralvero.VALVARIO.KMLib.TimeBasedMaintenances
{
    public class McMaintenanceTableData
    {
        public Dictionary<string, MachineInfo> McInfos { get; set; } = new Dictionary<string, MachineInfo>();

        public AzureDbKM.McMaintenanceItemSearchResult SearchResult { get; set; } = new AzureDbKM.McMaintenanceItemSearchResult();

        public InspectionDisplayCondition DisplayCondition { get; set; } = new InspectionDisplayCondition();

        public Columns.SortableBindingList<McMaintenanceTableColumns> MaintenanceRows { get; set; } = new Columns.SortableBindingList<McMaintenanceTableColumns>();

        /// <summary>
        /// Two-level lookup: a string key, then a DateTime key, yields one McInspectionsState.
        /// </summary>
        public Dictionary<string, Dictionary<DateTime, McInspectionsState>> InspectionStates { get; set; } = new Dictionary<string, Dictionary<DateTime, McInspectionsState>>();
    }
}
