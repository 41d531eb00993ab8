namespace GalleVio.AzureDb.SearchConditions
{
    public class ProcessStartSearchCondition
    {
    }
}
