using System;
using System.Collections.Generic;

namespace GalleVio.AutomaticProductionLoads
{
    public class ScheduleEditedData
    {
        public string McId { get; set; }
        public DateTime Date { get; set; }
        public int Count { get; set; }
        public string ScheduleId { get; set; }
        public string MainProgramName { get; set; }
        public string ProcessName { get; set; }
        public string PartsNum { get; set; }
    }
}
