namespace GalleVio.TimeBasedMaintenance
{
    /// <summary>
    /// 保全の種類 (only the member the tree names).
    /// </summary>
    public enum McMaintenanceType
    {
        Elm,
    }
}
