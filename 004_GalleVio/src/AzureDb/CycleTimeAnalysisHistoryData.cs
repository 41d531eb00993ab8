using System;
using System.Collections.Generic;
using System.Data.Linq.Mapping;

namespace GalleVio.AzureDb
{
    /// <summary>The cycle time and median process time [min] of a work in one month.</summary>
    [Table]
    public class CycleTimeAnalysisHistoryData
    {
        [Column] public string McId { get; set; }
        [Column] public string PartsNum { get; set; } = "";
        [Column] public string ProcessName { get; set; } = "";
        [Column] public string MainProgramName { get; set; } = "";
        /// <summary>The month the values were aggregated for.</summary>
        [Column] public DateTime AggregateMonth { get; set; }
        [Column] public double CycleTime { get; set; }
        [Column] public double ProcessTimeMid { get; set; }

        /// <summary>The same work as info (same parts number, process and main program).</summary>
        public bool EqualsInfo(SqlServerModel.CycleTimeAnalysisInfo info) =>
            PartsNum == info.PartsNum && ProcessName == info.ProcessName && MainProgramName == info.MainProgramName;
    }
}
