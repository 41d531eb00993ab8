/*
 * Aggregation choices for indicators; MIN is an alias of Min.
 */
namespace GalleVio.McIndicators
{
    public enum IndicatorAggregateType
    {
        All,
        Mean,
        Max,
        Min,
        LastMax,

        MIN = Min,
    }
}
