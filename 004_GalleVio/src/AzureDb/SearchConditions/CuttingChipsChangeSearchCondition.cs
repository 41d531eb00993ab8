namespace GalleVio.AzureDb.SearchConditions
{
    public class CuttingChipsChangeSearchCondition
    {
    }
}
