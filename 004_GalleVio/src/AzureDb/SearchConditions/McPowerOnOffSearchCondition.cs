namespace GalleVio.AzureDb.SearchConditions
{
    public class McPowerOnOffSearchCondition : SearchConditionBase
    {
    }
}
