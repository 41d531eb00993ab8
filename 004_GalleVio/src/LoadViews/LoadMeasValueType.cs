/*
 * Thirteen named measurement kinds, numbered 0 to 12 in declaration order because none sets a
 * value.
 */
namespace GalleVio.LoadViews
{
    public enum LoadMeasValueType
    {
        Normal,
        Normal6ch,
        WelderCurrent,
        Time_TotalPower,
        StereoCamera1,
        StereoCamera2,
        LaserPower,
        LaserOutput,
        Data001,
        CutTorqueCutForce,
        Rescue,
        InductosynTypeFull,
        AEFull,
    }
}
