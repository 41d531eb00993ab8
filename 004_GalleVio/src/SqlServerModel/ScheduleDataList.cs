using System;
using System.Collections.Generic;
using System.Data.Linq.Mapping;

namespace GalleVio.SqlServerModel
{
    [Table]
    public class ScheduleDataList
    {
        /// <summary>Planned loads by machine id, work and day; CompValues holds the same entries for the comparison.</summary>
        public Dictionary<string, Dictionary<AutomaticProductionLoads.ScheduleDataKey, Dictionary<DateTime, double>>> Values { get; set; } = new Dictionary<string, Dictionary<AutomaticProductionLoads.ScheduleDataKey, Dictionary<DateTime, double>>>();
        public Dictionary<string, Dictionary<AutomaticProductionLoads.ScheduleDataKey, Dictionary<DateTime, double>>> CompValues { get; set; } = new Dictionary<string, Dictionary<AutomaticProductionLoads.ScheduleDataKey, Dictionary<DateTime, double>>>();
        public Dictionary<string, string> PartsNumNameSet { get; set; } = new Dictionary<string, string>();
    }
}
