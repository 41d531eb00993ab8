namespace GalleVio.SqlServerModel
{
    /// <summary>What an EnOcean sensor is used for.</summary>
    public enum EnOceanSensorType
    {
        WBGT_ANDON,
    }
}
