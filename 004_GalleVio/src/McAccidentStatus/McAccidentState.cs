/*
 * Eight accident states, numbered 0 to 7 in declaration order.
 */
namespace GalleVio.McAccidentStatus
{
    public enum McAccidentState
    {
        None,
        Start,
        Complete,
        Temporaly,
        Started,
        不具合解析依頼中,
        承認済み,
        NoNeed,
    }
}
