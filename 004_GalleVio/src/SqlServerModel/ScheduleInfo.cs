/*
 * One scheduled process of a part, running from ProcessStart to ProcessEnd, with the
 * IsCalcSchedule flag, as a table row.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq.Mapping;

namespace GalleVio.SqlServerModel
{
    [Table]
    public class ScheduleInfo
    {
        [Column] public DateTime ProcessStart { get; set; }
        [Column] public DateTime ProcessEnd { get; set; }
        [Column] public bool IsCalcSchedule { get; set; }
        [Column] public string PartsNo { get; set; }
        [Column] public string ProcessName { get; set; }
    }
}
