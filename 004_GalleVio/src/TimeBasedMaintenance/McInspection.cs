using System;
using System.Collections.Generic;

namespace GalleVio.TimeBasedMaintenance
{
    public class McInspection
    {
        public string McId { get; set; }
        public string MaintenanceId { get; set; }
        public DateTime ScheduledDate { get; set; }
        public McMaintenanceType Type { get; set; }
    }
}
