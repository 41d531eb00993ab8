/*
 * Names the two alarm kinds, NC and Ai, in that order.
 */
namespace GalleVio.AzureDb
{
    public enum AlarmTargetType
    {
        NC,
        Ai,
    }
}
