/*
 * Uses only the base search fields; its name serves the name-based condition lookup.
 */
namespace GalleVio.AzureDb.SearchConditions
{
    public class ConsumableChangeSearchCondition : SearchConditionBase
    {
    }
}
