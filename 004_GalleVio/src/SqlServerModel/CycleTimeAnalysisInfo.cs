using System;
using System.Collections.Generic;
using System.Data.Linq.Mapping;

namespace GalleVio.SqlServerModel
{
    [Table]
    public class CycleTimeAnalysisInfo
    {
        [Column] public string McId { get; set; }
        [Column] public string PartsName { get; set; }
        [Column] public string PartsNum { get; set; } = "";
        [Column] public string ProcessName { get; set; } = "";
        [Column] public string MainPrgName { get; set; } = "";
        public string MainProgramName => MainPrgName;
        [Column] public string Country { get; set; }
        [Column] public string Company { get; set; }
        [Column] public string Factory { get; set; }
        [Column] public string Building { get; set; }
        [Column] public string LineName { get; set; }
        [Column] public string MachineryName { get; set; }
        [Column] public int PathNo { get; set; }
        [Column] public string WorkMaterial { get; set; }
        /// <summary>Cycle time and median process time of one part, in minutes.</summary>
        [Column] public double CycleTime { get; set; }
        [Column] public double ProcessTimeMid { get; set; }

        public AutomaticProductionLoads.ScheduleDataKey ToScheduleKey() => new AutomaticProductionLoads.ScheduleDataKey { PartsNum = PartsNum, ProcessName = ProcessName, MainProgramName = MainProgramName };

        /// <summary>The same work as key (same parts number, process and main program).</summary>
        public bool EqualsInfo(AutomaticProductionLoads.ScheduleDataKey key) => ToScheduleKey().Equals(key);

        /// <summary>The same work of the same machine and path as info.</summary>
        public bool EqualsInfo(CycleTimeAnalysisInfo info) => McId == info.McId && PathNo == info.PathNo && EqualsInfo(info.ToScheduleKey());
    }
}
