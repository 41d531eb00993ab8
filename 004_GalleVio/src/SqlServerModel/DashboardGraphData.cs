using System;
using System.Collections.Generic;
using System.Data.Linq.Mapping;

namespace GalleVio.SqlServerModel
{
    [Table]
    public class DashboardGraphData
    {
        public List<string> WarningList { get; set; }
        public List<DateTime> DayList { get; set; }
        [Column] public double AbnormalDifMin { get; set; }
        [Column] public double AbnormalDifMax { get; set; }
    }
}
