/*
 * Query for automatic production data: a schedule id, start and end spans, a TargetIsNewest flag,
 * and target machine ids.
 */
using System;
using System.Collections.Generic;

namespace GalleVio.ServiceArgses
{
    public class GetAutomaticProductionDataArgs
    {
        public string TargetScheduleId { get; set; }
        public DateTime StartSpan { get; set; }
        public DateTime EndSpan { get; set; }
        public bool TargetIsNewest { get; set; }
        public List<string> TargetMcId { get; set; } = new List<string>();
    }
}
