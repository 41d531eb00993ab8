using System;
using System.Collections.Generic;

namespace GalleVio.AutomaticProductionLoads
{
    public class ScheduleDataKey
    {
        public string PartsNum { get; set; }
        public string MainProgramName { get; set; }
        public string ProcessName { get; set; }
    }
}
