/*
 * Holds one program-run span and persists it through ConfigBase by way of an IniFlow that lists
 * its seven properties.
 */
using System;
using Ralvero.Common.Data;

namespace Ralvero.VALVARIO.KMLib
{
    /// <summary>
    /// プログラム実行区間 (one row of the PrgSpan table; kept in settings as a child config, e.g. an indicator's target spans)
    /// </summary>
    public class PrgSpan : ConfigBase, IDateTimeRange
    {
        public string PrgName { get; set; } = "";
        public int LogNo { get; set; }
        public int BlockNo { get; set; }
        public DateTime BeginDate { get; set; }
        public DateTime EndDate { get; set; }
        public string PersonId { get; set; } = "";
        public string SubProcessName { get; set; } = "";

        /// <summary>
        /// The flow is built anew on each read and write, so both use the same keys in the same
        /// order. Each Add pairs a property with the value passed as its default, and a property
        /// left out of this list is neither read nor written.
        /// </summary>
        private IniFlow<PrgSpan> Flow
        {
            get
            {
                var flow = new IniFlow<PrgSpan>(this);
                flow.Add(x => x.PrgName, "");
                flow.Add(x => x.LogNo, 0);
                flow.Add(x => x.BlockNo, 0);
                flow.Add(x => x.BeginDate, default(DateTime));
                flow.Add(x => x.EndDate, default(DateTime));
                flow.Add(x => x.PersonId, "");
                flow.Add(x => x.SubProcessName, "");
                return flow;
            }
        }

        protected override bool ReadInner(IniBase ini) => Flow.Read(ini);
        protected override bool WriteInner(IniBase ini, bool all) => Flow.Write(ini, all);
    }
}
