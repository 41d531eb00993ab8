/*
 * Kinds of registered entries, from machine tools and welders to cameras, PLCs and robots; Unknown
 * is 0 and the default value.
 */
namespace GalleVio
{
    public enum MachineMajorType
    {
        Unknown,
        Machine,
        ArcWelder,
        LaserWelder,
        IotPositioner,
        SignalTower,
        Csv,
        EnOcean,
        Camera,
        Unconnect,
        Plc,
        HumanDetect,
        HandlingRobot,
        NoLogger,
        Remote,
        ObjectDetection,
        TransferRobotsArm,
        TransferRobot,
        FallbackServer,
        puma_Mg,
    }
}
