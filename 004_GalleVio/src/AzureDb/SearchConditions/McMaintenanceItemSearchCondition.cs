namespace GalleVio.AzureDb.SearchConditions
{
    public class McMaintenanceItemSearchCondition
    {
    }
}
