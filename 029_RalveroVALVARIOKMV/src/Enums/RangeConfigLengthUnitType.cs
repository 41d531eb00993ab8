namespace Ralvero.VALVARIO.KMV.Enums
{
    /// <summary>
    /// The unit a length range of the history search is entered in: millimetres or inches for mill
    /// tools, micrometres or micro-inches otherwise.
    /// </summary>
    public enum RangeConfigLengthUnitType
    {
        MilliMeter,
        Inch,
        MicroMeter,
        MicroInch,
    }
}
