using System;
using System.Collections.Generic;
using System.Data.Linq.Mapping;

namespace GalleVio.SqlServerModel
{
    /// <summary>A work's cycle-time figures as they were aggregated in one month.</summary>
    [Table]
    public class CycleTimeAnalysisHistoryData : CycleTimeAnalysisInfo
    {
        [Column] public DateTime AggregateMonth { get; set; }
    }
}
