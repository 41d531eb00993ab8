/*
 * Identifies one measurement by its cut begin time, CondId and measurement time.
 */
using System;
using System.Collections.Generic;

namespace GalleVio
{
    public class OperationHighSamplingMeasInfo
    {
        public DateTime CutBeginDate { get; set; }
        public string CondId { get; set; }
        public DateTime MeasDateTime { get; set; }
    }
}
