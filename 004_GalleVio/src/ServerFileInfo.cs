namespace GalleVio
{
    public class ServerFileInfo
    {
    }
}
