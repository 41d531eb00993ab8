namespace GalleVio
{
    public class PcAuthenticationRequestInfo
    {
    }
}
