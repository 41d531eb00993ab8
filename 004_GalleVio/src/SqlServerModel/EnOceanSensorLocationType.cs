namespace GalleVio.SqlServerModel
{
    /// <summary>Where a sensor location comes from.</summary>
    public enum EnOceanSensorLocationType
    {
        Manual,
    }
}
