/*
 * Searches machinery schedules of the listed machine ids between a start and an end.
 */
using System;
using System.Collections.Generic;

namespace GalleVio.ServiceArgses
{
    public class SearchMachineryScheduleArgs
    {
        public DateTime SearchStart { get; set; }
        public DateTime SearchEnd { get; set; }
        public List<string> McIds { get; set; } = new List<string>();
    }
}
