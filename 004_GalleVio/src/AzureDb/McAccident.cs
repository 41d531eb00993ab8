namespace GalleVio.AzureDb
{
    public class McAccident
    {
    }
}
