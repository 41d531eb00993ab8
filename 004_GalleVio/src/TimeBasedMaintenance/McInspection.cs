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
        /// <summary>A new inspection (one the schedule makes) is Scheduled until it is started.</summary>
        public McInspectionsState State { get; set; } = McInspectionsState.Scheduled;
        public bool IsScheduled => State == McInspectionsState.Scheduled;
    }
}
