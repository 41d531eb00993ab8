namespace GalleVio.SqlServerModel
{
    /// <summary>Where an edge device location comes from: set by hand or by staff.</summary>
    public enum EdgeDeviceLocationType
    {
        Manual,
        Staff,
    }

    public static class EdgeDeviceLocationTypeMixIn
    {
        public static System.Collections.Generic.List<EdgeDeviceLocationType> GetAll() => new Ralvero.Common.Data.EnumInfo<EdgeDeviceLocationType>().GetAll();
    }
}
