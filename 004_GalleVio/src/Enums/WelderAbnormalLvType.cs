namespace GalleVio.Enums
{
    public enum WelderAbnormalLvType
    {
        Caution,
    }
}
