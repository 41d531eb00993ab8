/*
 * Four exclusion choices for indicators, None (0) through LowerOnly (3).
 */
namespace GalleVio.McIndicators
{
    public enum IndicatorExcludeType
    {
        None,
        All,
        UpperOnly,
        LowerOnly,
    }
}
