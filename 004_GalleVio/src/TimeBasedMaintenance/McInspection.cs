using System;
using System.Collections.Generic;
using Ralvero.VALVARIO.KMLib.TimeBasedMaintenances;

namespace GalleVio.TimeBasedMaintenance
{
    public class McInspection
    {
        public string Id { get; set; }
        public string McId { get; set; }
        public string MaintenanceId { get; set; }
        public DateTime ScheduledDate { get; set; }
        public McMaintenanceType Type { get; set; }
        /// <summary>A new inspection (one the plan makes) is Scheduled until it is started.</summary>
        public McInspectionsState State { get; set; } = McInspectionsState.Scheduled;
        /// <summary>The inspection has a scheduled date (one of the plan).</summary>
        public bool IsScheduled => ScheduledDate != default(DateTime);
    }
}
