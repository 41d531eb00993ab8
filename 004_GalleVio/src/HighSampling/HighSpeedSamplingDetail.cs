using System.Collections.Generic;
using Ralvero.Common.Data;

namespace GalleVio.HighSampling
{
    /// <summary>What a high-speed sampling setting measures: the device, its axes and the noise filter.</summary>
    public class HighSpeedSamplingDetail : ConfigBase
    {
        public HighSpeedSamplingMeasDevice MeasDevice { get; } = new HighSpeedSamplingMeasDevice();
        public HighSpeedSamplingNoiseFilterType NoiseFilterType { get; set; }
        /// <summary>Number of samples the noise filter works over.</summary>
        public int NoiseFilterDataLength { get; set; }
        /// <summary>The axes in channel order; an axis keeps its position even when it is not valid.</summary>
        public List<HighSpeedSamplingAxisDetail> AxisDetails { get; } = new List<HighSpeedSamplingAxisDetail>();

        private IniFlow<HighSpeedSamplingDetail> Flow
        {
            get
            {
                var flow = new IniFlow<HighSpeedSamplingDetail>(this);
                flow.AddChildConfig(MeasDevice, "MeasDevice");
                flow.Add(x => x.NoiseFilterType, default(HighSpeedSamplingNoiseFilterType));
                flow.Add(x => x.NoiseFilterDataLength, 0);
                flow.AddConfigList(AxisDetails, "AxisDetails");
                return flow;
            }
        }

        protected override bool ReadInner(IniBase ini) => Flow.Read(ini);

        protected override bool WriteInner(IniBase ini, bool all) => Flow.Write(ini, all);
    }
}
