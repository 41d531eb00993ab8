namespace GalleVio.AzureDb.SearchConditions
{
    /// <summary>The condition on one process around a stop (next, previous, the one before that).</summary>
    public class ProcessForProcessStopSearchCondition
    {
    }
}
