namespace GalleVio.TimeBasedMaintenance
{
    /// <summary>
    /// 影響レベル. 0 (default) is "not entered" (the accident screen's input check). The level names are keys of
    /// stored accidents and of the string table; the tree names none of them, so none are written here.
    /// </summary>
    public enum ImpactLevel
    {
    }
}
