/*
 * Reasons for an app restart; None is the only one declared.
 */
namespace GalleVio.ServiceArgses
{
    public enum AppRestartReason
    {
        None,
    }
}
