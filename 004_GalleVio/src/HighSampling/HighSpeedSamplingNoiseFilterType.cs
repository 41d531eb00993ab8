namespace GalleVio.HighSampling
{
    /// <summary>The filter the logger smooths high-speed sampling trends with (the values come from the server's settings).</summary>
    public enum HighSpeedSamplingNoiseFilterType
    {
    }

    public static class HighSpeedSamplingNoiseFilterTypeMixIn
    {
        public static string Name(this HighSpeedSamplingNoiseFilterType type) => type.ToString();
    }
}
