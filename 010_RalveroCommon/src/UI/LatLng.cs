namespace Ralvero.Common.UI
{
    /// <summary> A point on the map; a new one has no position (IsValid false). </summary>
    public class LatLng
    {
        public double Lat { get; set; } = double.NaN;
        public double Lng { get; set; } = double.NaN;
        public bool IsValid => !double.IsNaN(Lat) && !double.IsNaN(Lng);
    }
}
