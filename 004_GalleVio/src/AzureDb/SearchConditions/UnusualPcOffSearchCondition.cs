namespace GalleVio.AzureDb.SearchConditions
{
    public class UnusualPcOffSearchCondition : SearchConditionBase
    {
    }
}
