namespace GalleVio.AzureDb
{
    /// <summary>The values whose rate thresholds the server keeps (OperationRateThreshold).</summary>
    public enum OperationRateValueType
    {
        Operation_MaintenanceSaveTime,
        SystemDownTime,
    }
}
