namespace Ralvero.VALVARIO.KMLib
{
    /// <summary>
    /// プログラムコード情報種別
    /// </summary>
    public enum PrgCodeInfoType
    {
        PartCode,
        PartName,
        PartsName,
        ProcessName,
        Material,
        HeatTreatmentSymbol,
        DcRange,
        DcRangeNo,
        PartNumberCode,
        PartOrderNumberCode,
        ProcessNumberCode,
        MaterialNumberCode,
        MachinePathAncInfo,
    }
}
