namespace Ralvero.VALVARIO.KMLib
{
    /// <summary>
    /// 範囲設定の長さ単位
    /// </summary>
    public enum RangeConfigLengthUnitType
    {
        None,
        Mill,
        Meter,
        Inch,
        Yard,
        MilliMeter,
        MicroMeter,
        MicroInch,
        MillInch,
        Spm,
        InchSpm,
    }
}
