/*
 * Carries a machine's work id schedule both before and after the change.
 */
using System;
using System.Collections.Generic;

namespace GalleVio.ServiceArgses
{
    public class SetWorkIdScheduleArgs
    {
        public string McId { get; set; }
        public WorkIdSchedule PrevSchedule { get; set; }
        public WorkIdSchedule Schedule { get; set; }
    }
}
