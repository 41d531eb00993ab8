namespace GalleVio.SqlServerModel
{
    public class TransferLinkInfoConfig
    {
    }
}
