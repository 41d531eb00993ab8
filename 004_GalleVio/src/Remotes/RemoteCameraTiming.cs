/*
 * Lists seven moments, from Start to AiAlarm, for remote camera capture.
 */
namespace GalleVio.Remotes
{
    public enum RemoteCameraTiming
    {
        Start,
        Pause,
        ProcessEnd,
        MacroChanged,
        DataChanged,
        Alarm,
        AiAlarm,
    }
}
