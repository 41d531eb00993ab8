/*
 * Adds nothing; its own name lets HistoryDataSearchHelper's name lookup match a like-named message
 * type.
 */
namespace GalleVio.AzureDb.SearchConditions
{
    public class AnonymousCuttingConditionSearchCondition : CuttingConditionSearchCondition
    {
    }
}
