/*
 * Machine kinds, with implicit values from 0 in declaration order, so M is default(MtType).
 */
namespace Ralvero.VALVARIO.KMLib
{
    /// <summary>
    /// 機械種別
    /// </summary>
    public enum MtType
    {
        M,
        T,
        MM,
        TT,
        MT,
        P,
        L,
        W,
        Welder,
        SignalTower,
        Csv,
        EnOcean,
        Camera,
        Unconnect,
        HandlingRobot,
        Remote,
        TransferRobotAndArm,
        TransferRobot,
        FallbackServer,
    }
}
