/*
 * Inspection states ending in None; Abnormal, not None, is the default value 0.
 */
namespace Ralvero.VALVARIO.KMLib.TimeBasedMaintenances
{
    public enum McInspectionsState
    {
        Abnormal,
        Completed,
        AllStarted,
        PartiallyStaretd,
        Scheduled,
        None
    }
}
