namespace GalleVio.SqlServerModel
{
    /// <summary>An in-house app a logger offers in its menu (the callers keep it as a child config).</summary>
    public class InHouseAppInfo : PropertiesConfigBase
    {
    }
}
