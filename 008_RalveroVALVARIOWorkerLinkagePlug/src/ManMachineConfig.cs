/*
 * Holds a man-machine analysis setting: a date range and a closing time span, and, per worker, the
 * machine, parts code and main program names that worker handles.
 */
using System;
using System.Collections.Generic;

namespace Ralvero.VALVARIO.WorkerLinkagePlugin
{
    /// <summary>The range and the per-worker work of a man-machine analysis.</summary>
    public class ManMachineConfig
    {
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public TimeSpan ClosingTimeSpan { get; set; }
        /// <summary>Keyed by worker name.</summary>
        public Dictionary<string, ManMachineWorkConfig> WorkConfigs { get; set; } = new Dictionary<string, ManMachineWorkConfig>();
    }

    public class ManMachineWorkConfig
    {
        public string McName { get; set; } = "";
        public string PartsCode { get; set; } = "";
        /// <summary>
        /// Main program names of the worker's work; the list starts empty.
        /// </summary>
        public List<string> MainPrgNameList { get; set; } = new List<string>();
    }
}
