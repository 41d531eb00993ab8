namespace GalleVio.AzureDb
{
    public class ProcessEndMacroInfo
    {
    }
}
