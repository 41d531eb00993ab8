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
        MachineToolNames,
        MachineComparison,
        Load,
        CycleCountAndTotalCutTimeMccaCountUp,
        Bar,
        // The menu's names of the time chart, the production volume and the operating-status detail (stop reasons first).
        MachineTool = TimeChart,
        AddedValue = ProductVolume,
        StopReason = OperatingStatusDetail,
        // The graph a cut result reads its operations as (LoadResult reads operations for the NC operation info).
        Ope = NcOperationInfo,
    }
}
