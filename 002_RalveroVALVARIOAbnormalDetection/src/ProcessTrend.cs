/*
 * Evenly sampled trend values of a process, stored to INI through a flow that lists both
 * properties with their defaults.
 */
using System;
using System.Collections.Generic;
using Ralvero.Common.Data;

namespace Ralvero.VALVARIO.AbnormalDetectionAiPlugin
{
    /// <summary>The values of one trend of a process, one every Interval.</summary>
    public class ProcessTrend : ConfigBase
    {
        public List<float> Values { get; set; } = new List<float>();

        /// <summary>
        /// Spacing between consecutive values, so value i lies i intervals after the first; for
        /// example, index 3 at 10 s spacing lies at 30 s.
        /// </summary>
        public TimeSpan Interval { get; set; }

        IniFlow<ProcessTrend> Flow => new IniFlow<ProcessTrend>(this)
        {
            { x => x.Values, new List<float>() },
            { x => x.Interval, TimeSpan.Zero },
        };

        protected override bool ReadInner(IniBase ini) => Flow.Read(ini);

        protected override bool WriteInner(IniBase ini, bool all) => Flow.Write(ini, all);
    }
}
