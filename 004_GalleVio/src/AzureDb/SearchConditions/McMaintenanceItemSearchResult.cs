using System.Collections.Generic;
using System.Linq;
using GalleVio.SqlServerModel;
using GalleVio.TimeBasedMaintenance;

namespace GalleVio.AzureDb.SearchConditions
{
    /// <summary>The maintenance items found, by machine id, and their inspections, by maintenance id.</summary>
    public class McMaintenanceItemSearchResult
    {
        public Dictionary<string, List<McMaintenanceItem>> McMaintenanceItems { get; set; } = new Dictionary<string, List<McMaintenanceItem>>();
        public Dictionary<string, List<McInspection>> McInspections { get; set; } = new Dictionary<string, List<McInspection>>();

        /// <summary>A result holding only the machines of mcIds, their items and the items' inspections.</summary>
        public McMaintenanceItemSearchResult Filter(List<string> mcIds)
        {
            var items = McMaintenanceItems.Where(x => mcIds.Contains(x.Key)).ToDictionary(x => x.Key, x => x.Value);
            var itemIds = items.Values.SelectMany(x => x).Select(x => x.Id).ToList();
            return new McMaintenanceItemSearchResult
            {
                McMaintenanceItems = items,
                McInspections = McInspections.Where(x => itemIds.Contains(x.Key)).ToDictionary(x => x.Key, x => x.Value),
            };
        }
    }
}
