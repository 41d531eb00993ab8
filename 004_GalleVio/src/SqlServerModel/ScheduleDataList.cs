using System;
using System.Collections.Generic;
using System.Linq;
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

        /// <summary>The machine's planned loads (Values).</summary>
        public Dictionary<AutomaticProductionLoads.ScheduleDataKey, Dictionary<DateTime, double>> this[string mcId] => Values[mcId];

        /// <summary>Becomes a deep copy of src, so changing it leaves src as it was.</summary>
        public void CopyScheduleData(ScheduleDataList src)
        {
            Dictionary<string, Dictionary<AutomaticProductionLoads.ScheduleDataKey, Dictionary<DateTime, double>>> Copy(Dictionary<string, Dictionary<AutomaticProductionLoads.ScheduleDataKey, Dictionary<DateTime, double>>> values) =>
                values.ToDictionary(x => x.Key, x => x.Value.ToDictionary(y => y.Key, y => new Dictionary<DateTime, double>(y.Value)));
            Values = Copy(src.Values);
            CompValues = Copy(src.CompValues);
            PartsNumNameSet = new Dictionary<string, string>(src.PartsNumNameSet);
        }
    }
}
