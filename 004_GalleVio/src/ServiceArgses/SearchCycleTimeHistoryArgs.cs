/*
 * Searches cycle time history for the listed machine ids between a start and an end.
 */
using System;
using System.Collections.Generic;

namespace GalleVio.ServiceArgses
{
    public class SearchCycleTimeHistoryArgs
    {
        public List<string> TargetMcIdList { get; set; } = new List<string>();
        public DateTime SearchEnd { get; set; }
        public DateTime SearchStart { get; set; }
    }
}
