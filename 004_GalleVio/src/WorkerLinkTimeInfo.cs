/*
 * Holds a worker-link period's start and end, with its working time and operational loss.
 */
using System;
using System.Collections.Generic;

namespace GalleVio
{
    public class WorkerLinkTimeInfo
    {
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public double WorkerLinkWorkingTime { get; set; }
        public double WorkerLinkOperationalLoss { get; set; }
    }
}
