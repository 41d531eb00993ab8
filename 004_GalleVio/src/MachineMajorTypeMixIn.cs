namespace GalleVio
{
    public static class MachineMajorTypeMixIn
    {
    }
}
