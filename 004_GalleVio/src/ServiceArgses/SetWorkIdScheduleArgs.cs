using System;
using System.Collections.Generic;
using GalleVio.SqlServerModel;

namespace GalleVio.ServiceArgses
{
    public class SetWorkIdScheduleArgs
    {
        public string McId { get; set; }
        /// <summary> The schedule as it was read; the server refuses the change when its copy differs. </summary>
        public WorkIdSchedule PrevSchedule { get; set; }
        public WorkIdSchedule Schedule { get; set; }
    }
}
