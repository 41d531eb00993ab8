/*
 * A process-record search uses just the shared date, sort and machine members.
 */
namespace GalleVio.AzureDb.SearchConditions
{
    public class ProcessRecordSearchCondition : SearchConditionBase
    {
    }
}
