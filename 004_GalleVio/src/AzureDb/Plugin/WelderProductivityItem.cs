using System;
using System.Collections.Generic;
using Ralvero.VALVARIO.KMLib;

namespace GalleVio.AzureDb.Plugin
{
    /// <summary>One work piece (cycle) of a welder productivity result; times in minutes.</summary>
    public class WelderProductivityItem
    {
        public DateTime StartDate { get; set; }
        public Dictionary<OperationType, double> OperationTimes { get; set; } = new Dictionary<OperationType, double>();
        public double RunningTime { get; set; }
        /// <summary>Arc time over running time (0.85 = 85%).</summary>
        public double ArcTimeRate { get; set; }

        public double GetTime(OperationType type) => OperationTimes.TryGetValue(type, out var v) ? v : 0;
    }
}
