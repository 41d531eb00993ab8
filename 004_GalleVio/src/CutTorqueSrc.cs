/*
 * Aliases share the numbers of the four base values, so Both, Max, Auto, AutoCut and Undefined all
 * equal None, and a switch can name only one of each equal group.
 */
namespace GalleVio
{
    /// <summary>
    /// 切削トルクの求め方。呼び出し側が別名で呼ぶものは同じ値の別名として置く:
    /// 求め方を問わない(名前に付記しない)指定は None、NC経路からの推定は EstCutResistance、
    /// スピンドルのトルク計測は NewtonMeter、負荷率(%)は Percent。
    /// </summary>
    public enum CutTorqueSrc
    {
        None = 0,
        EstCutResistance = 1,
        NewtonMeter = 2,
        Percent = 3,

        Both = None,
        Max = None,
        Auto = None,
        AutoCut = None,
        Undefined = None,
        Ncpath = EstCutResistance,
        Default = NewtonMeter,
        Spindle = NewtonMeter,
        SpindleMeter = NewtonMeter,
        POWER = Percent,
    }
}
