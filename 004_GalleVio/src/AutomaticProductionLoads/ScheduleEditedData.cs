/*
 * Holds one edited planned count: the machine, date, schedule id and the work's three names.
 * ToScheduleKey turns those three names into a ScheduleDataKey, which EqualsEditedInfo then
 * compares.
 */
using System;
using System.Collections.Generic;

namespace GalleVio.AutomaticProductionLoads
{
    public class ScheduleEditedData
    {
        public string McId { get; set; }
        /// <summary>
        /// EqualsEditedInfo compares Date with ==, so the time of day must also agree. It does not
        /// compare Count or ScheduleId.
        /// </summary>
        public DateTime Date { get; set; }
        public int Count { get; set; }
        public string ScheduleId { get; set; }
        public string MainProgramName { get; set; }
        public string ProcessName { get; set; }
        public string PartsNum { get; set; }

        public ScheduleDataKey ToScheduleKey() => new ScheduleDataKey { PartsNum = PartsNum, ProcessName = ProcessName, MainProgramName = MainProgramName };

        /// <summary>An edit of the same cell: same machine, same day, same work.</summary>
        public bool EqualsEditedInfo(ScheduleEditedData other) =>
            other != null && McId == other.McId && Date == other.Date && ToScheduleKey().Equals(other.ToScheduleKey());
    }
}
