namespace GalleVio.SqlServerModel
{
    /// <summary>Use of an EnOcean sensor.</summary>
    public enum EnOceanSensorType
    {
        WBGT_ANDON,
    }
}
