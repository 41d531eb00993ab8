using System.Collections.Generic;
using GalleVio.SqlServerModel;
using GalleVio.TimeBasedMaintenance;

namespace GalleVio.AzureDb.SearchConditions
{
    /// <summary>The maintenance items found, by machine id, and their inspections, by maintenance id.</summary>
    public class McMaintenanceItemSearchResult
    {
        public Dictionary<string, List<McMaintenanceItem>> McMaintenanceItems { get; set; } = new Dictionary<string, List<McMaintenanceItem>>();
        public Dictionary<string, List<McInspection>> McInspections { get; set; } = new Dictionary<string, List<McInspection>>();
    }
}
