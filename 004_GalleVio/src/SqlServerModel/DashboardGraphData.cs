/*
 * Carries a dashboard graph's warning texts, its days, and the lower and upper AbnormalDif bounds.
 */
using System;
using System.Collections.Generic;

namespace GalleVio.SqlServerModel
{
    public class DashboardGraphData
    {
        public List<string> WarningList { get; set; } = new List<string>();
        public List<DateTime> DayList { get; set; } = new List<DateTime>();
        public double AbnormalDifMin { get; set; }
        public double AbnormalDifMax { get; set; }
    }
}
