namespace GalleVio.Enums
{
    public enum PrgCodeInfoType
    {
        // The kinds read from program comments, each under its keyword (KMLib PrgCodeInfoTypeMixin: BUHIN the part,
        // BANGO its number, KOUTEI the process, SOZAI the material and, split from it, the heat treatment); the names
        // after them are the same kinds as the code reads them.
        PartNumberCode,
        PartOrderNumberCode,
        ProcessNumberCode,
        MaterialNumberCode,
        MachinePathAncInfo,
        PartsName = PartNumberCode,
        PartName = PartNumberCode,
        PartCode = PartOrderNumberCode,
        ProcessName = ProcessNumberCode,
        Material = MaterialNumberCode,
        HeatTreatmentSymbol = MachinePathAncInfo,
        DcRangeNo,
        DcRange,
    }
}
