/*
 * Kinds of callback notification; two notifications of the same kind and machine count as
 * NearlyEquals.
 */
namespace GalleVio.Callbacks
{
    public enum CallbackNotifyType
    {
        RemoteCameraCapture,
        RemoteCameraComplete,
        RemoteSwitchPress,
        ChipFragAutoTuneStart,
        RobotMcLinkNotification,
        TransferRobotRunMcIoTest,
    }
}
