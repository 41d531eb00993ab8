/*
 * Declares no filters; the base fields are all it searches on.
 */
namespace GalleVio.AzureDb.SearchConditions
{
    public class HobSearchCondition : SearchConditionBase
    {
    }
}
