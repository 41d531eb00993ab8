namespace GalleVio.AzureDb.SearchConditions
{
    public class PhotoSearchCondition : SearchConditionBase
    {
    }
}
