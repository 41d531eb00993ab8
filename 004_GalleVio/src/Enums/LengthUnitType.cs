namespace GalleVio.Enums
{
    public enum LengthUnitType
    {
        MM,
        Inch,
    }
}
