namespace GalleVio.SqlServerModel
{
    public class OperationManualInfo
    {
    }
}
