namespace GalleVio.AzureDb.SearchConditions
{
    public class ProductionVolumeSearchCondition
    {
    }
}
