namespace GalleVio.HighSampling
{
    /// <summary>One measured axis of a high-speed sampling setting.</summary>
    public class HighSpeedSamplingAxisDetail : PropertiesConfigBase
    {
        public string Name { get; set; } = "";
        public bool IsEnabled { get; set; }
        /// <summary>Channel of the measuring device the axis is wired to.</summary>
        public int Channel { get; set; }
        public bool IsEnabledThreshold { get; set; }
        public float Threshold { get; set; }
        /// <summary>A noise-filtered trend is made beside the measured one.</summary>
        public bool NoiseFilterEnabled { get; set; }

        /// <summary>An enabled axis on a channel the device has.</summary>
        public bool CheckValid(HighSpeedSamplingMeasDevice device) => IsEnabled && 0 <= Channel && Channel < device.ChannelCount;

        /// <summary>Device and axis name; the noise-filtered trend's name is marked as such.</summary>
        public string DisplayFullName(HighSpeedSamplingMeasDevice device, bool noiseFiltered = false) =>
            device.Name + " " + Name + (noiseFiltered ? " (NoiseFilter)" : "");
    }
}
