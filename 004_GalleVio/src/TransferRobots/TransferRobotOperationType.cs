/*
 * States of a transfer robot, from unlinked through linked standby, operation and charging, to the
 * stops.
 */
namespace GalleVio.TransferRobots
{
    public enum TransferRobotOperationType
    {
        None,
        NoLinkage,
        Link_Standby,
        Link_DoOperation,
        Link_Charging,
        ErrorStop,
        TabletPowerOff,
        MachineryOff,
    }
}
