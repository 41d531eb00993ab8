/*
 * Groups one welder productivity result: location, part and process identifiers, the average cycle
 * time, per-operation minute totals and the per-piece items. Both collections start empty rather
 * than null.
 */
using System;
using System.Collections.Generic;
using Ralvero.VALVARIO.KMLib;

namespace GalleVio.AzureDb.Plugin
{
    public class WelderProductivityResult
    {
        public string Country { get; set; }
        public string Company { get; set; }
        public string Factory { get; set; }
        public string Building { get; set; }
        public string LineName { get; set; }
        public string EquipmentName { get; set; }
        public string PartsNo { get; set; }
        public string ProcessName { get; set; }
        public double CycleTimeAvg { get; set; }
        /// <summary>Minutes spent in each operation, summed over the items.</summary>
        public Dictionary<OperationType, double> OperationTimes { get; set; } = new Dictionary<OperationType, double>();
        public List<WelderProductivityItem> Items { get; set; } = new List<WelderProductivityItem>();
    }
}
