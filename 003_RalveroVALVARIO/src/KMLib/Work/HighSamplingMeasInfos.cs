/*
 * Persists a list of measurements and a list of sampling settings as two named config lists, and
 * lets a measurement find its setting by id.
 */
using Ralvero.Common.Data;
using GalleVio.SqlServerModel;
using System.Collections.Generic;
using System.Linq;

namespace Ralvero.VALVARIO.KMLib.Work
{
    public class HighSamplingMeasInfos : ConfigBase
    {
        #region Public Properties 

        public List<HighSamplingMeasInfo> MeasInfos { get; set; } = new List<HighSamplingMeasInfo>();

        public List<HighSpeedSamplingSetting> HighSpeedSamplingSettings { get; set; } = new List<HighSpeedSamplingSetting>();

        #endregion Public Properties 

        #region IniFlow Properties 

        /// <summary>
        /// Built on each access, so it always wraps the list instances currently assigned to the
        /// properties.
        /// </summary>
        private IniFlow<HighSamplingMeasInfos> Flow
        {
            get
            {
                var flow = new IniFlow<HighSamplingMeasInfos>(this);
                flow.AddConfigList(MeasInfos, "MeasInfos");
                flow.AddConfigList(HighSpeedSamplingSettings, "HighSpeedSamplingSettings");
                return flow;
            }
        }

        #endregion IniFlow Properties 

        #region IniFlow 

        protected override bool ReadInner(IniBase ini) => Flow.Read(ini);

        protected override bool WriteInner(IniBase ini, bool all) => Flow.Write(ini, all);

        #endregion IniFlow 

        public HighSpeedSamplingSetting GetSetting(HighSamplingMeasInfo measInfo)
        {
            return GetSetting(measInfo.HighSamplingConfigId);
        }
        /// <summary>
        /// Returns the first setting whose Id equals id, or null when none matches, including when
        /// the list is empty.
        /// </summary>
        public HighSpeedSamplingSetting GetSetting(string id)
        {
            return this.HighSpeedSamplingSettings.FirstOrDefault(x => x.Id == id);
        }
    }
}
