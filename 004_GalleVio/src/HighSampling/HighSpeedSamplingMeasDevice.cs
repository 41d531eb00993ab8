namespace GalleVio.HighSampling
{
    /// <summary>The measuring device of a high-speed sampling setting.</summary>
    public class HighSpeedSamplingMeasDevice : PropertiesConfigBase
    {
        public string Name { get; set; } = "";
        /// <summary>Number of channels the device has; an axis on a higher channel is not measured.</summary>
        public int ChannelCount { get; set; }
    }
}
