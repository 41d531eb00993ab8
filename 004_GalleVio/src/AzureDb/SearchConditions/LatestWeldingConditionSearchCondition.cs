namespace GalleVio.AzureDb.SearchConditions
{
    public class LatestWeldingConditionSearchCondition : WeldingConditionSearchCondition
    {
    }
}
