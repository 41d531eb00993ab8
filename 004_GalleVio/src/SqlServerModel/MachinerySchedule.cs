/*
 * Maps one scheduled span of a machine: its start and end dates and the process and parts number
 * it covers.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq.Mapping;

namespace GalleVio.SqlServerModel
{
    [Table]
    public class MachinerySchedule
    {
        [Column] public DateTime StartDate { get; set; }
        [Column] public string McId { get; set; }
        [Column] public DateTime EndDate { get; set; }
        [Column] public string ProcessName { get; set; }
        [Column] public string PartsNum { get; set; }

        /// <summary>The service sends the dates in UTC; turns them into local time.</summary>
        public void DateToLocalTime()
        {
            // SpecifyKind marks the stored time as UTC without moving it, so ToLocalTime applies
            // the offset exactly once. For example, 00:00 becomes 09:00 at UTC+9. A second call
            // would shift the dates again, so call this once per received record.
            StartDate = DateTime.SpecifyKind(StartDate, DateTimeKind.Utc).ToLocalTime();
            EndDate = DateTime.SpecifyKind(EndDate, DateTimeKind.Utc).ToLocalTime();
        }
    }
}
