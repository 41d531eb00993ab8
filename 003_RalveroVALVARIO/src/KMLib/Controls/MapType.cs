namespace Ralvero.VALVARIO.KMLib.Controls
{
    /// <summary>Kind of map a map view shows.</summary>
    public enum MapType
    {
        roadmap,
    }
}
