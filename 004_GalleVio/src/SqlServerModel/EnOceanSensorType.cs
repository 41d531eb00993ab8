namespace GalleVio.SqlServerModel
{
    /// <summary>The kind of an EnOcean sensor (only the kind the tree names).</summary>
    public enum EnOceanSensorType
    {
        WBGT_ANDON,
    }
}
