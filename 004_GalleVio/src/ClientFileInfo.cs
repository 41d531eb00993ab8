namespace GalleVio
{
    public class ClientFileInfo
    {
    }
}
