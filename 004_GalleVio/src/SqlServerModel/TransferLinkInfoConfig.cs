using System;
using System.Collections.Generic;
using System.Data.Linq.Mapping;

namespace GalleVio.SqlServerModel
{
    [Table]
    public class TransferLinkInfoConfig
    {
        public List<string> TargetMcIds { get; set; }
        [Column] public string McConfigs { get; set; }
        [Column] public string RunOrderType { get; set; }
        [Column] public double StandbyTimeoutMin { get; set; }
        [Column] public double OutStopForecastMin { get; set; }
        [Column] public string PreMovementMinForStop { get; set; }
    }
}
