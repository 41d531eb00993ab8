namespace GalleVio.Enums
{
    public enum LengthUnitType
    {
        MM,
        Inch,

        // Names other callers use for the same units.
        Mm = MM,
        inch = Inch,
    }

    public static class LengthUnitTypeMixIn
    {
        public static bool IsInch(this LengthUnitType type) => type == LengthUnitType.Inch;
    }
}
