namespace GalleVio
{
    public class ServerFileReadData2
    {
    }
}
