namespace GalleVio.Enums
{
    public enum PrgCodeInfoType
    {
        PartCode,
        PartName,
        PartsName,
        ProcessName,
        Material,
        MachinePathAncInfo,
        ProcessNumberCode,
        PartOrderNumberCode,
        PartNumberCode,
        MaterialNumberCode,
        HeatTreatmentSymbol,
        DcRangeNo,
        DcRange,
    }
}
