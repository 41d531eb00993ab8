/*
 * Holds the settings of one high-speed sampling measurement and reads and writes them through an
 * IniFlow that maps its five properties to their defaults.
 */
using Ralvero.Common.Data;
using System;

namespace Ralvero.VALVARIO.KMLib.Work
{
    public class HighSamplingMeasInfo : ConfigBase
    {
        #region Public Properties 

        public string HighSamplingConfigId { get; set; } = "";

        /// <summary>
        /// Spacing between trend samples, in milliseconds, as HighSamplingResult uses it.
        /// </summary>
        public double TrendInterval { get; set; } = 1;

        public DateTime MeasStartDate { get; set; }

        public bool IsAlmEnd { get; set; }

        public string ToolNo { get; set; } = "";

        #endregion Public Properties 

        #region IniFlow Properties 

        /// <summary>
        /// A new flow is built on every access, binding each property selector to this instance.
        /// </summary>
        private IniFlow<HighSamplingMeasInfo> Flow => new IniFlow<HighSamplingMeasInfo>(this)
        {
            {x => x.MeasStartDate, true},
            {x => x.HighSamplingConfigId, ""},
            {x => x.TrendInterval, 1d},
            {x => x.IsAlmEnd, false},
            {x => x.ToolNo, ""},
        };

        #endregion IniFlow Properties 

        #region IniFlow 

        protected override bool ReadInner(IniBase ini) => Flow.Read(ini);

        protected override bool WriteInner(IniBase ini, bool all) => Flow.Write(ini, all);

        #endregion IniFlow 
    }
}
