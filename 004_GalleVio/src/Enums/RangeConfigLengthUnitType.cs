/*
 * Length units of a range setting, with None as the zero default.
 */
namespace GalleVio.Enums
{
    public enum RangeConfigLengthUnitType
    {
        None,
        MilliMeter,
        Meter,
        Inch,
        Mill,
        Yard,
        MicroMeter,
        MicroInch,
        MillInch,
        Spm,
        InchSpm,
    }
}
