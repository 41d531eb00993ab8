namespace GalleVio.AzureDb.SearchConditions
{
    public class ToolingListSearchCondition
    {
    }
}
