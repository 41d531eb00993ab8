/*
 * Aggregation by machine (Mc, default 0) or by process.
 */
namespace Ralvero.VALVARIO.KMLib.Work
{
    public enum AggregateType
    {
        Mc, Process
    }
}
