namespace GalleVio.AzureDb
{
    public class McAccidentDocumentInfo
    {
    }
}
