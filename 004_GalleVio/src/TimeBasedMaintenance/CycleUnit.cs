namespace GalleVio.TimeBasedMaintenance
{
    /// <summary>The units of McMaintenanceItem.CycleUnit (kept as these texts).</summary>
    public static class CycleUnit
    {
        public const string Month = "Month";
        public const string Day = "Day";
    }
}
