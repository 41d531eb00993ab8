using System;
using System.Collections.Generic;
using GalleVio.AzureDb;

namespace GalleVio.Ai
{
    /// <summary>
    /// The auto learning of one machine, as the learning job keeps it: the processes it learns from and
    /// those already learnt, when it started and ended.
    /// </summary>
    public class AutoLearningInfo
    {
        public string McId { get; set; } = "";
        public AutoLearningState State { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public List<ProcessEnd> AllProcessInfos { get; set; } = new List<ProcessEnd>();
        public List<ProcessEnd> CompletedProcessInfos { get; set; } = new List<ProcessEnd>();
    }
}
