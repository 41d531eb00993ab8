using System.Collections.Generic;
using GalleVio.SqlServerModel;

namespace Ralvero.VALVARIO.KMVL.CalcSchedules
{
    /// <summary>
    /// Jobs worked out for machines that share a work process (they have no schedule rows of
    /// their own), per machine id; each is marked IsCalcSchedule.
    /// </summary>
    public class ScheduleDbData
    {
        public Dictionary<string, List<ScheduleInfo>> CalcSchedules { get; } = new Dictionary<string, List<ScheduleInfo>>();

        /// <summary>The machine's calculated jobs in time order (none when it has none).</summary>
        public List<ScheduleInfo> CalcSchedule(string mcId) =>
            CalcSchedules.TryGetValue(mcId, out var list) ? list : new List<ScheduleInfo>();
    }
}
