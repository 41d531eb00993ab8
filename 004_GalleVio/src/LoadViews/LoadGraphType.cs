namespace GalleVio.LoadViews
{
    public enum LoadGraphType
    {
        OperationRate,
        Process,
        Maintenance,
        Average,
        TimeChart,
        NcOperationInfo,
        WorkPartsDetail,
        WorkDetail,
        ProductVolume,
        OperatingStatusDetail,
        LoadFactor,
        Today,
        StopReason,
        Ope,
        MachineToolNames,
        MachineTool,
        MachineComparison,
        Load,
        CycleCountAndTotalCutTimeMccaCountUp,
        Bar,
        AddedValue,
    }
}
