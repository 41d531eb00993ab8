/*
 * A process-stop search: the shared date range, sort and machine filter, plus a condition for the
 * next process and the two processes before the stop.
 */
using System;
using System.Collections.Generic;

namespace GalleVio.AzureDb.SearchConditions
{
    public class ProcessStopSearchCondition : SearchConditionBase
    {
        /// <summary>The date range runs forward.</summary>
        public bool Valid => FromDate <= ToDate;
        public ProcessForProcessStopSearchCondition NextProcess { get; set; }
        public ProcessForProcessStopSearchCondition PrevProcess { get; set; }
        public ProcessForProcessStopSearchCondition TwoPrevProcess { get; set; }
    }
}
