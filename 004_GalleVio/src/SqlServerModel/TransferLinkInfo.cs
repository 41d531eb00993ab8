namespace GalleVio.SqlServerModel
{
    public class TransferLinkInfo
    {
    }
}
