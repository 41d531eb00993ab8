namespace GalleVio.AzureDb.SearchConditions
{
    public class WeldingConditionSearchCondition
    {
    }
}
